/*
 * Shows one project's review settings and starts its next review step. The constructor binds the
 * instructions, name, deadline and deadline flag to the Project object, and sets up the origin,
 * type, time-zone and send-for-review controls from that object and from App.Settings. The three
 * radio handlers write the chosen mode into Project.CheckoutMode. The Start Review button passes
 * the project, NewDocument and the release flag to Controller.advanceProject. The Retrieve button
 * passes the project, NewDocument and the overwrite flag to Controller.getReviewedMaterial. Only a
 * successful controller call closes the dialog with DialogResult.OK.
 */
namespace JALBENO.UI
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Diagnostics;
    using JALBENO.Connector;
    using JALBENO.Operations;
    using JALBENO.Common;

    /// <summary>
    /// Dialog to change authoring state from one to the next
    /// </summary>
    public class AuthoringStateDialog : Form
    {
        /// <summary>
        /// Container that owns toolTip1, since the tooltip is built with it; Dispose releases it.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Holds the message box, the deadline controls and the time-zone label.
        /// </summary>
        private GroupBox groupBox1;
        /// <summary>
        /// Its Checked value is passed to Controller.advanceProject as the release flag when Start
        /// Review is clicked.
        /// </summary>
        private CheckBox checkBoxReleaseForReview;
        private Button buttonCancel;
        /// <summary>
        /// Bound to Project.Instructions. AcceptsReturn lets Enter add a new line here instead of
        /// pressing the accept button.
        /// </summary>
        private TextBox textBoxMessage;
        /// <summary>
        /// The form's AcceptButton, so Enter outside the message box also runs buttonCreate_Click.
        /// </summary>
        private Button buttonStartNewReview;
        /// <summary>
        /// Static caption above the message box.
        /// </summary>
        private Label labelMessage;
        private Label labelProjectName;
        /// <summary>
        /// Read-only, but bound to Project.Name, so it shows the project's name in place of the
        /// designer text.
        /// </summary>
        private TextBox textBoxProjectName;
        /// <summary>
        /// Bound to Project.DueDate, so the binding replaces the designer's initial value.
        /// </summary>
        private DateTimePicker dateTimePickerDueOn;
        /// <summary>
        /// Bound to Project.DueDateEnabled; its CheckedChanged handler turns the date picker on or
        /// off.
        /// </summary>
        private CheckBox checkBoxDueOn;
        private ToolTip toolTip1;
        private GroupBox groupBoxProjectInfo;
        private Label labelTypeName;
        private Label labelType;
        /// <summary>
        /// Opens Project.ManagementUrl and then cancels the dialog.
        /// </summary>
        private LinkLabel linkLabelReviewer;
        /// <summary>
        /// Holds the retrieval button and the overwrite option.
        /// </summary>
        private GroupBox groupBoxCoAuthoring;
        private Button buttonGetReviewedMaterial;
        /// <summary>
        /// Its Checked value is passed to Controller.getReviewedMaterial; the constructor enables
        /// it only for projects that are not from a CMS.
        /// </summary>
        private CheckBox checkBoxOverwriteFiles;
        private Button buttonHelp;
        private Label labelProjectOriginValue;
        private Label labelProjectOrigin;
        private Label labelCheckoutMode;
        private RadioButton radioButtonCheckout3;
        private RadioButton radioButtonCheckout2;
        private RadioButton radioButtonCheckout1;
        /// <summary>
        /// Shows the time-zone code from the custom setting, or the designer text when no zone is
        /// configured.
        /// </summary>
        private Label labelTimeZone;

        /// <summary>
        /// Dispose of resources
        /// </summary>
        /// <param name="disposing">
        /// Flag to indicate if disposing managed resources
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // components is null when nothing was added to it; the check avoids a null call in
            // that case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs for both values of disposing so the base form can release its own resources.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Build the dialog UI
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelTimeZone = new System.Windows.Forms.Label();
            this.dateTimePickerDueOn = new System.Windows.Forms.DateTimePicker();
            this.checkBoxDueOn = new System.Windows.Forms.CheckBox();
            this.textBoxMessage = new System.Windows.Forms.TextBox();
            this.labelMessage = new System.Windows.Forms.Label();
            this.buttonStartNewReview = new System.Windows.Forms.Button();
            this.checkBoxReleaseForReview = new System.Windows.Forms.CheckBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.labelProjectName = new System.Windows.Forms.Label();
            this.textBoxProjectName = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.checkBoxOverwriteFiles = new System.Windows.Forms.CheckBox();
            this.radioButtonCheckout3 = new System.Windows.Forms.RadioButton();
            this.radioButtonCheckout2 = new System.Windows.Forms.RadioButton();
            this.radioButtonCheckout1 = new System.Windows.Forms.RadioButton();
            this.linkLabelReviewer = new System.Windows.Forms.LinkLabel();
            this.labelTypeName = new System.Windows.Forms.Label();
            this.labelType = new System.Windows.Forms.Label();
            this.groupBoxProjectInfo = new System.Windows.Forms.GroupBox();
            this.labelCheckoutMode = new System.Windows.Forms.Label();
            this.labelProjectOriginValue = new System.Windows.Forms.Label();
            this.labelProjectOrigin = new System.Windows.Forms.Label();
            this.groupBoxCoAuthoring = new System.Windows.Forms.GroupBox();
            this.buttonGetReviewedMaterial = new System.Windows.Forms.Button();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBoxProjectInfo.SuspendLayout();
            this.groupBoxCoAuthoring.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelTimeZone);
            this.groupBox1.Controls.Add(this.dateTimePickerDueOn);
            this.groupBox1.Controls.Add(this.checkBoxDueOn);
            this.groupBox1.Controls.Add(this.textBoxMessage);
            this.groupBox1.Controls.Add(this.labelMessage);
            this.groupBox1.Location = new System.Drawing.Point(16, 273);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(401, 158);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Reviewing Cycle Details";
            // 
            // dateTimePickerDueOn
            // 
            this.dateTimePickerDueOn.CustomFormat = "dddd, MMM. dd, yyyy     hh:mm tt";
            this.dateTimePickerDueOn.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerDueOn.Location = new System.Drawing.Point(83, 129);
            this.dateTimePickerDueOn.Name = "dateTimePickerDueOn";
            this.dateTimePickerDueOn.Size = new System.Drawing.Size(240, 20);
            this.dateTimePickerDueOn.TabIndex = 5;
            this.toolTip1.SetToolTip(this.dateTimePickerDueOn, "Set an optional deadline.");
            this.dateTimePickerDueOn.Value = new System.DateTime(2009, 10, 19, 0, 0, 0, 0);
            // 
            // checkBoxDueOn
            // 
            this.checkBoxDueOn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxDueOn.Location = new System.Drawing.Point(9, 129);
            this.checkBoxDueOn.Name = "checkBoxDueOn";
            this.checkBoxDueOn.Size = new System.Drawing.Size(82, 23);
            this.checkBoxDueOn.TabIndex = 4;
            this.checkBoxDueOn.Text = "Due on:";
            this.toolTip1.SetToolTip(this.checkBoxDueOn, "Set an optional deadline.");
            this.checkBoxDueOn.UseVisualStyleBackColor = true;
            this.checkBoxDueOn.CheckedChanged += new System.EventHandler(this.checkBoxDueOn_CheckedChanged);
            // 
            // textBoxMessage
            // 
            this.textBoxMessage.AcceptsReturn = true;
            this.textBoxMessage.Location = new System.Drawing.Point(9, 42);
            this.textBoxMessage.Multiline = true;
            this.textBoxMessage.Name = "textBoxMessage";
            this.textBoxMessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxMessage.Size = new System.Drawing.Size(386, 81);
            this.textBoxMessage.TabIndex = 3;
            this.toolTip1.SetToolTip(this.textBoxMessage, "Provide any additional instructions for reviewers.");
            // 
            // labelMessage
            // 
            this.labelMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMessage.Location = new System.Drawing.Point(6, 21);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(155, 18);
            this.labelMessage.TabIndex = 11;
            this.labelMessage.Text = "Message to reviewers:";
            // 
            // buttonStartNewReview
            // 
            this.buttonStartNewReview.Location = new System.Drawing.Point(231, 460);
            this.buttonStartNewReview.Name = "buttonStartNewReview";
            this.buttonStartNewReview.Size = new System.Drawing.Size(105, 23);
            this.buttonStartNewReview.TabIndex = 9;
            this.buttonStartNewReview.Text = "Start Review";
            this.buttonStartNewReview.UseVisualStyleBackColor = true;
            this.buttonStartNewReview.Click += new System.EventHandler(this.buttonCreate_Click);
            // 
            // checkBoxReleaseForReview
            // 
            this.checkBoxReleaseForReview.AutoSize = true;
            this.checkBoxReleaseForReview.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxReleaseForReview.Location = new System.Drawing.Point(16, 437);
            this.checkBoxReleaseForReview.Name = "checkBoxReleaseForReview";
            this.checkBoxReleaseForReview.Size = new System.Drawing.Size(240, 17);
            this.checkBoxReleaseForReview.TabIndex = 8;
            this.checkBoxReleaseForReview.Text = "Release material for immediate review";
            this.toolTip1.SetToolTip(this.checkBoxReleaseForReview, "Check this option to start the review upon project creation.");
            this.checkBoxReleaseForReview.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(342, 460);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 10;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // labelProjectName
            // 
            this.labelProjectName.AutoSize = true;
            this.labelProjectName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelProjectName.Location = new System.Drawing.Point(6, 16);
            this.labelProjectName.Name = "labelProjectName";
            this.labelProjectName.Size = new System.Drawing.Size(43, 13);
            this.labelProjectName.TabIndex = 11;
            this.labelProjectName.Text = "Name:";
            // 
            // textBoxProjectName
            // 
            this.textBoxProjectName.Location = new System.Drawing.Point(110, 13);
            this.textBoxProjectName.Name = "textBoxProjectName";
            this.textBoxProjectName.ReadOnly = true;
            this.textBoxProjectName.Size = new System.Drawing.Size(285, 20);
            this.textBoxProjectName.TabIndex = 1;
            this.textBoxProjectName.TabStop = false;
            this.textBoxProjectName.Text = "Project Name";
            // 
            // checkBoxOverwriteFiles
            // 
            this.checkBoxOverwriteFiles.AutoSize = true;
            this.checkBoxOverwriteFiles.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxOverwriteFiles.Location = new System.Drawing.Point(9, 19);
            this.checkBoxOverwriteFiles.Name = "checkBoxOverwriteFiles";
            this.checkBoxOverwriteFiles.Size = new System.Drawing.Size(304, 17);
            this.checkBoxOverwriteFiles.TabIndex = 0;
            this.checkBoxOverwriteFiles.Text = "Discard any changes since review cycle creation";
            this.toolTip1.SetToolTip(this.checkBoxOverwriteFiles, "Setting this option will overwrite any local changes");
            this.checkBoxOverwriteFiles.UseVisualStyleBackColor = true;
            // 
            // radioButtonCheckout3
            // 
            this.radioButtonCheckout3.AutoSize = true;
            this.radioButtonCheckout3.Location = new System.Drawing.Point(110, 129);
            this.radioButtonCheckout3.Name = "radioButtonCheckout3";
            this.radioButtonCheckout3.Size = new System.Drawing.Size(160, 17);
            this.radioButtonCheckout3.TabIndex = 23;
            this.radioButtonCheckout3.TabStop = true;
            this.radioButtonCheckout3.Text = "Topics already locked by me";
            this.toolTip1.SetToolTip(this.radioButtonCheckout3, "Send for review all the documents already locked by me. If a document is not lock" +
                    "ed by me, skip it.");
            this.radioButtonCheckout3.UseVisualStyleBackColor = true;
            this.radioButtonCheckout3.CheckedChanged += new System.EventHandler(this.radioButtonCheckout3_CheckedChanged);
            // 
            // radioButtonCheckout2
            // 
            this.radioButtonCheckout2.AutoSize = true;
            this.radioButtonCheckout2.Location = new System.Drawing.Point(110, 106);
            this.radioButtonCheckout2.Name = "radioButtonCheckout2";
            this.radioButtonCheckout2.Size = new System.Drawing.Size(112, 17);
            this.radioButtonCheckout2.TabIndex = 22;
            this.radioButtonCheckout2.TabStop = true;
            this.radioButtonCheckout2.Text = "All available topics";
            this.toolTip1.SetToolTip(this.radioButtonCheckout2, "Send for review all the documents that can be locked by me. In case a document ca" +
                    "nnot be locked, skip it.");
            this.radioButtonCheckout2.UseVisualStyleBackColor = true;
            this.radioButtonCheckout2.CheckedChanged += new System.EventHandler(this.radioButtonCheckout2_CheckedChanged);
            // 
            // radioButtonCheckout1
            // 
            this.radioButtonCheckout1.AutoSize = true;
            this.radioButtonCheckout1.Location = new System.Drawing.Point(110, 83);
            this.radioButtonCheckout1.Name = "radioButtonCheckout1";
            this.radioButtonCheckout1.Size = new System.Drawing.Size(123, 17);
            this.radioButtonCheckout1.TabIndex = 21;
            this.radioButtonCheckout1.TabStop = true;
            this.radioButtonCheckout1.Text = "Complete publication";
            this.toolTip1.SetToolTip(this.radioButtonCheckout1, "Obtain a lock for all the documents  that are going to be sent for review. If a d" +
                    "ocument cannot be locked, rollback.");
            this.radioButtonCheckout1.UseVisualStyleBackColor = true;
            this.radioButtonCheckout1.CheckedChanged += new System.EventHandler(this.radioButtonCheckout1_CheckedChanged);
            // 
            // linkLabelReviewer
            // 
            this.linkLabelReviewer.AutoSize = true;
            this.linkLabelReviewer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabelReviewer.Location = new System.Drawing.Point(83, 153);
            this.linkLabelReviewer.Name = "linkLabelReviewer";
            this.linkLabelReviewer.Size = new System.Drawing.Size(220, 13);
            this.linkLabelReviewer.TabIndex = 15;
            this.linkLabelReviewer.TabStop = true;
            this.linkLabelReviewer.Text = "XMetaL Reviewer Project Home Page";
            this.toolTip1.SetToolTip(this.linkLabelReviewer, "Click to browse to the Reviewer Project Home Page");
            this.linkLabelReviewer.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelReviewer_LinkClicked);
            // 
            // labelTypeName
            // 
            this.labelTypeName.AutoSize = true;
            this.labelTypeName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTypeName.Location = new System.Drawing.Point(107, 39);
            this.labelTypeName.Name = "labelTypeName";
            this.labelTypeName.Size = new System.Drawing.Size(53, 13);
            this.labelTypeName.TabIndex = 11;
            this.labelTypeName.Text = "Unknown";
            // 
            // labelType
            // 
            this.labelType.AutoSize = true;
            this.labelType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelType.Location = new System.Drawing.Point(6, 39);
            this.labelType.Name = "labelType";
            this.labelType.Size = new System.Drawing.Size(39, 13);
            this.labelType.TabIndex = 11;
            this.labelType.Text = "Type:";
            // 
            // groupBoxProjectInfo
            // 
            this.groupBoxProjectInfo.Controls.Add(this.radioButtonCheckout3);
            this.groupBoxProjectInfo.Controls.Add(this.radioButtonCheckout2);
            this.groupBoxProjectInfo.Controls.Add(this.radioButtonCheckout1);
            this.groupBoxProjectInfo.Controls.Add(this.labelCheckoutMode);
            this.groupBoxProjectInfo.Controls.Add(this.labelProjectOriginValue);
            this.groupBoxProjectInfo.Controls.Add(this.labelProjectOrigin);
            this.groupBoxProjectInfo.Controls.Add(this.linkLabelReviewer);
            this.groupBoxProjectInfo.Controls.Add(this.labelTypeName);
            this.groupBoxProjectInfo.Controls.Add(this.labelProjectName);
            this.groupBoxProjectInfo.Controls.Add(this.textBoxProjectName);
            this.groupBoxProjectInfo.Controls.Add(this.labelType);
            this.groupBoxProjectInfo.Location = new System.Drawing.Point(16, 13);
            this.groupBoxProjectInfo.Name = "groupBoxProjectInfo";
            this.groupBoxProjectInfo.Size = new System.Drawing.Size(401, 175);
            this.groupBoxProjectInfo.TabIndex = 0;
            this.groupBoxProjectInfo.TabStop = false;
            this.groupBoxProjectInfo.Text = "Project Info";
            // 
            // labelCheckoutMode
            // 
            this.labelCheckoutMode.AutoSize = true;
            this.labelCheckoutMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCheckoutMode.Location = new System.Drawing.Point(6, 85);
            this.labelCheckoutMode.Name = "labelCheckoutMode";
            this.labelCheckoutMode.Size = new System.Drawing.Size(100, 13);
            this.labelCheckoutMode.TabIndex = 19;
            this.labelCheckoutMode.Text = "Send for review:";
            // 
            // labelProjectOriginValue
            // 
            this.labelProjectOriginValue.AutoSize = true;
            this.labelProjectOriginValue.Location = new System.Drawing.Point(107, 62);
            this.labelProjectOriginValue.Name = "labelProjectOriginValue";
            this.labelProjectOriginValue.Size = new System.Drawing.Size(53, 13);
            this.labelProjectOriginValue.TabIndex = 17;
            this.labelProjectOriginValue.Text = "Unknown";
            // 
            // labelProjectOrigin
            // 
            this.labelProjectOrigin.AutoSize = true;
            this.labelProjectOrigin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelProjectOrigin.Location = new System.Drawing.Point(6, 62);
            this.labelProjectOrigin.Name = "labelProjectOrigin";
            this.labelProjectOrigin.Size = new System.Drawing.Size(44, 13);
            this.labelProjectOrigin.TabIndex = 16;
            this.labelProjectOrigin.Text = "Origin:";
            // 
            // groupBoxCoAuthoring
            // 
            this.groupBoxCoAuthoring.Controls.Add(this.buttonGetReviewedMaterial);
            this.groupBoxCoAuthoring.Controls.Add(this.checkBoxOverwriteFiles);
            this.groupBoxCoAuthoring.Location = new System.Drawing.Point(16, 196);
            this.groupBoxCoAuthoring.Name = "groupBoxCoAuthoring";
            this.groupBoxCoAuthoring.Size = new System.Drawing.Size(401, 71);
            this.groupBoxCoAuthoring.TabIndex = 11;
            this.groupBoxCoAuthoring.TabStop = false;
            this.groupBoxCoAuthoring.Text = "Retrieve Reviewed Material";
            // 
            // buttonGetReviewedMaterial
            // 
            this.buttonGetReviewedMaterial.Location = new System.Drawing.Point(314, 42);
            this.buttonGetReviewedMaterial.Name = "buttonGetReviewedMaterial";
            this.buttonGetReviewedMaterial.Size = new System.Drawing.Size(81, 23);
            this.buttonGetReviewedMaterial.TabIndex = 1;
            this.buttonGetReviewedMaterial.Text = "Retrieve";
            this.buttonGetReviewedMaterial.UseVisualStyleBackColor = true;
            this.buttonGetReviewedMaterial.Click += new System.EventHandler(this.buttonGetReviewedMaterial_Click);
            // 
            // buttonHelp
            // 
            this.buttonHelp.Location = new System.Drawing.Point(16, 460);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(75, 23);
            this.buttonHelp.TabIndex = 12;
            this.buttonHelp.Text = "Help";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // labelTimeZone
            // 
            this.labelTimeZone.AutoSize = true;
            this.labelTimeZone.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelTimeZone.Location = new System.Drawing.Point(329, 129);
            this.labelTimeZone.Name = "labelTimeZone";
            this.labelTimeZone.Size = new System.Drawing.Size(66, 15);
            this.labelTimeZone.TabIndex = 13;
            this.labelTimeZone.Text = "Server Time";
            this.labelTimeZone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // AuthoringStateDialog
            // 
            this.AcceptButton = this.buttonStartNewReview;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(429, 490);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.groupBoxCoAuthoring);
            this.Controls.Add(this.groupBoxProjectInfo);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.checkBoxReleaseForReview);
            this.Controls.Add(this.buttonStartNewReview);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AuthoringStateDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Authoring State";
            this.Load += new System.EventHandler(this.AuthoringStateDialog_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBoxProjectInfo.ResumeLayout(false);
            this.groupBoxProjectInfo.PerformLayout();
            this.groupBoxCoAuthoring.ResumeLayout(false);
            this.groupBoxCoAuthoring.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Project being engaged
        /// </summary>
        public Project Project
        {
            // Set once by the constructor; the data bindings and the radio handlers then change
            // this object in place.
            get;
            set;
        }

        /// <summary>
        /// Document being created
        /// </summary>
        public Document NewDocument
        {
            // Passed unchanged to both controller calls.
            get;
            set;
        }

        /// <summary>
        /// App Controller
        /// </summary>
        private Controller Controller
        {
            // Every review action in this dialog goes through this controller.
            get;
            set;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="controller">Controller object reference</param>
        /// <param name="prj">Project object being worked</param>
        /// <param name="newDoc">New document previously created that represents the review object.</param>
        internal AuthoringStateDialog(Controller controller, Project prj, Document newDoc)
        {
            // Must run first: every later line reads or changes controls that this call creates,
            // and the title suffix is added to the Text it sets.
            InitializeComponent();

            // Assigned before the bindings below, which read the Project property.
            Controller = controller;
            Project = prj;
            NewDocument = newDoc;

            // The title gets the project's cycle number appended, e.g. "Authoring State [3]", so
            // each open dialog shows which review cycle it acts on.
            Text += " [" + prj.CycleNumber + "]";

            // Without a custom time zone setting the label keeps its designer text "Server Time";
            // a record with an empty code falls back to the same text.
            string zone = App.Settings.Project.CustomTimeZone.value;
            // A null or empty setting skips the lookup entirely.
            if (!string.IsNullOrEmpty(zone))
            {
                TimeZoneHelper helper = new TimeZoneHelper();
                // The record is looked up by the zone name stored in the setting.
                TimeZoneRecord rec = helper.getTimeZoneRecordByName(zone);
                labelTimeZone.Text = string.IsNullOrEmpty(rec.Code) ? "Server Time" : rec.Code;
                // The tooltip shows the record's full text, while the label shows only its short
                // code.
                toolTip1.SetToolTip(this.labelTimeZone, rec.ToString());
            }

            // These bindings write user edits straight into the project object, so cancelling the
            // dialog does not undo changes to instructions or the deadline.
            textBoxMessage.DataBindings.Add("Text", Project, "Instructions");
            textBoxProjectName.DataBindings.Add("Text", Project, "Name");
            // The picker writes its value into DueDate even while it is disabled by the checkbox.
            dateTimePickerDueOn.DataBindings.Add("Value", Project, "DueDate");
            checkBoxDueOn.DataBindings.Add("Checked", Project, "DueDateEnabled");

            // The picker's enabled state is not bound, so it is set once here and then kept in
            // step by checkBoxDueOn_CheckedChanged.
            dateTimePickerDueOn.Enabled = prj.DueDateEnabled;

            // Shows e.g. "CMS: Adapter" or just "Local disk" when no adapter name is set.
            labelProjectOriginValue.Text = (prj.FromCMS ? "CMS" : "Local disk") +
                (string.IsNullOrEmpty(prj.AdapterName) ? string.Empty : ": " + prj.AdapterName);

            // The project's origin decides which send-for-review options can be used.
            if (prj.FromCMS)
            {
                // A CMS project whose reviewing type is not an index document cannot use full
                // publication, so mode 0 is bumped to mode 1 before the radio buttons are set from
                // it.
                if (!controller.isIndexDocument(prj.ReviewingType))
                {
                    // If this is not an index map then disable the first radio button
                    // Move to the second checkout option
                    radioButtonCheckout1.Enabled = false;
                    if (prj.CheckoutMode == (int)Project.SendForReviewMode.CompletePublication)
                    {
                        // Increments to the next integer mode. The switch below then matches it
                        // against AllAvailableTopics, or sends it to the default case.
                        prj.CheckoutMode++;
                    }
                }
                // Checking a radio button here fires its CheckedChanged handler, which writes the
                // same mode back to the project; any mode above 1 is shown as "already locked by
                // me".
                switch (Project.CheckoutMode)
                {
                    case (int)Project.SendForReviewMode.CompletePublication:
                        // All three radio buttons sit in groupBoxProjectInfo, so checking one
                        // clears the other two.
                        radioButtonCheckout1.Checked = true;
                        break;
                    case (int)Project.SendForReviewMode.AllAvailableTopics:
                        this.radioButtonCheckout2.Checked = true;
                        break;
                    // Any mode that is neither CompletePublication nor AllAvailableTopics lands
                    // here.
                    default:
                        this.radioButtonCheckout3.Checked = true;
                        break;
                }
            }
            else
            {
                // Local projects always use mode 0, and all three checkout options are disabled
                // because locking only applies to documents from a CMS.
                prj.CheckoutMode = (int)Project.SendForReviewMode.CompletePublication;
                // This branch only runs when FromCMS is false, so the first button is always
                // disabled here.
                if (prj.FromCMS)
                {
                    radioButtonCheckout1.Checked = true;
                }
                else
                {
                    radioButtonCheckout1.Enabled = false;
                }
                // Disabled buttons cannot be clicked, so their handlers cannot change the mode
                // that was forced just above.
                radioButtonCheckout2.Enabled = false;
                radioButtonCheckout3.Enabled = false;

            }
            // A mixed-type project shows "Multi-type" even when ReviewingType is also set.
            if (prj.MixedReviewingType)
            {
                labelTypeName.Text = "Multi-type";
            }
            else if (!string.IsNullOrEmpty(Project.ReviewingType))
            {
                // Dots in the type name become spaces for display, e.g. "a.b" shows as "a b"; with
                // no type the label stays "Unknown".
                labelTypeName.Text = Project.ReviewingType.Replace('.', ' ');
            }
            // Discarding local changes only makes sense for material on local disk, so the option
            // is off for CMS projects.
            checkBoxOverwriteFiles.Enabled = !prj.FromCMS;


        }

        /// <summary>
        /// Button event to cancel the dialog
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event args</param>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Matches the button's designer DialogResult. Close then ends the dialog whether it
            // was shown modally or not.
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Button event to create the new review cycle still in working copy, not yet in review
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event args</param>
        private void buttonCreate_Click(object sender, EventArgs e)
        {
            // Only local projects get the warning, since starting the review saves every open
            // document without prompting.
            if (!Project.FromCMS)
            {
                // The message box is owned by this dialog, so it stays in front of it.
                DialogResult res = MessageBox.Show(this, "Initiating the review may take several minutes." +
                  "\nThe operation will save all currently open documents without prompting. " + 
                  "\n\nDo you want to continue?",
                  "Start Project Review", MessageBoxButtons.YesNo);
                // Only No cancels here; the dialog then stays open with nothing changed.
                if (res == DialogResult.No)
                    return;
            }

            // Repaints before the long call so the dismissed message box does not leave an
            // unpainted area while the wait cursor shows.
            Refresh();
            // The wait cursor applies to this form only and stays up until advanceProject returns.
            this.Cursor = Cursors.WaitCursor;

            // On failure the dialog stays open so the user can adjust settings and retry; the
            // cursor is reset either way.
            if (Controller.advanceProject(Project, NewDocument,
                checkBoxReleaseForReview.Checked, this))
            {
                // OK tells the caller that the project advanced.
                this.DialogResult = DialogResult.OK;
                this.Cursor = Cursors.Default;
                Close();
            }
            // Restores the normal cursor when advanceProject fails and the dialog stays open.
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Event to honor the deadline checkboxes
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event args</param>
        private void checkBoxDueOn_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the picker usable only while a deadline is enabled. Its Value stays bound
            // either way.
            dateTimePickerDueOn.Enabled = checkBoxDueOn.Checked;
        }

        /// <summary>
        /// Event to cause the project's name textbox to have the focus
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event args</param>
        private void AuthoringStateDialog_Load(object sender, EventArgs e)
        {
            // The name box has TabStop set to false, so it gets focus only through this call.
            textBoxProjectName.Focus();
        }

        /// <summary>
        /// Event to open the browser on the project's management URL
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event args</param>
        private void linkLabelReviewer_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opening the home page also closes the dialog with Cancel, so no review action is
            // taken.
            Process.Start("IExplore", Project.ManagementUrl);
            this.DialogResult = DialogResult.Cancel;
            // Setting DialogResult alone closes a modal form; Close also covers a form shown
            // without ShowDialog.
            Close();
        }

        /// <summary>
        /// Button event to open the online help
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event args</param>
        private void buttonHelp_Click(object sender, EventArgs e)
        {
            // Shows the Authoring help topic; the dialog stays open.
            Controller.showHelp(Connector.Help.Topic.Authoring);
        }

        /// <summary>
        /// Button event to retrieve reviewed material
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event args</param>
        private void buttonGetReviewedMaterial_Click(object sender, EventArgs e)
       {
            // The wait cursor stays up while retrieval runs.
            this.Cursor = Cursors.WaitCursor;
            // Unlike starting a review, the dialog closes whether or not retrieval succeeded;
            // DialogResult is OK only on success.
            if (Controller.getReviewedMaterial(Project, NewDocument,
                checkBoxOverwriteFiles.Checked, this))
            {
                this.DialogResult = DialogResult.OK;
            }
            // The cursor is reset before closing, so it is restored on both success and failure.
            this.Cursor = Cursors.Default;
            // On failure DialogResult was never set, so a modal caller sees Cancel after this
            // Close.
            Close();
        }

        /// <summary>
        /// Event to capture setting the checkout mode
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event args</param>
        private void radioButtonCheckout1_CheckedChanged(object sender, EventArgs e)
        {
            // The three checkout handlers map buttons to modes 0, 1 and 2; only the newly checked
            // button updates the mode, so the unchecking event from the other button is ignored.
            if (sender is RadioButton)
            {
                // The type check just above means this cast never yields null.
                RadioButton rb = sender as RadioButton;
                if (rb.Checked)
                {
                    // The project keeps this mode until another radio button is checked or the
                    // constructor forces a different one.
                    Project.CheckoutMode = (int)Project.SendForReviewMode.CompletePublication;
                }
            }
        }

        /// <summary>
        /// Event to capture setting the checkout mode
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event args</param>
        private void radioButtonCheckout2_CheckedChanged(object sender, EventArgs e)
        {
            if (sender is RadioButton)
            {
                RadioButton rb = sender as RadioButton;
                // As in the first handler, the event from the button being unchecked is skipped.
                if (rb.Checked)
                {
                    // Chosen when the user sends all available topics.
                    Project.CheckoutMode = (int)Project.SendForReviewMode.AllAvailableTopics;
                }
            }
        }

        /// <summary>
        /// Event to capture setting the checkout mode
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event args</param>
        private void radioButtonCheckout3_CheckedChanged(object sender, EventArgs e)
        {
            if (sender is RadioButton)
            {
                RadioButton rb = sender as RadioButton;
                // As in the first handler, the event from the button being unchecked is skipped.
                if (rb.Checked)
                {
                    // Chosen when the user sends only topics already locked by them.
                    Project.CheckoutMode = (int)Project.SendForReviewMode.CheckedOutTopics;
                }
            }
        }
    }
}
