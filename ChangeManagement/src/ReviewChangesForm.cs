using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ChangeManagement
{
    /// <summary>
    /// Presents a dialog for reviewing and potentially deleting changes in objects based on different categories: new, modified, not modified, and deleted.
    /// </summary>
    public partial class ReviewChangesForm : Form
    {
        // Change management instance
        private Manager CM;

        // Lists to categorize objects
        private List<Guid> Deleteds;
        private List<Guid> Modifieds;
        private List<Guid> NewObjects;
        private List<Guid> NotModifieds;

        /// <summary>
        /// Constructor, initializing the dialog by setting up object groups and configuring UI elements based on the presence of each category.
        /// </summary>
        /// <param name="ChangeManagementManager">The Manager instance containing the objects to review.</param>
        public ReviewChangesForm(Manager ChangeManagementManager)
        {
            // This must run first, because the buttons are null until the designer code creates
            // them.
            InitializeComponent();
            CM = ChangeManagementManager;

            // Retrieve and categorize objects based on modification state
            int GroupedObjectCount = CM.GetObjectInGroups(out NewObjects, out NotModifieds, out Modifieds, out Deleteds);
            // The warning below compares this total with the value returned by the grouping call.
            int ObjectCount = CM.GetObjectCount();

            // Warn if there are untracked objects
            if (GroupedObjectCount != ObjectCount)
            {
                // The title shows the grouping result over the total count. For example, 8 and 10
                // give "Review Changes Warning Untracked Objects(8/10)".
                Text = "Review Changes Warning Untracked Objects("
                    + GroupedObjectCount.ToString() + "/"
                    + ObjectCount.ToString() + ")";
            }

            // UI setup for new objects category
            button_New.Enabled = NewObjects.Count > 0;
            // This appends to the designer text, e.g. "Select Newly Created Objects(3)". The
            // constructor runs once, so the count is never appended twice.
            button_New.Text += "(" + NewObjects.Count.ToString() + ")";

            // UI setup for unmodified objects category
            button_NotChanged.Enabled = NotModifieds.Count > 0;
            button_NotChanged.Text += "(" + NotModifieds.Count.ToString() + ")";

            // UI setup for modified objects category
            button_Modified.Enabled = Modifieds.Count > 0;
            button_Modified.Text += "(" + Modifieds.Count.ToString() + ")";

            // UI setup for deleted objects category
            button_Deleted.Enabled = Deleteds.Count > 0;
            button_Deleted.Text += "(" + Deleteds.Count.ToString() + ")";

            // UI setup for delete operation on deleted objects category
            button_Delete.Enabled = Deleteds.Count > 0;
            button_Delete.Text += "(" + Deleteds.Count.ToString() + ")";
        }

        /// <summary>
        /// Callback delegate for select/delete functionality.
        /// </summary>
        /// <param name="Objects">List of GUIDs representing objects to process</param>
        /// <param name="IsDeleteOrSelect">Boolean indicating whether to delete (true) or select (false) objects</param>
        public delegate void CallbackEventHandler(List<Guid> Objects, bool IsDeleteOrSelect);

        /// <summary>
        /// Event triggered to handle select or delete operations on different object categories.
        /// </summary>
        public event CallbackEventHandler Callback;

        /// <summary>
        /// Button Accept Click event, closes the form.
        /// </summary>
        private void button_Accept_Click(object sender, System.EventArgs e) => Close();

        /// <summary>
        /// Button delete click event, removes deleted objects in the list
        /// </summary>
        private void button_Delete_Click(object sender, System.EventArgs e)
        {
            // The true flag asks the handler to delete rather than select.
            if (Callback != null && Deleteds.Count > 0)
            {
                Callback(Deleteds, true);
            }

            // The handler gets this same list instance before it is cleared, so a handler that
            // keeps the reference will later find it empty. The clear and the removal below run
            // even when no handler is attached.
            Deleteds.Clear();
            CM.RemoveDeletedObjects();
            // The group is now empty, so both buttons are disabled. This keeps the constructor's
            // rule that a button is enabled only when its group has items.
            button_Deleted.Enabled = false;
            button_Delete.Enabled = false;
        }
        /// <summary>
        /// Button select click event for selecting deleted objects, triggers callback if objects are present
        /// </summary>
        private void button_Deleted_Click(object sender, System.EventArgs e)
        {
            if (Callback != null && Deleteds.Count > 0)
            {
                // The false flag asks the handler to select. The count check matters only if the
                // button is enabled while the group is empty.
                Callback(Deleteds, false);
            }
        }

        /// <summary>
        /// Button select event for modified objects, triggers callback if objects are present
        /// </summary>
        private void button_Modified_Click(object sender, System.EventArgs e)
        {
            if (Callback != null && Modifieds.Count > 0)
            {
                Callback(Modifieds, false);
            }
        }

        /// <summary>
        /// Button select click event for selecting new objects, triggers callback if objects are present
        /// </summary>
        private void button_New_Click(object sender, System.EventArgs e)
        {
            if (Callback != null && NewObjects.Count > 0)
            {
                Callback(NewObjects, false);
            }
        }

        /// <summary>
        /// Button select click event for selecting not modified objects, triggers callback if objects are present
        /// </summary>
        private void button_NotChanged_Click(object sender, System.EventArgs e)
        {
            if (Callback != null && NotModifieds.Count > 0)
            {
                Callback(NotModifieds, false);
            }
        }
    }
}
