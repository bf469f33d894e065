namespace ChangeManagement
{
    partial class ReviewChangesForm
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button button_New;
        private System.Windows.Forms.Button button_Modified;
        private System.Windows.Forms.Button button_NotChanged;
        private System.Windows.Forms.Button button_Deleted;
        private System.Windows.Forms.Button button_Delete;
        private System.Windows.Forms.Button button_Accept;

        /// <summary>
        /// Releases the resources used by the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.button_New = new System.Windows.Forms.Button();
            this.button_Modified = new System.Windows.Forms.Button();
            this.button_NotChanged = new System.Windows.Forms.Button();
            this.button_Deleted = new System.Windows.Forms.Button();
            this.button_Delete = new System.Windows.Forms.Button();
            this.button_Accept = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // button_New
            // 
            this.button_New.Location = new System.Drawing.Point(16, 15);
            this.button_New.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.button_New.Name = "button_New";
            this.button_New.Size = new System.Drawing.Size(208, 48);
            this.button_New.TabIndex = 0;
            this.button_New.Text = "Select Newly Created Objects";
            this.button_New.UseVisualStyleBackColor = true;
            this.button_New.Click += new System.EventHandler(this.button_New_Click);
            // 
            // button_Modified
            // 
            this.button_Modified.Location = new System.Drawing.Point(232, 15);
            this.button_Modified.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.button_Modified.Name = "button_Modified";
            this.button_Modified.Size = new System.Drawing.Size(208, 48);
            this.button_Modified.TabIndex = 1;
            this.button_Modified.Text = "Select Modified Objects";
            this.button_Modified.UseVisualStyleBackColor = true;
            this.button_Modified.Click += new System.EventHandler(this.button_Modified_Click);
            // 
            // button_NotChanged
            // 
            this.button_NotChanged.Location = new System.Drawing.Point(232, 70);
            this.button_NotChanged.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.button_NotChanged.Name = "button_NotChanged";
            this.button_NotChanged.Size = new System.Drawing.Size(208, 48);
            this.button_NotChanged.TabIndex = 2;
            this.button_NotChanged.Text = "Select Not Changed Objects";
            this.button_NotChanged.UseVisualStyleBackColor = true;
            this.button_NotChanged.Click += new System.EventHandler(this.button_NotChanged_Click);
            // 
            // button_Deleted
            // 
            this.button_Deleted.Location = new System.Drawing.Point(16, 70);
            this.button_Deleted.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.button_Deleted.Name = "button_Deleted";
            this.button_Deleted.Size = new System.Drawing.Size(208, 48);
            this.button_Deleted.TabIndex = 3;
            this.button_Deleted.Text = "Select Objects To Be Deleted";
            this.button_Deleted.UseVisualStyleBackColor = true;
            this.button_Deleted.Click += new System.EventHandler(this.button_Deleted_Click);
            // 
            // button_Delete
            // 
            this.button_Delete.Location = new System.Drawing.Point(448, 15);
            this.button_Delete.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.button_Delete.Name = "button_Delete";
            this.button_Delete.Size = new System.Drawing.Size(237, 103);
            this.button_Delete.TabIndex = 4;
            this.button_Delete.Text = "Delete Objects To Be Deleted";
            this.button_Delete.UseVisualStyleBackColor = true;
            this.button_Delete.Click += new System.EventHandler(this.button_Delete_Click);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(567, 126);
            this.button_Accept.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.button_Accept.Name = "button_Accept";
            this.button_Accept.Size = new System.Drawing.Size(119, 48);
            this.button_Accept.TabIndex = 5;
            this.button_Accept.Text = "Accept && Close";
            this.button_Accept.UseVisualStyleBackColor = true;
            this.button_Accept.Click += new System.EventHandler(this.button_Accept_Click);
            // 
            // ReviewChangesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(699, 180);
            this.Controls.Add(this.button_Accept);
            this.Controls.Add(this.button_Delete);
            this.Controls.Add(this.button_Deleted);
            this.Controls.Add(this.button_NotChanged);
            this.Controls.Add(this.button_Modified);
            this.Controls.Add(this.button_New);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "ReviewChangesForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Review Changes";
            this.ResumeLayout(false);
        }
    }
}
