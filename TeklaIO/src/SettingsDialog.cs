/*
 * Edits a plugin settings object in a three-tab form and picks the Tekla Structures version the
 * plugin runs against. The caller assigns settings and then shows the dialog. Load creates the
 * tooltips and locks the Exporting tab. Shown copies the settings into the check boxes, may let
 * Choose pick a version, and then selects the stored version. Choose relies on
 * SearchInstalledVersions, which enables a version button only when its install and its TeklaIO
 * plugin DLL are found through HKLM registry keys; the SearchedForInstalledVersions flag and the
 * buttons' Enabled states carry that result between calls. OK copies the boxes and the checked
 * version back into settings, and Cancel leaves it as it was.
 */
using System;


using System.ComponentModel;

using System.Drawing;

using System.IO;


using System.Windows.Forms;

using Microsoft.Win32;



namespace TeklaIO
{
	public partial class SettingsDialog : Form
	{

		/// <summary>
		/// Created in the Load handler, not in InitializeComponent, so it is null until Load runs;
		/// SetOptionToolTips depends on that order.
		/// </summary>
		private ToolTip ToolTip1;

		/// <summary>
		/// Public, so a caller can set it to true; SearchInstalledVersions then skips the scan and
		/// keeps the buttons' current Enabled states. SearchRegistry_Enable sets it once a root key
		/// opens.
		/// </summary>
		public bool SearchedForInstalledVersions;

		private CheckBox cb_CleanGridsFirst;

		private CheckBox cb_IncludeRebar;

		private CheckBox cb_ExportWithDefaults;

		private CheckBox cb_UseColorAsClass;

		private CheckBox cb_EnableChangeManagement;

		private GroupBox groupBox2;

		private FlowLayoutPanel flowLayoutPanel1;

		public CheckBox cb_AutomaticChoose;

		private CheckBox cb_EnableDummyRebarParent;

		private RadioButton rb_TeklaIO2021;

		private RadioButton rb_TeklaIO2020;

		private RadioButton rb_TeklaIO20191;

		private RadioButton rb_TeklaIO2019;

		private RadioButton rb_TeklaIO20181;

		private RadioButton rb_TeklaIO2018;

		private RadioButton rb_TeklaIO20171;

		private RadioButton rb_TeklaIO2017;

		private RadioButton rb_TeklaIO20161;

		private RadioButton rb_TeklaIO2016;

		private RadioButton rb_TeklaIO211;

		private RadioButton rb_TeklaIO210;

		private RadioButton rb_TeklaIO201;

		private RadioButton rb_TeklaIO200;

		private RadioButton rb_TeklaIO191;

		private RadioButton rb_TeklaIO190;

		private RadioButton rb_TeklaIO181;

		private RadioButton rb_TeklaIO180;

		private RadioButton rb_TeklaIO2022;

		private RadioButton rb_TeklaIO2024;

		/// <summary>
		/// Shown reads from this object and OK writes back into it, so the caller sees the edits
		/// through its own reference.
		/// </summary>
		public TeklaIOPlugin.CSettings settings;

		private TabControl tabControl1;

		private TabPage tabPage1;

		private TabPage tabPage2;

		private Panel panel1;

		private Button b_OK;

		private Button b_Cancel;

		private CheckBox cb_UseActualsAsStartNumber;

		private CheckBox cb_TryToSetMainPart;

		private TabPage tabPage3;

		private CheckBox cb_DisplayTextOutput;

		private GroupBox groupBox1;

		private CheckBox cb_IncludeWeld;

		private CheckBox cb_IncludeBolt;

		private CheckBox cb_IncludeGrid;

		private CheckBox cb_IncludeSolid;

		private CheckBox cb_IncludePlate;

		private CheckBox cb_IncludeProfile;

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The dialog starts with no settings and no scan done; the caller assigns settings between
		/// construction and showing.
		/// </summary>
		public SettingsDialog()
		{
			InitializeComponent();
			this.settings = null;
			this.SearchedForInstalledVersions = false;
		}

