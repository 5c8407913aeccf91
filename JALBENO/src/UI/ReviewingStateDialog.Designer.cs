namespace JALBENO.UI
{
    partial class ReviewingStateDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dateTimePickerDueOn = new System.Windows.Forms.DateTimePicker();
            this.checkBoxDueOn = new System.Windows.Forms.CheckBox();
            this.labelReviewersNumber = new System.Windows.Forms.Label();
            this.labelReviewersList = new System.Windows.Forms.Label();
            this.labelReviewers = new System.Windows.Forms.Label();
            this.labelAuthorsList = new System.Windows.Forms.Label();
            this.labelAuthors = new System.Windows.Forms.Label();
            this.textBoxMessage = new System.Windows.Forms.TextBox();
            this.labelMessage = new System.Windows.Forms.Label();
            this.checkBoxOverwriteFiles = new System.Windows.Forms.CheckBox();
            this.buttonEndReview = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.labelProjectName = new System.Windows.Forms.Label();
            this.textBoxProjectName = new System.Windows.Forms.TextBox();
            this.labelType = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.linkLabelReviewer = new System.Windows.Forms.LinkLabel();
            this.labelTypeName = new System.Windows.Forms.Label();
            this.labelDocName = new System.Windows.Forms.Label();
            this.labelDoc = new System.Windows.Forms.Label();
            this.groupBoxProjectInfo = new System.Windows.Forms.GroupBox();
            this.labelProjectOriginValue = new System.Windows.Forms.Label();
            this.labelProjectOrigin = new System.Windows.Forms.Label();
            this.labelNumberOfReviewedTopicsValue = new System.Windows.Forms.Label();
            this.labelNumberOfReviewedTopics = new System.Windows.Forms.Label();
            this.labelNumberOfTopicsValue = new System.Windows.Forms.Label();
            this.labelNumberOfTopics = new System.Windows.Forms.Label();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.labelTimeZone = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBoxProjectInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelTimeZone);
            this.groupBox1.Controls.Add(this.dateTimePickerDueOn);
            this.groupBox1.Controls.Add(this.checkBoxDueOn);
            this.groupBox1.Controls.Add(this.labelReviewersNumber);
            this.groupBox1.Controls.Add(this.labelReviewersList);
            this.groupBox1.Controls.Add(this.labelReviewers);
            this.groupBox1.Controls.Add(this.labelAuthorsList);
            this.groupBox1.Controls.Add(this.labelAuthors);
            this.groupBox1.Controls.Add(this.textBoxMessage);
            this.groupBox1.Controls.Add(this.labelMessage);
            this.groupBox1.Location = new System.Drawing.Point(16, 203);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(413, 311);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Reviewing Cycle Details";
            // 
            // dateTimePickerDueOn
            // 
            this.dateTimePickerDueOn.CustomFormat = "dddd, MMM. dd, yyyy     hh:mm tt";
            this.dateTimePickerDueOn.Enabled = false;
            this.dateTimePickerDueOn.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerDueOn.Location = new System.Drawing.Point(83, 129);
            this.dateTimePickerDueOn.Name = "dateTimePickerDueOn";
            this.dateTimePickerDueOn.Size = new System.Drawing.Size(253, 20);
            this.dateTimePickerDueOn.TabIndex = 5;
            this.toolTip1.SetToolTip(this.dateTimePickerDueOn, "Set an optional deadline.");
            this.dateTimePickerDueOn.Value = new System.DateTime(2009, 10, 19, 0, 0, 0, 0);
            // 
            // checkBoxDueOn
            // 
            this.checkBoxDueOn.Enabled = false;
            this.checkBoxDueOn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxDueOn.Location = new System.Drawing.Point(9, 129);
            this.checkBoxDueOn.Name = "checkBoxDueOn";
            this.checkBoxDueOn.Size = new System.Drawing.Size(82, 23);
            this.checkBoxDueOn.TabIndex = 4;
            this.checkBoxDueOn.Text = "Due on:";
            this.toolTip1.SetToolTip(this.checkBoxDueOn, "Set an optional deadline.");
            this.checkBoxDueOn.UseVisualStyleBackColor = true;
            // 
            // labelReviewersNumber
            // 
            this.labelReviewersNumber.Location = new System.Drawing.Point(6, 209);
            this.labelReviewersNumber.Name = "labelReviewersNumber";
            this.labelReviewersNumber.Size = new System.Drawing.Size(57, 23);
            this.labelReviewersNumber.TabIndex = 9;
            this.labelReviewersNumber.Text = "3 + 1";
            this.labelReviewersNumber.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.labelReviewersNumber, "Required + Optional");
            // 
            // labelReviewersList
            // 
            this.labelReviewersList.AutoEllipsis = true;
            this.labelReviewersList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelReviewersList.Location = new System.Drawing.Point(83, 196);
            this.labelReviewersList.Name = "labelReviewersList";
            this.labelReviewersList.Size = new System.Drawing.Size(320, 101);
            this.labelReviewersList.TabIndex = 11;
            this.labelReviewersList.Text = "Required:\r\n\r\nOptional:\r\n";
            // 
            // labelReviewers
            // 
            this.labelReviewers.AutoSize = true;
            this.labelReviewers.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelReviewers.Location = new System.Drawing.Point(6, 196);
            this.labelReviewers.Name = "labelReviewers";
            this.labelReviewers.Size = new System.Drawing.Size(70, 13);
            this.labelReviewers.TabIndex = 11;
            this.labelReviewers.Text = "Reviewers:";
            // 
            // labelAuthorsList
            // 
            this.labelAuthorsList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelAuthorsList.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAuthorsList.Location = new System.Drawing.Point(83, 162);
            this.labelAuthorsList.Name = "labelAuthorsList";
            this.labelAuthorsList.Size = new System.Drawing.Size(320, 23);
            this.labelAuthorsList.TabIndex = 11;
            this.labelAuthorsList.Text = "author list";
            this.labelAuthorsList.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelAuthors
            // 
            this.labelAuthors.AutoSize = true;
            this.labelAuthors.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAuthors.Location = new System.Drawing.Point(6, 167);
            this.labelAuthors.Name = "labelAuthors";
            this.labelAuthors.Size = new System.Drawing.Size(54, 13);
            this.labelAuthors.TabIndex = 11;
            this.labelAuthors.Text = "Authors:";
            // 
            // textBoxMessage
            // 
            this.textBoxMessage.Location = new System.Drawing.Point(9, 42);
            this.textBoxMessage.Multiline = true;
            this.textBoxMessage.Name = "textBoxMessage";
            this.textBoxMessage.ReadOnly = true;
            this.textBoxMessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxMessage.Size = new System.Drawing.Size(394, 81);
            this.textBoxMessage.TabIndex = 3;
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
            // checkBoxOverwriteFiles
            // 
            this.checkBoxOverwriteFiles.AutoSize = true;
            this.checkBoxOverwriteFiles.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxOverwriteFiles.Location = new System.Drawing.Point(16, 523);
            this.checkBoxOverwriteFiles.Name = "checkBoxOverwriteFiles";
            this.checkBoxOverwriteFiles.Size = new System.Drawing.Size(304, 17);
            this.checkBoxOverwriteFiles.TabIndex = 8;
            this.checkBoxOverwriteFiles.Text = "Discard any changes since review cycle creation";
            this.toolTip1.SetToolTip(this.checkBoxOverwriteFiles, "Setting this option will overwrite any local changes\r\nmade after the creation of" +
                    " the reviewing cycle.");
            this.checkBoxOverwriteFiles.UseVisualStyleBackColor = true;
            // 
            // buttonEndReview
            // 
            this.buttonEndReview.Location = new System.Drawing.Point(243, 546);
            this.buttonEndReview.Name = "buttonEndReview";
            this.buttonEndReview.Size = new System.Drawing.Size(98, 23);
            this.buttonEndReview.TabIndex = 9;
            this.buttonEndReview.Text = "End Review";
            this.buttonEndReview.UseVisualStyleBackColor = true;
            this.buttonEndReview.Click += new System.EventHandler(this.buttonCreate_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(347, 546);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(82, 23);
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
            this.textBoxProjectName.Location = new System.Drawing.Point(147, 13);
            this.textBoxProjectName.Name = "textBoxProjectName";
            this.textBoxProjectName.ReadOnly = true;
            this.textBoxProjectName.Size = new System.Drawing.Size(256, 20);
            this.textBoxProjectName.TabIndex = 1;
            this.textBoxProjectName.TabStop = false;
            this.textBoxProjectName.Text = "Project Name";
            // 
            // labelType
            // 
            this.labelType.AutoSize = true;
            this.labelType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelType.Location = new System.Drawing.Point(6, 44);
            this.labelType.Name = "labelType";
            this.labelType.Size = new System.Drawing.Size(39, 13);
            this.labelType.TabIndex = 11;
            this.labelType.Text = "Type:";
            // 
            // linkLabelReviewer
            // 
            this.linkLabelReviewer.AutoSize = true;
            this.linkLabelReviewer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabelReviewer.Location = new System.Drawing.Point(96, 158);
            this.linkLabelReviewer.Name = "linkLabelReviewer";
            this.linkLabelReviewer.Size = new System.Drawing.Size(220, 13);
            this.linkLabelReviewer.TabIndex = 14;
            this.linkLabelReviewer.TabStop = true;
            this.linkLabelReviewer.Text = "XMetaL Reviewer Project Home Page";
            this.toolTip1.SetToolTip(this.linkLabelReviewer, "Click to browse to the Reviewer Project Home Page");
            this.linkLabelReviewer.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelReviewer_LinkClicked);
            // 
            // labelTypeName
            // 
            this.labelTypeName.AutoSize = true;
            this.labelTypeName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTypeName.Location = new System.Drawing.Point(144, 44);
            this.labelTypeName.Name = "labelTypeName";
            this.labelTypeName.Size = new System.Drawing.Size(53, 13);
            this.labelTypeName.TabIndex = 11;
            this.labelTypeName.Text = "Unknown";
            // 
            // labelDocName
            // 
            this.labelDocName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDocName.Location = new System.Drawing.Point(144, 100);
            this.labelDocName.Name = "labelDocName";
            this.labelDocName.Size = new System.Drawing.Size(259, 13);
            this.labelDocName.TabIndex = 13;
            this.labelDocName.Text = "Unknown";
            // 
            // labelDoc
            // 
            this.labelDoc.AutoSize = true;
            this.labelDoc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDoc.Location = new System.Drawing.Point(6, 100);
            this.labelDoc.Name = "labelDoc";
            this.labelDoc.Size = new System.Drawing.Size(97, 13);
            this.labelDoc.TabIndex = 12;
            this.labelDoc.Text = "Main document:";
            // 
            // groupBoxProjectInfo
            // 
            this.groupBoxProjectInfo.Controls.Add(this.labelProjectOriginValue);
            this.groupBoxProjectInfo.Controls.Add(this.labelProjectOrigin);
            this.groupBoxProjectInfo.Controls.Add(this.labelNumberOfReviewedTopicsValue);
            this.groupBoxProjectInfo.Controls.Add(this.labelNumberOfReviewedTopics);
            this.groupBoxProjectInfo.Controls.Add(this.labelNumberOfTopicsValue);
            this.groupBoxProjectInfo.Controls.Add(this.labelNumberOfTopics);
            this.groupBoxProjectInfo.Controls.Add(this.linkLabelReviewer);
            this.groupBoxProjectInfo.Controls.Add(this.labelDocName);
            this.groupBoxProjectInfo.Controls.Add(this.labelDoc);
            this.groupBoxProjectInfo.Controls.Add(this.labelTypeName);
            this.groupBoxProjectInfo.Controls.Add(this.labelProjectName);
            this.groupBoxProjectInfo.Controls.Add(this.textBoxProjectName);
            this.groupBoxProjectInfo.Controls.Add(this.labelType);
            this.groupBoxProjectInfo.Location = new System.Drawing.Point(16, 13);
            this.groupBoxProjectInfo.Name = "groupBoxProjectInfo";
            this.groupBoxProjectInfo.Size = new System.Drawing.Size(413, 184);
            this.groupBoxProjectInfo.TabIndex = 0;
            this.groupBoxProjectInfo.TabStop = false;
            this.groupBoxProjectInfo.Text = "Project Info";
            // 
            // labelProjectOriginValue
            // 
            this.labelProjectOriginValue.AutoSize = true;
            this.labelProjectOriginValue.Location = new System.Drawing.Point(144, 72);
            this.labelProjectOriginValue.Name = "labelProjectOriginValue";
            this.labelProjectOriginValue.Size = new System.Drawing.Size(53, 13);
            this.labelProjectOriginValue.TabIndex = 20;
            this.labelProjectOriginValue.Text = "Unknown";
            // 
            // labelProjectOrigin
            // 
            this.labelProjectOrigin.AutoSize = true;
            this.labelProjectOrigin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelProjectOrigin.Location = new System.Drawing.Point(6, 72);
            this.labelProjectOrigin.Name = "labelProjectOrigin";
            this.labelProjectOrigin.Size = new System.Drawing.Size(44, 13);
            this.labelProjectOrigin.TabIndex = 19;
            this.labelProjectOrigin.Text = "Origin:";
            // 
            // labelNumberOfReviewedTopicsValue
            // 
            this.labelNumberOfReviewedTopicsValue.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelNumberOfReviewedTopicsValue.Location = new System.Drawing.Point(144, 129);
            this.labelNumberOfReviewedTopicsValue.Name = "labelNumberOfReviewedTopicsValue";
            this.labelNumberOfReviewedTopicsValue.Size = new System.Drawing.Size(17, 13);
            this.labelNumberOfReviewedTopicsValue.TabIndex = 18;
            this.labelNumberOfReviewedTopicsValue.Text = "0";
            // 
            // labelNumberOfReviewedTopics
            // 
            this.labelNumberOfReviewedTopics.AutoSize = true;
            this.labelNumberOfReviewedTopics.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNumberOfReviewedTopics.Location = new System.Drawing.Point(6, 128);
            this.labelNumberOfReviewedTopics.Name = "labelNumberOfReviewedTopics";
            this.labelNumberOfReviewedTopics.Size = new System.Drawing.Size(132, 13);
            this.labelNumberOfReviewedTopics.TabIndex = 17;
            this.labelNumberOfReviewedTopics.Text = "Reviewed documents:";
            // 
            // labelNumberOfTopicsValue
            // 
            this.labelNumberOfTopicsValue.AutoSize = true;
            this.labelNumberOfTopicsValue.Location = new System.Drawing.Point(213, 129);
            this.labelNumberOfTopicsValue.Name = "labelNumberOfTopicsValue";
            this.labelNumberOfTopicsValue.Size = new System.Drawing.Size(13, 13);
            this.labelNumberOfTopicsValue.TabIndex = 16;
            this.labelNumberOfTopicsValue.Text = "0";
            // 
            // labelNumberOfTopics
            // 
            this.labelNumberOfTopics.AutoSize = true;
            this.labelNumberOfTopics.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNumberOfTopics.Location = new System.Drawing.Point(167, 129);
            this.labelNumberOfTopics.Name = "labelNumberOfTopics";
            this.labelNumberOfTopics.Size = new System.Drawing.Size(40, 13);
            this.labelNumberOfTopics.TabIndex = 15;
            this.labelNumberOfTopics.Text = "out of";
            // 
            // buttonHelp
            // 
            this.buttonHelp.Location = new System.Drawing.Point(16, 546);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(75, 23);
            this.buttonHelp.TabIndex = 13;
            this.buttonHelp.Text = "Help";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // labelTimeZone
            // 
            this.labelTimeZone.AutoSize = true;
            this.labelTimeZone.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelTimeZone.Location = new System.Drawing.Point(342, 129);
            this.labelTimeZone.Name = "labelTimeZone";
            this.labelTimeZone.Size = new System.Drawing.Size(61, 15);
            this.labelTimeZone.TabIndex = 14;
            this.labelTimeZone.Text = "Local Time";
            this.labelTimeZone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ReviewingStateDialog
            // 
            this.AcceptButton = this.buttonEndReview;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(442, 580);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.groupBoxProjectInfo);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.buttonEndReview);
            this.Controls.Add(this.checkBoxOverwriteFiles);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReviewingStateDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Reviewing State";
            this.Load += new System.EventHandler(this.ReviewingStateDialog_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBoxProjectInfo.ResumeLayout(false);
            this.groupBoxProjectInfo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox checkBoxOverwriteFiles;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.TextBox textBoxMessage;
        private System.Windows.Forms.Button buttonEndReview;
        private System.Windows.Forms.Label labelMessage;
        private System.Windows.Forms.Label labelProjectName;
        private System.Windows.Forms.TextBox textBoxProjectName;
        private System.Windows.Forms.Label labelAuthorsList;
        private System.Windows.Forms.Label labelAuthors;
        private System.Windows.Forms.Label labelReviewersList;
        private System.Windows.Forms.Label labelReviewers;
        private System.Windows.Forms.Label labelReviewersNumber;
        private System.Windows.Forms.Label labelType;
        private System.Windows.Forms.DateTimePicker dateTimePickerDueOn;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label labelTypeName;
        private System.Windows.Forms.GroupBox groupBoxProjectInfo;
        private System.Windows.Forms.Label labelDoc;
        private System.Windows.Forms.Label labelDocName;
        private System.Windows.Forms.CheckBox checkBoxDueOn;
        private System.Windows.Forms.LinkLabel linkLabelReviewer;
        private System.Windows.Forms.Label labelNumberOfReviewedTopicsValue;
        private System.Windows.Forms.Label labelNumberOfReviewedTopics;
        private System.Windows.Forms.Label labelNumberOfTopicsValue;
        private System.Windows.Forms.Label labelNumberOfTopics;
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.Label labelProjectOriginValue;
        private System.Windows.Forms.Label labelProjectOrigin;
        private System.Windows.Forms.Label labelTimeZone;
    }
}
