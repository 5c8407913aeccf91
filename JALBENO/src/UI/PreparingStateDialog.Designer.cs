using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace JALBENO.UI
{
    internal partial class PreparingStateDialog
    {
        private IContainer components;
        private GroupBox groupBox1;
        private CheckBox checkBoxReleaseForReview;
        private Button buttonCancel;
        private TextBox textBoxMessage;
        private Button buttonApply;
        private Label labelMessage;
        private Label labelProjectName;
        private TextBox textBoxProjectName;
        private Button buttonChangeAuthors;
        private Label labelAuthorsList;
        private Label labelAuthors;
        private Label labelReviewersList;
        private Label labelReviewers;
        private Button buttonChangeReviewers;
        private Label labelReviewersNumber;
        private Label labelType;
        private DateTimePicker dateTimePickerDueOn;
        private CheckBox checkBoxDueOn;
        private ToolTip toolTip1;
        private Label labelTypeName;
        private GroupBox groupBoxProjectInfo;
        private Label labelDoc;
        private Label labelDocName;
        private LinkLabel linkLabelReviewer;
        private Button buttonAddTopic;
        private Label labelNumberOfTopicsValue;
        private Label labelNumberOfTopics;
        private GroupBox groupBoxAbandon;
        private Button buttonAbandon;
        private Button buttonHelp;
        private Label labelProjectOriginValue;
        private Label labelProjectOrigin;
        private Label labelTimeZone;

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
            this.components = new Container();
            this.groupBox1 = new GroupBox();
            this.dateTimePickerDueOn = new DateTimePicker();
            this.checkBoxDueOn = new CheckBox();
            this.buttonChangeReviewers = new Button();
            this.labelReviewersNumber = new Label();
            this.labelReviewersList = new Label();
            this.labelReviewers = new Label();
            this.buttonChangeAuthors = new Button();
            this.labelAuthorsList = new Label();
            this.labelAuthors = new Label();
            this.textBoxMessage = new TextBox();
            this.labelMessage = new Label();
            this.buttonApply = new Button();
            this.checkBoxReleaseForReview = new CheckBox();
            this.buttonCancel = new Button();
            this.labelProjectName = new Label();
            this.textBoxProjectName = new TextBox();
            this.labelType = new Label();
            this.toolTip1 = new ToolTip(this.components);
            this.linkLabelReviewer = new LinkLabel();
            this.labelTypeName = new Label();
            this.labelDocName = new Label();
            this.labelDoc = new Label();
            this.labelNumberOfTopicsValue = new Label();
            this.groupBoxProjectInfo = new GroupBox();
            this.labelProjectOriginValue = new Label();
            this.labelProjectOrigin = new Label();
            this.buttonAddTopic = new Button();
            this.labelNumberOfTopics = new Label();
            this.groupBoxAbandon = new GroupBox();
            this.buttonAbandon = new Button();
            this.buttonHelp = new Button();
            this.labelTimeZone = new Label();
            this.groupBox1.SuspendLayout();
            this.groupBoxProjectInfo.SuspendLayout();
            this.groupBoxAbandon.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelTimeZone);
            this.groupBox1.Controls.Add(this.dateTimePickerDueOn);
            this.groupBox1.Controls.Add(this.checkBoxDueOn);
            this.groupBox1.Controls.Add(this.buttonChangeReviewers);
            this.groupBox1.Controls.Add(this.labelReviewersNumber);
            this.groupBox1.Controls.Add(this.labelReviewersList);
            this.groupBox1.Controls.Add(this.labelReviewers);
            this.groupBox1.Controls.Add(this.buttonChangeAuthors);
            this.groupBox1.Controls.Add(this.labelAuthorsList);
            this.groupBox1.Controls.Add(this.labelAuthors);
            this.groupBox1.Controls.Add(this.textBoxMessage);
            this.groupBox1.Controls.Add(this.labelMessage);
            this.groupBox1.Location = new Point(16, 248);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(423, 309);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Reviewing Cycle Details";
            // 
            // dateTimePickerDueOn
            // 
            this.dateTimePickerDueOn.CustomFormat = "dddd, MMM. dd, yyyy     hh:mm tt";
            this.dateTimePickerDueOn.Format = DateTimePickerFormat.Custom;
            this.dateTimePickerDueOn.Location = new Point(83, 129);
            this.dateTimePickerDueOn.Name = "dateTimePickerDueOn";
            this.dateTimePickerDueOn.Size = new Size(255, 20);
            this.dateTimePickerDueOn.TabIndex = 5;
            this.toolTip1.SetToolTip(this.dateTimePickerDueOn, "Set an optional deadline.");
            this.dateTimePickerDueOn.Value = new DateTime(2009, 11, 9, 0, 0, 0, 0);
            // 
            // checkBoxDueOn
            // 
            this.checkBoxDueOn.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxDueOn.Location = new Point(9, 129);
            this.checkBoxDueOn.Name = "checkBoxDueOn";
            this.checkBoxDueOn.Size = new Size(82, 23);
            this.checkBoxDueOn.TabIndex = 4;
            this.checkBoxDueOn.Text = "Due on:";
            this.toolTip1.SetToolTip(this.checkBoxDueOn, "Set an optional deadline.");
            this.checkBoxDueOn.UseVisualStyleBackColor = true;
            this.checkBoxDueOn.CheckedChanged += new EventHandler(this.checkBoxDueOn_CheckedChanged);
            // 
            // buttonChangeReviewers
            // 
            this.buttonChangeReviewers.Location = new Point(344, 196);
            this.buttonChangeReviewers.Name = "buttonChangeReviewers";
            this.buttonChangeReviewers.Size = new Size(69, 22);
            this.buttonChangeReviewers.TabIndex = 7;
            this.buttonChangeReviewers.Text = "Change";
            this.buttonChangeReviewers.UseVisualStyleBackColor = true;
            this.buttonChangeReviewers.Click += new EventHandler(this.buttonChangeReviewers_Click);
            // 
            // labelReviewersNumber
            // 
            this.labelReviewersNumber.Location = new Point(6, 209);
            this.labelReviewersNumber.Name = "labelReviewersNumber";
            this.labelReviewersNumber.Size = new Size(57, 23);
            this.labelReviewersNumber.TabIndex = 9;
            this.labelReviewersNumber.Text = "3 + 1";
            this.labelReviewersNumber.TextAlign = ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.labelReviewersNumber, "Required + Optional");
            // 
            // labelReviewersList
            // 
            this.labelReviewersList.AutoEllipsis = true;
            this.labelReviewersList.BorderStyle = BorderStyle.Fixed3D;
            this.labelReviewersList.Location = new Point(83, 196);
            this.labelReviewersList.Name = "labelReviewersList";
            this.labelReviewersList.Size = new Size(255, 101);
            this.labelReviewersList.TabIndex = 11;
            this.labelReviewersList.Text = "Required:\r\n\r\nOptional:\r\n";
            // 
            // labelReviewers
            // 
            this.labelReviewers.AutoSize = true;
            this.labelReviewers.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelReviewers.Location = new Point(6, 196);
            this.labelReviewers.Name = "labelReviewers";
            this.labelReviewers.Size = new Size(70, 13);
            this.labelReviewers.TabIndex = 11;
            this.labelReviewers.Text = "Reviewers:";
            // 
            // buttonChangeAuthors
            // 
            this.buttonChangeAuthors.Location = new Point(344, 162);
            this.buttonChangeAuthors.Name = "buttonChangeAuthors";
            this.buttonChangeAuthors.Size = new Size(69, 23);
            this.buttonChangeAuthors.TabIndex = 6;
            this.buttonChangeAuthors.Text = "Change";
            this.buttonChangeAuthors.UseVisualStyleBackColor = true;
            this.buttonChangeAuthors.Click += new EventHandler(this.buttonChangeAuthors_Click);
            // 
            // labelAuthorsList
            // 
            this.labelAuthorsList.BorderStyle = BorderStyle.Fixed3D;
            this.labelAuthorsList.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelAuthorsList.Location = new Point(83, 162);
            this.labelAuthorsList.Name = "labelAuthorsList";
            this.labelAuthorsList.Size = new Size(255, 23);
            this.labelAuthorsList.TabIndex = 11;
            this.labelAuthorsList.Text = "Administrator";
            this.labelAuthorsList.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // labelAuthors
            // 
            this.labelAuthors.AutoSize = true;
            this.labelAuthors.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelAuthors.Location = new Point(6, 167);
            this.labelAuthors.Name = "labelAuthors";
            this.labelAuthors.Size = new Size(54, 13);
            this.labelAuthors.TabIndex = 11;
            this.labelAuthors.Text = "Authors:";
            // 
            // textBoxMessage
            // 
            this.textBoxMessage.AcceptsReturn = true;
            this.textBoxMessage.Location = new Point(9, 42);
            this.textBoxMessage.Multiline = true;
            this.textBoxMessage.Name = "textBoxMessage";
            this.textBoxMessage.ScrollBars = ScrollBars.Vertical;
            this.textBoxMessage.Size = new Size(404, 81);
            this.textBoxMessage.TabIndex = 3;
            this.toolTip1.SetToolTip(this.textBoxMessage, "Provide any additional instructions for reviewers.");
            // 
            // labelMessage
            // 
            this.labelMessage.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelMessage.Location = new Point(6, 21);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new Size(155, 18);
            this.labelMessage.TabIndex = 11;
            this.labelMessage.Text = "Message to reviewers:";
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new Point(275, 588);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new Size(79, 23);
            this.buttonApply.TabIndex = 9;
            this.buttonApply.Text = "OK";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new EventHandler(this.buttonCreate_Click);
            // 
            // checkBoxReleaseForReview
            // 
            this.checkBoxReleaseForReview.AutoSize = true;
            this.checkBoxReleaseForReview.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxReleaseForReview.Location = new Point(16, 565);
            this.checkBoxReleaseForReview.Name = "checkBoxReleaseForReview";
            this.checkBoxReleaseForReview.Size = new Size(240, 17);
            this.checkBoxReleaseForReview.TabIndex = 8;
            this.checkBoxReleaseForReview.Text = "Release material for immediate review";
            this.toolTip1.SetToolTip(this.checkBoxReleaseForReview, "Check this option to start the review upon project creation.");
            this.checkBoxReleaseForReview.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(360, 588);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(79, 23);
            this.buttonCancel.TabIndex = 10;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            // 
            // labelProjectName
            // 
            this.labelProjectName.AutoSize = true;
            this.labelProjectName.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelProjectName.Location = new Point(6, 16);
            this.labelProjectName.Name = "labelProjectName";
            this.labelProjectName.Size = new Size(43, 13);
            this.labelProjectName.TabIndex = 11;
            this.labelProjectName.Text = "Name:";
            // 
            // textBoxProjectName
            // 
            this.textBoxProjectName.Location = new Point(157, 13);
            this.textBoxProjectName.Name = "textBoxProjectName";
            this.textBoxProjectName.ReadOnly = true;
            this.textBoxProjectName.Size = new Size(256, 20);
            this.textBoxProjectName.TabIndex = 1;
            this.textBoxProjectName.TabStop = false;
            // 
            // labelType
            // 
            this.labelType.AutoSize = true;
            this.labelType.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelType.Location = new Point(6, 41);
            this.labelType.Name = "labelType";
            this.labelType.Size = new Size(39, 13);
            this.labelType.TabIndex = 11;
            this.labelType.Text = "Type:";
            // 
            // linkLabelReviewer
            // 
            this.linkLabelReviewer.AutoSize = true;
            this.linkLabelReviewer.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.linkLabelReviewer.Location = new Point(101, 148);
            this.linkLabelReviewer.Name = "linkLabelReviewer";
            this.linkLabelReviewer.Size = new Size(220, 13);
            this.linkLabelReviewer.TabIndex = 15;
            this.linkLabelReviewer.TabStop = true;
            this.linkLabelReviewer.Text = "XMetaL Reviewer Project Home Page";
            this.toolTip1.SetToolTip(this.linkLabelReviewer, "Click to browse to the Reviewer Project Home Page");
            this.linkLabelReviewer.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabelReviewer_LinkClicked);
            // 
            // labelTypeName
            // 
            this.labelTypeName.AutoSize = true;
            this.labelTypeName.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelTypeName.Location = new Point(154, 41);
            this.labelTypeName.Name = "labelTypeName";
            this.labelTypeName.Size = new Size(53, 13);
            this.labelTypeName.TabIndex = 11;
            this.labelTypeName.Text = "Unknown";
            // 
            // labelDocName
            // 
            this.labelDocName.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelDocName.Location = new Point(154, 92);
            this.labelDocName.Name = "labelDocName";
            this.labelDocName.Size = new Size(259, 13);
            this.labelDocName.TabIndex = 13;
            this.labelDocName.Text = "Unknown";
            // 
            // labelDoc
            // 
            this.labelDoc.AutoSize = true;
            this.labelDoc.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelDoc.Location = new Point(6, 92);
            this.labelDoc.Name = "labelDoc";
            this.labelDoc.Size = new Size(97, 13);
            this.labelDoc.TabIndex = 12;
            this.labelDoc.Text = "Main document:";
            // 
            // labelNumberOfTopicsValue
            // 
            this.labelNumberOfTopicsValue.AutoSize = true;
            this.labelNumberOfTopicsValue.Location = new Point(154, 117);
            this.labelNumberOfTopicsValue.Name = "labelNumberOfTopicsValue";
            this.labelNumberOfTopicsValue.Size = new Size(13, 13);
            this.labelNumberOfTopicsValue.TabIndex = 18;
            this.labelNumberOfTopicsValue.Text = "0";
            // 
            // groupBoxProjectInfo
            // 
            this.groupBoxProjectInfo.Controls.Add(this.labelProjectOriginValue);
            this.groupBoxProjectInfo.Controls.Add(this.labelProjectOrigin);
            this.groupBoxProjectInfo.Controls.Add(this.buttonAddTopic);
            this.groupBoxProjectInfo.Controls.Add(this.labelNumberOfTopicsValue);
            this.groupBoxProjectInfo.Controls.Add(this.labelNumberOfTopics);
            this.groupBoxProjectInfo.Controls.Add(this.linkLabelReviewer);
            this.groupBoxProjectInfo.Controls.Add(this.labelDocName);
            this.groupBoxProjectInfo.Controls.Add(this.labelDoc);
            this.groupBoxProjectInfo.Controls.Add(this.labelTypeName);
            this.groupBoxProjectInfo.Controls.Add(this.labelProjectName);
            this.groupBoxProjectInfo.Controls.Add(this.textBoxProjectName);
            this.groupBoxProjectInfo.Controls.Add(this.labelType);
            this.groupBoxProjectInfo.Location = new Point(16, 13);
            this.groupBoxProjectInfo.Name = "groupBoxProjectInfo";
            this.groupBoxProjectInfo.Size = new Size(423, 173);
            this.groupBoxProjectInfo.TabIndex = 0;
            this.groupBoxProjectInfo.TabStop = false;
            this.groupBoxProjectInfo.Text = "Project Info";
            // 
            // labelProjectOriginValue
            // 
            this.labelProjectOriginValue.AutoSize = true;
            this.labelProjectOriginValue.Location = new Point(154, 66);
            this.labelProjectOriginValue.Name = "labelProjectOriginValue";
            this.labelProjectOriginValue.Size = new Size(53, 13);
            this.labelProjectOriginValue.TabIndex = 21;
            this.labelProjectOriginValue.Text = "Unknown";
            // 
            // labelProjectOrigin
            // 
            this.labelProjectOrigin.AutoSize = true;
            this.labelProjectOrigin.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelProjectOrigin.Location = new Point(6, 66);
            this.labelProjectOrigin.Name = "labelProjectOrigin";
            this.labelProjectOrigin.Size = new Size(44, 13);
            this.labelProjectOrigin.TabIndex = 20;
            this.labelProjectOrigin.Text = "Origin:";
            // 
            // buttonAddTopic
            // 
            this.buttonAddTopic.Location = new Point(274, 112);
            this.buttonAddTopic.Name = "buttonAddTopic";
            this.buttonAddTopic.Size = new Size(139, 23);
            this.buttonAddTopic.TabIndex = 19;
            this.buttonAddTopic.Text = "Update Publication";
            this.buttonAddTopic.UseVisualStyleBackColor = true;
            this.buttonAddTopic.Click += new EventHandler(this.buttonAddTopic_Click);
            // 
            // labelNumberOfTopics
            // 
            this.labelNumberOfTopics.AutoSize = true;
            this.labelNumberOfTopics.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelNumberOfTopics.Location = new Point(6, 117);
            this.labelNumberOfTopics.Name = "labelNumberOfTopics";
            this.labelNumberOfTopics.Size = new Size(142, 13);
            this.labelNumberOfTopics.TabIndex = 17;
            this.labelNumberOfTopics.Text = "Reviewable documents:";
            // 
            // groupBoxAbandon
            // 
            this.groupBoxAbandon.Controls.Add(this.buttonAbandon);
            this.groupBoxAbandon.Location = new Point(16, 193);
            this.groupBoxAbandon.Name = "groupBoxAbandon";
            this.groupBoxAbandon.Size = new Size(423, 49);
            this.groupBoxAbandon.TabIndex = 11;
            this.groupBoxAbandon.TabStop = false;
            this.groupBoxAbandon.Text = "Return to Authoring State";
            // 
            // buttonAbandon
            // 
            this.buttonAbandon.Location = new Point(274, 19);
            this.buttonAbandon.Name = "buttonAbandon";
            this.buttonAbandon.Size = new Size(139, 23);
            this.buttonAbandon.TabIndex = 0;
            this.buttonAbandon.Text = "Back to Authoring";
            this.buttonAbandon.UseVisualStyleBackColor = true;
            this.buttonAbandon.Click += new EventHandler(this.buttonAbandon_Click);
            // 
            // buttonHelp
            // 
            this.buttonHelp.Location = new Point(16, 588);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new Size(79, 23);
            this.buttonHelp.TabIndex = 12;
            this.buttonHelp.Text = "Help";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new EventHandler(this.buttonHelp_Click);
            // 
            // labelTimeZone
            // 
            this.labelTimeZone.AutoSize = true;
            this.labelTimeZone.BorderStyle = BorderStyle.Fixed3D;
            this.labelTimeZone.Location = new Point(344, 129);
            this.labelTimeZone.Name = "labelTimeZone";
            this.labelTimeZone.Size = new Size(61, 15);
            this.labelTimeZone.TabIndex = 13;
            this.labelTimeZone.Text = "Local Time";
            this.labelTimeZone.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // PreparingStateDialog
            // 
            this.AcceptButton = this.buttonApply;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(457, 624);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.groupBoxAbandon);
            this.Controls.Add(this.groupBoxProjectInfo);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.checkBoxReleaseForReview);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PreparingStateDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Prepare Review State";
            this.Load += new EventHandler(this.PreparingStateDialog_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBoxProjectInfo.ResumeLayout(false);
            this.groupBoxProjectInfo.PerformLayout();
            this.groupBoxAbandon.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