		/// <summary>
		/// Owned components are released only on an explicit dispose, and the base form is disposed
		/// even if releasing them throws.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					this.DisposeComponents();
				}
				finally
				{
					base.Dispose(true);
				}
				return;
			}
			base.Dispose(false);
		}

		private void DisposeComponents()
		{
			if (this.components != null)
			{
				this.components.Dispose();
			}
		}

		/// <summary>
		/// The order in which the version buttons are added to flowLayoutPanel1 is the newest-first
		/// order that Choose walks. In the designer's state, v20.0 is checked and v21.0, v19.1 and
		/// v18.1 start disabled.
		/// </summary>
		private void InitializeComponent()
		{
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.rb_TeklaIO2021 = new System.Windows.Forms.RadioButton();
			this.rb_TeklaIO2020 = new System.Windows.Forms.RadioButton();
			this.rb_TeklaIO20191 = new System.Windows.Forms.RadioButton();
			this.rb_TeklaIO2019 = new System.Windows.Forms.RadioButton();
			this.rb_TeklaIO20181 = new System.Windows.Forms.RadioButton();
			this.rb_TeklaIO2018 = new System.Windows.Forms.RadioButton();
			this.rb_TeklaIO20171 = new System.Windows.Forms.RadioButton();
			this.rb_TeklaIO2017 = new System.Windows.Forms.RadioButton();
			this.rb_TeklaIO20161 = new System.Windows.Forms.RadioButton();
			this.rb_TeklaIO2016 = new System.Windows.Forms.RadioButton();
			this.rb_TeklaIO211 = new System.Windows.Forms.RadioButton();
			this.rb_TeklaIO210 = new System.Windows.Forms.RadioButton();
			this.rb_TeklaIO201 = new System.Windows.Forms.RadioButton();
			this.rb_TeklaIO200 = new System.Windows.Forms.RadioButton();
			this.rb_TeklaIO191 = new System.Windows.Forms.RadioButton();
			this.rb_TeklaIO190 = new System.Windows.Forms.RadioButton();
			this.rb_TeklaIO181 = new System.Windows.Forms.RadioButton();
			this.rb_TeklaIO180 = new System.Windows.Forms.RadioButton();
			this.cb_AutomaticChoose = new System.Windows.Forms.CheckBox();
			this.cb_DisplayTextOutput = new System.Windows.Forms.CheckBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.cb_IncludeRebar = new System.Windows.Forms.CheckBox();
			this.cb_IncludeWeld = new System.Windows.Forms.CheckBox();
			this.cb_IncludeBolt = new System.Windows.Forms.CheckBox();
			this.cb_IncludeGrid = new System.Windows.Forms.CheckBox();
			this.cb_IncludeSolid = new System.Windows.Forms.CheckBox();
			this.cb_IncludePlate = new System.Windows.Forms.CheckBox();
			this.cb_IncludeProfile = new System.Windows.Forms.CheckBox();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.cb_EnableDummyRebarParent = new System.Windows.Forms.CheckBox();
			this.cb_EnableChangeManagement = new System.Windows.Forms.CheckBox();
			this.cb_UseColorAsClass = new System.Windows.Forms.CheckBox();
			this.cb_CleanGridsFirst = new System.Windows.Forms.CheckBox();
			this.cb_TryToSetMainPart = new System.Windows.Forms.CheckBox();
			this.cb_UseActualsAsStartNumber = new System.Windows.Forms.CheckBox();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.cb_ExportWithDefaults = new System.Windows.Forms.CheckBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.b_OK = new System.Windows.Forms.Button();
			this.b_Cancel = new System.Windows.Forms.Button();
			this.rb_TeklaIO2022 = new System.Windows.Forms.RadioButton();
			this.rb_TeklaIO2024 = new System.Windows.Forms.RadioButton();
			this.tabControl1.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.flowLayoutPanel1.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.panel1.SuspendLayout();
			base.SuspendLayout();
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(275, 403);
			this.tabControl1.TabIndex = 0;
			this.tabPage3.Controls.Add(this.groupBox2);
			this.tabPage3.Controls.Add(this.cb_DisplayTextOutput);
			this.tabPage3.Controls.Add(this.groupBox1);
			this.tabPage3.Location = new System.Drawing.Point(4, 22);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage3.Size = new System.Drawing.Size(267, 377);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "General";
			this.tabPage3.UseVisualStyleBackColor = true;
			this.groupBox2.Controls.Add(this.flowLayoutPanel1);
			this.groupBox2.Controls.Add(this.cb_AutomaticChoose);
			this.groupBox2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.groupBox2.Location = new System.Drawing.Point(3, 36);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(261, 194);
			this.groupBox2.TabIndex = 10;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Tekla Structures";
			this.flowLayoutPanel1.Controls.Add(this.rb_TeklaIO2024);
			this.flowLayoutPanel1.Controls.Add(this.rb_TeklaIO2022);
			this.flowLayoutPanel1.Controls.Add(this.rb_TeklaIO2021);
			this.flowLayoutPanel1.Controls.Add(this.rb_TeklaIO2020);
			this.flowLayoutPanel1.Controls.Add(this.rb_TeklaIO20191);
			this.flowLayoutPanel1.Controls.Add(this.rb_TeklaIO2019);
			this.flowLayoutPanel1.Controls.Add(this.rb_TeklaIO20181);
			this.flowLayoutPanel1.Controls.Add(this.rb_TeklaIO2018);
			this.flowLayoutPanel1.Controls.Add(this.rb_TeklaIO20171);
			this.flowLayoutPanel1.Controls.Add(this.rb_TeklaIO2017);
			this.flowLayoutPanel1.Controls.Add(this.rb_TeklaIO20161);
			this.flowLayoutPanel1.Controls.Add(this.rb_TeklaIO2016);
			this.flowLayoutPanel1.Controls.Add(this.rb_TeklaIO211);
			this.flowLayoutPanel1.Controls.Add(this.rb_TeklaIO210);
			this.flowLayoutPanel1.Controls.Add(this.rb_TeklaIO201);
			this.flowLayoutPanel1.Controls.Add(this.rb_TeklaIO200);
			this.flowLayoutPanel1.Controls.Add(this.rb_TeklaIO191);
			this.flowLayoutPanel1.Controls.Add(this.rb_TeklaIO190);
			this.flowLayoutPanel1.Controls.Add(this.rb_TeklaIO181);
			this.flowLayoutPanel1.Controls.Add(this.rb_TeklaIO180);
			this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 16);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new System.Drawing.Size(255, 175);
			this.flowLayoutPanel1.TabIndex = 13;
			this.rb_TeklaIO2021.Location = new System.Drawing.Point(3, 49);
			this.rb_TeklaIO2021.Name = "rb_TeklaIO2021";
			this.rb_TeklaIO2021.Size = new System.Drawing.Size(79, 17);
			this.rb_TeklaIO2021.TabIndex = 37;
			this.rb_TeklaIO2021.Text = "v2021";
			this.rb_TeklaIO2021.UseVisualStyleBackColor = true;
			this.rb_TeklaIO2020.Location = new System.Drawing.Point(3, 72);
			this.rb_TeklaIO2020.Name = "rb_TeklaIO2020";
			this.rb_TeklaIO2020.Size = new System.Drawing.Size(79, 17);
			this.rb_TeklaIO2020.TabIndex = 22;
			this.rb_TeklaIO2020.Text = "v2020";
			this.rb_TeklaIO2020.UseVisualStyleBackColor = true;
			this.rb_TeklaIO20191.Location = new System.Drawing.Point(3, 95);
			this.rb_TeklaIO20191.Name = "rb_TeklaIO20191";
			this.rb_TeklaIO20191.Size = new System.Drawing.Size(79, 17);
			this.rb_TeklaIO20191.TabIndex = 38;
			this.rb_TeklaIO20191.Text = "v2019i";
			this.rb_TeklaIO20191.UseVisualStyleBackColor = true;
			this.rb_TeklaIO2019.Location = new System.Drawing.Point(3, 118);
			this.rb_TeklaIO2019.Name = "rb_TeklaIO2019";
			this.rb_TeklaIO2019.Size = new System.Drawing.Size(79, 17);
			this.rb_TeklaIO2019.TabIndex = 21;
			this.rb_TeklaIO2019.Text = "v2019";
			this.rb_TeklaIO2019.UseVisualStyleBackColor = true;
			this.rb_TeklaIO20181.Location = new System.Drawing.Point(3, 141);
			this.rb_TeklaIO20181.Name = "rb_TeklaIO20181";
			this.rb_TeklaIO20181.Size = new System.Drawing.Size(79, 17);
			this.rb_TeklaIO20181.TabIndex = 36;
			this.rb_TeklaIO20181.Text = "v2018i";
			this.rb_TeklaIO20181.UseVisualStyleBackColor = true;
			this.rb_TeklaIO2018.Location = new System.Drawing.Point(88, 3);
			this.rb_TeklaIO2018.Name = "rb_TeklaIO2018";
			this.rb_TeklaIO2018.Size = new System.Drawing.Size(79, 17);
			this.rb_TeklaIO2018.TabIndex = 25;
			this.rb_TeklaIO2018.Text = "v2018";
			this.rb_TeklaIO2018.UseVisualStyleBackColor = true;
			this.rb_TeklaIO20171.Location = new System.Drawing.Point(88, 26);
			this.rb_TeklaIO20171.Name = "rb_TeklaIO20171";
			this.rb_TeklaIO20171.Size = new System.Drawing.Size(79, 17);
			this.rb_TeklaIO20171.TabIndex = 35;
			this.rb_TeklaIO20171.Text = "v2017i";
			this.rb_TeklaIO20171.UseVisualStyleBackColor = true;
			this.rb_TeklaIO2017.Location = new System.Drawing.Point(88, 49);
			this.rb_TeklaIO2017.Name = "rb_TeklaIO2017";
			this.rb_TeklaIO2017.Size = new System.Drawing.Size(79, 17);
			this.rb_TeklaIO2017.TabIndex = 24;
			this.rb_TeklaIO2017.Text = "v2017";
			this.rb_TeklaIO2017.UseVisualStyleBackColor = true;
			this.rb_TeklaIO20161.Location = new System.Drawing.Point(88, 72);
			this.rb_TeklaIO20161.Name = "rb_TeklaIO20161";
			this.rb_TeklaIO20161.Size = new System.Drawing.Size(79, 17);
			this.rb_TeklaIO20161.TabIndex = 34;
			this.rb_TeklaIO20161.Text = "v2016i";
			this.rb_TeklaIO20161.UseVisualStyleBackColor = true;
			this.rb_TeklaIO2016.Location = new System.Drawing.Point(88, 95);
			this.rb_TeklaIO2016.Name = "rb_TeklaIO2016";
			this.rb_TeklaIO2016.Size = new System.Drawing.Size(79, 17);
			this.rb_TeklaIO2016.TabIndex = 23;
			this.rb_TeklaIO2016.Text = "v2016";
			this.rb_TeklaIO2016.UseVisualStyleBackColor = true;
			this.rb_TeklaIO211.Location = new System.Drawing.Point(88, 118);
			this.rb_TeklaIO211.Name = "rb_TeklaIO211";
			this.rb_TeklaIO211.Size = new System.Drawing.Size(79, 17);
			this.rb_TeklaIO211.TabIndex = 33;
			this.rb_TeklaIO211.Text = "v21.1";
			this.rb_TeklaIO211.UseVisualStyleBackColor = true;
			this.rb_TeklaIO210.Enabled = false;
			this.rb_TeklaIO210.Location = new System.Drawing.Point(88, 141);
			this.rb_TeklaIO210.Name = "rb_TeklaIO210";
			this.rb_TeklaIO210.Size = new System.Drawing.Size(79, 17);
			this.rb_TeklaIO210.TabIndex = 29;
			this.rb_TeklaIO210.Text = "v21.0";
			this.rb_TeklaIO210.UseVisualStyleBackColor = true;
			this.rb_TeklaIO201.Location = new System.Drawing.Point(173, 3);
			this.rb_TeklaIO201.Name = "rb_TeklaIO201";
			this.rb_TeklaIO201.Size = new System.Drawing.Size(79, 17);
			this.rb_TeklaIO201.TabIndex = 30;
			this.rb_TeklaIO201.Text = "v20.1";
			this.rb_TeklaIO201.UseVisualStyleBackColor = true;
			this.rb_TeklaIO200.Checked = true;
			this.rb_TeklaIO200.Location = new System.Drawing.Point(173, 26);
			this.rb_TeklaIO200.Name = "rb_TeklaIO200";
			this.rb_TeklaIO200.Size = new System.Drawing.Size(79, 17);
			this.rb_TeklaIO200.TabIndex = 26;
			this.rb_TeklaIO200.TabStop = true;
			this.rb_TeklaIO200.Text = "v20.0";
			this.rb_TeklaIO200.UseVisualStyleBackColor = true;
			this.rb_TeklaIO191.Enabled = false;
			this.rb_TeklaIO191.Location = new System.Drawing.Point(173, 49);
			this.rb_TeklaIO191.Name = "rb_TeklaIO191";
			this.rb_TeklaIO191.Size = new System.Drawing.Size(79, 17);
			this.rb_TeklaIO191.TabIndex = 31;
			this.rb_TeklaIO191.Text = "v19.1";
			this.rb_TeklaIO191.UseVisualStyleBackColor = true;
			this.rb_TeklaIO190.Location = new System.Drawing.Point(173, 72);
			this.rb_TeklaIO190.Name = "rb_TeklaIO190";
			this.rb_TeklaIO190.Size = new System.Drawing.Size(79, 17);
			this.rb_TeklaIO190.TabIndex = 27;
			this.rb_TeklaIO190.Text = "v19.0";
			this.rb_TeklaIO190.UseVisualStyleBackColor = true;
			this.rb_TeklaIO181.Enabled = false;
			this.rb_TeklaIO181.Location = new System.Drawing.Point(173, 95);
			this.rb_TeklaIO181.Name = "rb_TeklaIO181";
			this.rb_TeklaIO181.Size = new System.Drawing.Size(79, 17);
			this.rb_TeklaIO181.TabIndex = 32;
			this.rb_TeklaIO181.Text = "v18.1";
			this.rb_TeklaIO181.UseVisualStyleBackColor = true;
			this.rb_TeklaIO180.Location = new System.Drawing.Point(173, 118);
			this.rb_TeklaIO180.Name = "rb_TeklaIO180";
			this.rb_TeklaIO180.Size = new System.Drawing.Size(79, 17);
			this.rb_TeklaIO180.TabIndex = 28;
			this.rb_TeklaIO180.Text = "v18.0";
			this.rb_TeklaIO180.UseVisualStyleBackColor = true;
			this.cb_AutomaticChoose.AutoSize = true;
			this.cb_AutomaticChoose.Location = new System.Drawing.Point(97, -1);
			this.cb_AutomaticChoose.Name = "cb_AutomaticChoose";
			this.cb_AutomaticChoose.Size = new System.Drawing.Size(127, 17);
			this.cb_AutomaticChoose.TabIndex = 11;
			this.cb_AutomaticChoose.Text = "Choose Automatically";
			this.cb_AutomaticChoose.UseVisualStyleBackColor = true;
			this.cb_DisplayTextOutput.AutoSize = true;
			this.cb_DisplayTextOutput.Location = new System.Drawing.Point(8, 15);
			this.cb_DisplayTextOutput.Name = "cb_DisplayTextOutput";
			this.cb_DisplayTextOutput.Size = new System.Drawing.Size(200, 17);
			this.cb_DisplayTextOutput.TabIndex = 4;
			this.cb_DisplayTextOutput.Text = "Display errors/warnings on the dialog";
			this.cb_DisplayTextOutput.UseVisualStyleBackColor = true;
			this.groupBox1.Controls.Add(this.cb_IncludeRebar);
			this.groupBox1.Controls.Add(this.cb_IncludeWeld);
			this.groupBox1.Controls.Add(this.cb_IncludeBolt);
			this.groupBox1.Controls.Add(this.cb_IncludeGrid);
			this.groupBox1.Controls.Add(this.cb_IncludeSolid);
			this.groupBox1.Controls.Add(this.cb_IncludePlate);
			this.groupBox1.Controls.Add(this.cb_IncludeProfile);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.groupBox1.Location = new System.Drawing.Point(3, 230);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(261, 144);
			this.groupBox1.TabIndex = 2;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Objects Filter";
			this.cb_IncludeRebar.AutoSize = true;
			this.cb_IncludeRebar.Location = new System.Drawing.Point(92, 85);
			this.cb_IncludeRebar.Name = "cb_IncludeRebar";
			this.cb_IncludeRebar.Size = new System.Drawing.Size(55, 17);
			this.cb_IncludeRebar.TabIndex = 7;
			this.cb_IncludeRebar.Text = "Rebar";
			this.cb_IncludeRebar.UseVisualStyleBackColor = true;
			this.cb_IncludeWeld.AutoSize = true;
			this.cb_IncludeWeld.Location = new System.Drawing.Point(187, 39);
			this.cb_IncludeWeld.Name = "cb_IncludeWeld";
			this.cb_IncludeWeld.Size = new System.Drawing.Size(51, 17);
			this.cb_IncludeWeld.TabIndex = 6;
			this.cb_IncludeWeld.Text = "Weld";
			this.cb_IncludeWeld.UseVisualStyleBackColor = true;
			this.cb_IncludeBolt.AutoSize = true;
			this.cb_IncludeBolt.Location = new System.Drawing.Point(187, 16);
			this.cb_IncludeBolt.Name = "cb_IncludeBolt";
			this.cb_IncludeBolt.Size = new System.Drawing.Size(44, 17);
			this.cb_IncludeBolt.TabIndex = 5;
			this.cb_IncludeBolt.Text = "Bolt";
			this.cb_IncludeBolt.UseVisualStyleBackColor = true;
			this.cb_IncludeGrid.AutoSize = true;
			this.cb_IncludeGrid.Location = new System.Drawing.Point(187, 62);
			this.cb_IncludeGrid.Name = "cb_IncludeGrid";
			this.cb_IncludeGrid.Size = new System.Drawing.Size(45, 17);
			this.cb_IncludeGrid.TabIndex = 4;
			this.cb_IncludeGrid.Text = "Grid";
			this.cb_IncludeGrid.UseVisualStyleBackColor = true;
			this.cb_IncludeSolid.AutoSize = true;
			this.cb_IncludeSolid.Location = new System.Drawing.Point(92, 62);
			this.cb_IncludeSolid.Name = "cb_IncludeSolid";
			this.cb_IncludeSolid.Size = new System.Drawing.Size(49, 17);
			this.cb_IncludeSolid.TabIndex = 3;
			this.cb_IncludeSolid.Text = "Solid";
			this.cb_IncludeSolid.UseVisualStyleBackColor = true;
			this.cb_IncludePlate.AutoSize = true;
			this.cb_IncludePlate.Location = new System.Drawing.Point(92, 39);
			this.cb_IncludePlate.Name = "cb_IncludePlate";
			this.cb_IncludePlate.Size = new System.Drawing.Size(50, 17);
			this.cb_IncludePlate.TabIndex = 2;
			this.cb_IncludePlate.Text = "Plate";
			this.cb_IncludePlate.UseVisualStyleBackColor = true;
			this.cb_IncludeProfile.AutoSize = true;
			this.cb_IncludeProfile.Location = new System.Drawing.Point(92, 16);
			this.cb_IncludeProfile.Name = "cb_IncludeProfile";
			this.cb_IncludeProfile.Size = new System.Drawing.Size(55, 17);
			this.cb_IncludeProfile.TabIndex = 1;
			this.cb_IncludeProfile.Text = "Profile";
			this.cb_IncludeProfile.UseVisualStyleBackColor = true;
			this.tabPage1.Controls.Add(this.cb_EnableDummyRebarParent);
			this.tabPage1.Controls.Add(this.cb_EnableChangeManagement);
			this.tabPage1.Controls.Add(this.cb_UseColorAsClass);
			this.tabPage1.Controls.Add(this.cb_CleanGridsFirst);
			this.tabPage1.Controls.Add(this.cb_TryToSetMainPart);
			this.tabPage1.Controls.Add(this.cb_UseActualsAsStartNumber);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(267, 377);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Importing";
			this.tabPage1.UseVisualStyleBackColor = true;
			this.cb_EnableDummyRebarParent.AutoSize = true;
			this.cb_EnableDummyRebarParent.Location = new System.Drawing.Point(8, 137);
			this.cb_EnableDummyRebarParent.Name = "cb_EnableDummyRebarParent";
			this.cb_EnableDummyRebarParent.Size = new System.Drawing.Size(197, 17);
			this.cb_EnableDummyRebarParent.TabIndex = 6;
			this.cb_EnableDummyRebarParent.Text = "Import creating dummy rebar parents";
			this.cb_EnableDummyRebarParent.UseVisualStyleBackColor = true;
			this.cb_EnableChangeManagement.AutoSize = true;
			this.cb_EnableChangeManagement.Location = new System.Drawing.Point(8, 114);
			this.cb_EnableChangeManagement.Name = "cb_EnableChangeManagement";
			this.cb_EnableChangeManagement.Size = new System.Drawing.Size(162, 17);
			this.cb_EnableChangeManagement.TabIndex = 5;
			this.cb_EnableChangeManagement.Text = "Enable change management";
			this.cb_EnableChangeManagement.UseVisualStyleBackColor = true;
			this.cb_UseColorAsClass.AutoSize = true;
			this.cb_UseColorAsClass.Location = new System.Drawing.Point(8, 90);
			this.cb_UseColorAsClass.Name = "cb_UseColorAsClass";
			this.cb_UseColorAsClass.Size = new System.Drawing.Size(171, 17);
			this.cb_UseColorAsClass.TabIndex = 4;
			this.cb_UseColorAsClass.Text = "Try to set closest colored class";
			this.cb_UseColorAsClass.UseVisualStyleBackColor = true;
			this.cb_CleanGridsFirst.AutoSize = true;
			this.cb_CleanGridsFirst.Location = new System.Drawing.Point(8, 67);
			this.cb_CleanGridsFirst.Name = "cb_CleanGridsFirst";
			this.cb_CleanGridsFirst.Size = new System.Drawing.Size(215, 17);
			this.cb_CleanGridsFirst.TabIndex = 3;
			this.cb_CleanGridsFirst.Text = "Clean old grids if new ones are available";
			this.cb_CleanGridsFirst.UseVisualStyleBackColor = true;
			this.cb_TryToSetMainPart.AutoSize = true;
			this.cb_TryToSetMainPart.Location = new System.Drawing.Point(8, 44);
			this.cb_TryToSetMainPart.Name = "cb_TryToSetMainPart";
			this.cb_TryToSetMainPart.Size = new System.Drawing.Size(125, 17);
			this.cb_TryToSetMainPart.TabIndex = 2;
			this.cb_TryToSetMainPart.Text = "Try to Set Main Parts";
			this.cb_TryToSetMainPart.UseVisualStyleBackColor = true;
			this.cb_UseActualsAsStartNumber.AutoSize = true;
			this.cb_UseActualsAsStartNumber.Location = new System.Drawing.Point(8, 21);
			this.cb_UseActualsAsStartNumber.Name = "cb_UseActualsAsStartNumber";
			this.cb_UseActualsAsStartNumber.Size = new System.Drawing.Size(202, 17);
			this.cb_UseActualsAsStartNumber.TabIndex = 0;
			this.cb_UseActualsAsStartNumber.Text = "Use Actual Numbers as Start Number";
			this.cb_UseActualsAsStartNumber.UseVisualStyleBackColor = true;
			this.tabPage2.Controls.Add(this.cb_ExportWithDefaults);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(267, 377);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Exporting";
			this.tabPage2.UseVisualStyleBackColor = true;
			this.cb_ExportWithDefaults.AutoSize = true;
			this.cb_ExportWithDefaults.Location = new System.Drawing.Point(8, 21);
			this.cb_ExportWithDefaults.Name = "cb_ExportWithDefaults";
			this.cb_ExportWithDefaults.Size = new System.Drawing.Size(147, 17);
			this.cb_ExportWithDefaults.TabIndex = 2;
			this.cb_ExportWithDefaults.Text = "Export with default values";
			this.cb_ExportWithDefaults.UseVisualStyleBackColor = true;
			this.panel1.Controls.Add(this.b_OK);
			this.panel1.Controls.Add(this.b_Cancel);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 363);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(275, 40);
			this.panel1.TabIndex = 1;
			this.b_OK.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.b_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.b_OK.Location = new System.Drawing.Point(110, 10);
			this.b_OK.Name = "b_OK";
			this.b_OK.Size = new System.Drawing.Size(75, 23);
			this.b_OK.TabIndex = 1;
			this.b_OK.Text = "OK";
			this.b_OK.UseVisualStyleBackColor = true;
			this.b_OK.Click += new System.EventHandler(this.b_OK_Click);
			this.b_Cancel.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.b_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.b_Cancel.Location = new System.Drawing.Point(191, 10);
			this.b_Cancel.Name = "b_Cancel";
			this.b_Cancel.Size = new System.Drawing.Size(75, 23);
			this.b_Cancel.TabIndex = 0;
			this.b_Cancel.Text = "Cancel";
			this.b_Cancel.UseVisualStyleBackColor = true;
			this.rb_TeklaIO2022.Location = new System.Drawing.Point(3, 26);
			this.rb_TeklaIO2022.Name = "rb_TeklaIO2022";
			this.rb_TeklaIO2022.Size = new System.Drawing.Size(79, 17);
			this.rb_TeklaIO2022.TabIndex = 39;
			this.rb_TeklaIO2022.Text = "v2022";
			this.rb_TeklaIO2022.UseVisualStyleBackColor = true;
			this.rb_TeklaIO2024.Location = new System.Drawing.Point(3, 3);
			this.rb_TeklaIO2024.Name = "rb_TeklaIO2024";
			this.rb_TeklaIO2024.Size = new System.Drawing.Size(79, 17);
			this.rb_TeklaIO2024.TabIndex = 40;
			this.rb_TeklaIO2024.Text = "v2024";
			this.rb_TeklaIO2024.UseVisualStyleBackColor = true;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(275, 403);
			base.Controls.Add(this.panel1);
			base.Controls.Add(this.tabControl1);
			base.Name = "SettingsDialog";
			base.ShowIcon = false;
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Settings";
			base.Load += new System.EventHandler(this.SettingsDialog_Load);
			base.Shown += new System.EventHandler(this.SettingsDialog_Shown);
			this.tabControl1.ResumeLayout(false);
			this.tabPage3.ResumeLayout(false);
			this.tabPage3.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.flowLayoutPanel1.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			this.panel1.ResumeLayout(false);
			base.ResumeLayout(false);
		}

		/// <summary>
		/// Runs on first display, after Load, so the tooltips already exist when the boxes are
		/// filled.
		/// </summary>
		private void SettingsDialog_Shown(object sender, EventArgs e)
		{
			// Settings must be assigned before the dialog is shown; without them the dialog closes
			// at once.
			if (this.settings == null)
			{
				base.Close();
				return;
			}
			// These boxes are hidden but still loaded, so OK writes their loaded values back
			// unchanged.
			this.cb_ExportWithDefaults.Visible = false;
			this.cb_IncludeRebar.Visible = false;
			this.cb_DisplayTextOutput.Checked = this.settings.DisplayTextOutput;
			this.cb_UseActualsAsStartNumber.Checked = this.settings.UseActualsAsStartNumber;
			this.cb_TryToSetMainPart.Checked = this.settings.TryToSetMainParts;
			this.cb_IncludeProfile.Checked = this.settings.IncludeProfile;
			this.cb_IncludePlate.Checked = this.settings.IncludePlate;
			this.cb_IncludeSolid.Checked = this.settings.IncludeSolid;
			this.cb_IncludeBolt.Checked = this.settings.IncludeBolt;
			this.cb_IncludeWeld.Checked = this.settings.IncludeWeld;
			this.cb_IncludeGrid.Checked = this.settings.IncludeGrid;
			this.cb_IncludeRebar.Checked = this.settings.IncludeRebar;
			this.cb_CleanGridsFirst.Checked = this.settings.CleanGridsFirst;
			this.cb_UseColorAsClass.Checked = this.settings.UseColorAsClass;
			this.cb_EnableChangeManagement.Checked = this.settings.EnableChangeManagement;
			this.cb_EnableDummyRebarParent.Checked = this.settings.EnableDummyRebarParent;
			this.cb_AutomaticChoose.Checked = this.settings.AutomaticChoose;
			this.Choose();
			// The handler is attached only after the checkbox has been loaded from settings and
			// Choose has run, so loading does not trigger the handler and run Choose twice.
			this.cb_AutomaticChoose.CheckedChanged += new EventHandler(this.cb_AutomaticChoose_CheckedChanged);
			// An empty ChoosenVersion leaves whatever button Choose or the designer selected.
			if (this.settings.ChoosenVersion != "")
			{
				// Maps a stored version to its radio button name by dropping dots and commas and
				// turning "i" into "1", so "2019i" finds rb_TeklaIO20191 and "21.1" finds
				// rb_TeklaIO211. Any other "i" in the string is also turned into "1".
				Control[] found = this.Controls.Find("rb_TeklaIO" + this.settings.ChoosenVersion.Replace(".", "").Replace(",", "").Replace("i", "1"), true);
				// Controls.Find with true searches nested containers such as the flow panel; an
				// empty array means no button has that name. The match is checked even if the scan
				// left it disabled.
				if (found != null && found.Length > 0)
				{
					(found[0] as RadioButton).Checked = true;
					// A matching button was found, so the "not supported" message is skipped.
					return;
				}
				// The selection from Choose or the designer stays in place.
				MessageBox.Show("Found Tekla Structures v" + this.settings.ChoosenVersion + " is not supported!");
			}
		}

		/// <summary>
		/// Runs before the dialog closes with OK; Cancel leaves settings untouched.
		/// </summary>
		private void b_OK_Click(object sender, EventArgs e)
		{
			// Without settings nothing is written, but the button's DialogResult still closes the
			// dialog with OK.
			if (this.settings != null)
			{
				this.settings.AutomaticChoose = this.cb_AutomaticChoose.Checked;
				this.settings.DisplayTextOutput = this.cb_DisplayTextOutput.Checked;
				this.settings.UseActualsAsStartNumber = this.cb_UseActualsAsStartNumber.Checked;
				this.settings.TryToSetMainParts = this.cb_TryToSetMainPart.Checked;
				this.settings.IncludeProfile = this.cb_IncludeProfile.Checked;
				this.settings.IncludePlate = this.cb_IncludePlate.Checked;
				this.settings.IncludeSolid = this.cb_IncludeSolid.Checked;
				this.settings.IncludeBolt = this.cb_IncludeBolt.Checked;
				this.settings.IncludeWeld = this.cb_IncludeWeld.Checked;
				this.settings.IncludeGrid = this.cb_IncludeGrid.Checked;
				this.settings.IncludeRebar = this.cb_IncludeRebar.Checked;
				this.settings.CleanGridsFirst = this.cb_CleanGridsFirst.Checked;
				this.settings.UseColorAsClass = this.cb_UseColorAsClass.Checked;
				this.settings.EnableChangeManagement = this.cb_EnableChangeManagement.Checked;
				this.settings.EnableDummyRebarParent = this.cb_EnableDummyRebarParent.Checked;
				// Writes "Undefined" when no version button is checked.
				this.settings.ChoosenVersion = this.GetChoosenVersion();
			}
		}

		/// <summary>
		/// With automatic choice on, checks the newest installed version that has its plugin: the
		/// panel lists the buttons newest first. Otherwise, or with none enabled, the selection stays.
		/// </summary>
		private void Choose()
		{
			// When this is unchecked, nothing is scanned and the current selection is kept.
			if (this.cb_AutomaticChoose.Checked)
			{
				// If a scan already ran, this returns at once, and the loop uses the Enabled
				// states left from earlier.
				this.SearchInstalledVersions();
				foreach (Control control in this.flowLayoutPanel1.Controls)
				{
					// Takes the first enabled control in panel order. For example, if only v2022
					// and v2019i are enabled, v2022 is checked because the disabled v2024 comes
					// before it. Every control in the panel is a RadioButton, so the cast does not
					// yield null.
					if (control.Enabled)
					{
						(control as RadioButton).Checked = true;
						return;
					}
				}
			}
		}

		private void SearchInstalledVersions()
		{
			// After a successful scan, the buttons are not disabled and searched again.
			if (!this.SearchedForInstalledVersions)
			{
				this.rb_TeklaIO211.Enabled = false;
				this.rb_TeklaIO210.Enabled = false;
				this.rb_TeklaIO201.Enabled = false;
				this.rb_TeklaIO200.Enabled = false;
				this.rb_TeklaIO191.Enabled = false;
				this.rb_TeklaIO190.Enabled = false;
				this.rb_TeklaIO181.Enabled = false;
				this.rb_TeklaIO180.Enabled = false;
				// Each group of buttons is disabled just before the registry root that holds those
				// versions is scanned, so only versions found there are re-enabled.
				this.SearchRegistry_Enable("SOFTWARE\\Wow6432Node\\Tekla\\Structures");
				// A 2016 to 2018i version found under the Wow6432Node root is disabled again here,
				// so these buttons reflect only the next root.
				this.rb_TeklaIO2016.Enabled = false;
				this.rb_TeklaIO20161.Enabled = false;
				this.rb_TeklaIO2017.Enabled = false;
				this.rb_TeklaIO20171.Enabled = false;
				this.rb_TeklaIO2018.Enabled = false;
				this.rb_TeklaIO20181.Enabled = false;
				this.SearchRegistry_Enable("SOFTWARE\\Tekla\\Structures");
				// As above, buttons from 2019 up are decided only by the Trimble root.
				this.rb_TeklaIO2019.Enabled = false;
				this.rb_TeklaIO20191.Enabled = false;
				this.rb_TeklaIO2020.Enabled = false;
				this.rb_TeklaIO2021.Enabled = false;
				this.rb_TeklaIO2022.Enabled = false;
				this.rb_TeklaIO2024.Enabled = false;
				this.SearchRegistry_Enable("SOFTWARE\\Trimble\\Tekla Structures");
			}
		}

		/// <summary>
		/// Treats each subkey name under the HKLM root as a version and reads values from its setup
		/// subkey. For example, the root plus "2022.0" reads ...\2022.0\setup. A root that does not
		/// open enables nothing and leaves the flag unchanged.
		/// </summary>
		private void SearchRegistry_Enable(string RegLocation)
		{
			RegistryKey registryKey = Registry.LocalMachine.OpenSubKey(RegLocation);
			if (registryKey != null)
			{
				string[] subKeyNames = registryKey.GetSubKeyNames();
				int index = 0;
				// With no subkeys, the loop body never runs, but the root still counts as scanned.
				if (0 < subKeyNames.Length)
				{
					do
					{
						string versionName = subKeyNames[index];
						RegistryKey setupKey = Registry.LocalMachine.OpenSubKey(string.Concat(new string[]
						{
							RegLocation,
							"\\",
							versionName,
							"\\setup"
						}));
						if (setupKey != null)
						{
							// AppDir is preferred and MainDir is the fallback. An empty path skips
							// the version.
							object value = setupKey.GetValue("AppDir");
							if (value == null)
							{
								value = setupKey.GetValue("MainDir");
							}
							if (value != null)
							{
								// For example, with version "2022.0" the check looks for
								// <dir>\2022.0\nt\bin\TeklaStructures.exe, then
								// <dir>\2022.0\bin\TeklaStructures.exe.
								string installDir = value.ToString();
								// A version counts only if TeklaStructures.exe exists under nt\bin
								// or bin of its install folder, and the matching TeklaIO plugin
								// DLL exists beside the executable or under Plugins\<version>.
								if (installDir.Length != 0 && (File.Exists(string.Concat(new string[]
								{
									installDir,
									"\\",
									versionName,
									"\\nt\\bin\\TeklaStructures.exe"
								})) || File.Exists(string.Concat(new string[]
								{
									installDir,
									"\\",
									versionName,
									"\\bin\\TeklaStructures.exe"
								}))))
								{
									// Turns a registry subkey name into the plugin suffix, e.g.
									// "2019.1" becomes "20191" and then "2019i", and "2020.0"
									// becomes "20200" and then "2020". Older names such as "21.1"
									// become "211".
									string pluginVersion = versionName.Replace(".", "");
									// The replacements run in sequence on the whole string.
									// "20191" is not matched by the "20190" step, so it reaches
									// the next step and becomes "2019i".
									pluginVersion = pluginVersion.Replace("20190", "2019");
									pluginVersion = pluginVersion.Replace("20191", "2019i");
									pluginVersion = pluginVersion.Replace("20200", "2020");
									pluginVersion = pluginVersion.Replace("20210", "2021");
									pluginVersion = pluginVersion.Replace("20220", "2022");
									pluginVersion = pluginVersion.Replace("20240", "2024");
									// For the suffix "2019i", this looks for TeklaIO2019i.dll in
									// the startup folder, then Plugins\2019i\TeklaIO2019i.dll.
									if (File.Exists(string.Concat(new string[]
									{
										Application.StartupPath,
										"\\TeklaIO",
										pluginVersion,
										".dll"
									})) || File.Exists(string.Concat(new string[]
									{
										Application.StartupPath,
										"\\Plugins\\",
										pluginVersion,
										"\\TeklaIO",
										pluginVersion,
										".dll"
									})))
									{
										// Converts the suffix back to the control name, e.g.
										// "2019i" becomes rb_TeklaIO20191. A version with no radio
										// button is ignored.
										Control[] found = this.Controls.Find("rb_TeklaIO" + pluginVersion.Replace("i", "1"), true);
										if (found != null && found.Length > 0)
										{
											// The scan only enables buttons; checking one is left
											// to Choose.
											found[0].Enabled = true;
										}
									}
								}
							}
							// Each setup key is closed inside the loop, and the root key is closed
							// after it.
							setupKey.Close();
						}
						index++;
					}
					while (index < subKeyNames.Length);
				}
				registryKey.Close();
				// Set only when a root key exists, so if none of the roots open, a later call
				// scans again.
				this.SearchedForInstalledVersions = true;
			}
		}

		/// <summary>
		/// Version buttons are checked from newest to oldest. Within 18.x to 20.x, the .0 button is
		/// checked before the .1 button, but since only one radio button in the panel can be
		/// checked, the order does not change the result.
		/// </summary>
		public string GetChoosenVersion()
		{
			if (this.rb_TeklaIO2024.Checked)
			{
				return "2024";
			}
			if (this.rb_TeklaIO2022.Checked)
			{
				return "2022";
			}
			if (this.rb_TeklaIO2021.Checked)
			{
				return "2021";
			}
			if (this.rb_TeklaIO2020.Checked)
			{
				return "2020";
			}
			// "2019i" round-trips: Shown turns it back into rb_TeklaIO20191.
			if (this.rb_TeklaIO20191.Checked)
			{
				return "2019i";
			}
			if (this.rb_TeklaIO2019.Checked)
			{
				return "2019";
			}
			if (this.rb_TeklaIO20181.Checked)
			{
				return "2018i";
			}
			if (this.rb_TeklaIO2018.Checked)
			{
				return "2018";
			}
			if (this.rb_TeklaIO20171.Checked)
			{
				return "2017i";
			}
			if (this.rb_TeklaIO2017.Checked)
			{
				return "2017";
			}
			if (this.rb_TeklaIO20161.Checked)
			{
				return "2016i";
			}
			if (this.rb_TeklaIO2016.Checked)
			{
				return "2016";
			}
			// Older versions are stored without dots, e.g. "211", which Shown maps directly to
			// rb_TeklaIO211.
			if (this.rb_TeklaIO211.Checked)
			{
				return "211";
			}
			if (this.rb_TeklaIO210.Checked)
			{
				return "210";
			}
			if (this.rb_TeklaIO200.Checked)
			{
				return "200";
			}
			if (this.rb_TeklaIO201.Checked)
			{
				return "201";
			}
			if (this.rb_TeklaIO190.Checked)
			{
				return "190";
			}
			if (this.rb_TeklaIO191.Checked)
			{
				return "191";
			}
			if (this.rb_TeklaIO180.Checked)
			{
				return "180";
			}
			if (this.rb_TeklaIO181.Checked)
			{
				return "181";
			}
			// Returned when no version button is checked.
			return "Undefined";
		}

		/// <summary>
		/// Attached in Shown after the initial load, so it reacts only to the user's clicks.
		/// </summary>
		private void cb_AutomaticChoose_CheckedChanged(object sender, EventArgs e)
		{
			// Switching automatic choice lets Choose decide again; the settings change only on OK.
			this.Choose();
		}

		/// <summary>
		/// Only the designer's English texts ship, so each option keeps its text and shows it as its
		/// tooltip.
		/// </summary>
		private void uiTranslation()
		{
			this.SetOptionToolTips(this);
		}

		/// <summary>
		/// Walks the control tree depth first, so boxes inside tab pages, group boxes and the flow
		/// panel are all reached. Each tooltip repeats the control's text, e.g. "v2019i", including
		/// hidden or disabled ones.
		/// </summary>
		private void SetOptionToolTips(Control parent)
		{
			foreach (Control control in parent.Controls)
			{
				if (control is CheckBox || control is RadioButton)
				{
					this.ToolTip1.SetToolTip(control, control.Text);
				}
				this.SetOptionToolTips(control);
			}
		}

		private void SettingsDialog_Load(object sender, EventArgs e)
		{
			// Must be created before uiTranslation, which passes every option to it.
			this.ToolTip1 = new ToolTip();
			this.uiTranslation();
			// The Exporting tab stays unavailable, so its option cannot be changed here.
			this.tabPage2.Enabled = false;
		}
	}
}
