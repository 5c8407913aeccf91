using JALBENO.Operations;
using JALBENO.Connector;
using System.Windows.Forms;
using JALBENO.Common;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace JALBENO.UI
{
    public partial class NewProject
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox checkBoxReleaseForReview;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.TextBox textBoxMessage;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Label labelMessage;
        private System.Windows.Forms.Label labelProjectName;
        private System.Windows.Forms.TextBox textBoxProjectName;
        private System.Windows.Forms.Button buttonChangeAuthors;
        private System.Windows.Forms.Label labelAuthorsList;
        private System.Windows.Forms.Label labelAuthors;
        private System.Windows.Forms.Label labelReviewersList;
        private System.Windows.Forms.Label labelReviewers;
        private System.Windows.Forms.Button buttonChangeReviewers;
        private System.Windows.Forms.Label labelReviewersNumber;
        private System.Windows.Forms.Label labelType;
        private System.Windows.Forms.DateTimePicker dateTimePickerDueOn;
        private System.Windows.Forms.CheckBox checkBoxDueOn;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label labelTypeName;
        private System.Windows.Forms.GroupBox groupBoxProjectInfo;
        private System.Windows.Forms.Label labelDoc;
        private System.Windows.Forms.Label labelDocName;
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.Label labelProjectOrigin;
        private System.Windows.Forms.Label labelProjectOriginValue;
        private System.Windows.Forms.Label labelCheckoutMode;
        private System.Windows.Forms.RadioButton radioButtonCheckout3;
        private System.Windows.Forms.RadioButton radioButtonCheckout2;
        private System.Windows.Forms.RadioButton radioButtonCheckout1;
        private System.Windows.Forms.Label labelTimeZone;

        #region Properties

        public Project Project { get; set; }

        private Controller Controller { get; set; }

        #endregion

        #region Constructors

        internal NewProject( Controller controller, Project prj )
        {
            InitializeComponent();

            Controller = controller;
            Project = prj;

            textBoxMessage.DataBindings.Add( "Text", Project, "Instructions" );
            textBoxProjectName.DataBindings.Add( "Text", Project, "Name" );
            dateTimePickerDueOn.DataBindings.Add( "Value", Project, "DueDate" );
            checkBoxDueOn.DataBindings.Add( "Checked", Project, "DueDateEnabled" );
            dateTimePickerDueOn.Enabled = prj.DueDateEnabled;

            labelProjectOriginValue.Text = ( ( prj.FromCMS ) ? "CMS" : "Local disk" ) + ( string.IsNullOrEmpty( prj.AdapterName ) ? string.Empty : ( ": " + prj.AdapterName ) );

            string timeZone = App.Settings.Project.CustomTimeZone.value;
            if( !string.IsNullOrEmpty( timeZone ) )
            {
                TimeZoneHelper tzHelper = new TimeZoneHelper();
                TimeZoneRecord rec = tzHelper.getTimeZoneRecordByName(timeZone);
                labelTimeZone.Text = string.IsNullOrEmpty(rec.Code) ? "Server Time" : rec.Code;
                toolTip1.SetToolTip(labelTimeZone, rec.ToString());
            }


            if( prj.FromCMS && Controller.isIndexDocument( prj.ReviewingType ) )
            {
                switch( Project.CheckoutMode )
                {
                    case ( int )Project.SendForReviewMode.CompletePublication:
                        radioButtonCheckout1.Checked = true;
                        break;
                    case ( int )Project.SendForReviewMode.AllAvailableTopics:
                        radioButtonCheckout2.Checked = true;
                        break;
                    case ( int )Project.SendForReviewMode.CheckedOutTopics:
                    default:
                        radioButtonCheckout3.Checked = true;
                        break;
                }
            }
            else
            {
                // always default to complete publication mode regardless of settings
                prj.CheckoutMode = ( int )Project.SendForReviewMode.CompletePublication;

                if( prj.FromCMS )
                {
                    radioButtonCheckout1.Checked = true;
                }
                else
                {
                    radioButtonCheckout1.Enabled = false;
                }

                radioButtonCheckout2.Enabled = false;
                radioButtonCheckout3.Enabled = false;
            }

            JALBENO.Connector.Document doc = Project.Documents[ 0 ];
            labelTypeName.Text = doc.ReviewingType.Replace( '.', ' ' );
            labelDocName.Text = ( doc.Title != null ) ? doc.Title : doc.Name;
            toolTip1.SetToolTip( labelDocName, doc.FullLocalName );

            updateAuthorsInfo();
            updateReviewersInfo();

            textBoxProjectName.SelectAll();
            textBoxProjectName.Focus();
        }

        private void updateAuthorsInfo()
        {
            List<JALBENO.Connector.Assignment> assignments = Project.Assignments.FindAll( o => o.Role == JALBENO.Connector.Assignment.AssignmentRole.Administrator );

            string authorsString = Controller.convertAssignmentsToString( assignments, ", " );
            labelAuthorsList.Text = ( authorsString.Length > 35 ) ? authorsString.Substring( 0, 35 ) + "..." : authorsString;
            toolTip1.SetToolTip( labelAuthorsList, authorsString );
        }

        private void updateReviewersInfo()
        {
            List<JALBENO.Connector.Assignment> reviewers = Project.Assignments.FindAll( o => o.Role == JALBENO.Connector.Assignment.AssignmentRole.Reviewer && o.Type == JALBENO.Connector.Assignment.AssignmentType.Required );
            string reqReviewersString = Controller.convertAssignmentsToString( reviewers, ", " );
            string reqReviewersStringShort = ( reqReviewersString.Length > 70 )
                ? reqReviewersString.Substring( 0, 70 ) + "..."
                : reqReviewersString;

            List<JALBENO.Connector.Assignment> optReviewers = Project.Assignments.FindAll( o => o.Role == JALBENO.Connector.Assignment.AssignmentRole.Reviewer && o.Type == JALBENO.Connector.Assignment.AssignmentType.Optional );
            string optReviewersString = Controller.convertAssignmentsToString( optReviewers, ", " );
            string optReviewersStringShort = ( optReviewersString.Length > 70 )
                ? optReviewersString.Substring( 0, 70 ) + "..."
                : optReviewersString;

            labelReviewersList.Text = "Required:\n" + ( string.IsNullOrEmpty( reqReviewersStringShort ) ? "<none>" : reqReviewersStringShort )
                + "\n\nOptional:\n" + ( string.IsNullOrEmpty( optReviewersStringShort ) ? "<none>" : optReviewersStringShort );

            string reviewersString = "Required:\n" + ( string.IsNullOrEmpty( reqReviewersString ) ? "<none>" : reqReviewersString )
                + "\n\nOptional:\n" + ( string.IsNullOrEmpty( optReviewersString ) ? "<none>" : optReviewersString );

            toolTip1.SetToolTip( labelReviewersList, reviewersString );

            labelReviewersNumber.Text = reviewers.Count.ToString() + " + " + optReviewers.Count.ToString();
        }

        #endregion

        #region GUI events

        private void buttonChangeAuthors_Click( object sender, EventArgs e )
        {
            if( Controller.changeAuthoringAssignments( Project, this ) )
            {
                updateAuthorsInfo();
            }
        }

        private void buttonChangeReviewers_Click( object sender, EventArgs e )
        {
            if( Controller.changeReviewingAssignments( Project, this ) )
            {
                updateReviewersInfo();
            }
        }

        private void buttonCancel_Click( object sender, EventArgs e )
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void buttonCreate_Click( object sender, EventArgs e )
        {
            if( string.IsNullOrEmpty( Project.Name ) )
            {
                MessageBox.Show( this, "Project name is required", "Required Field", MessageBoxButtons.OK );
            }
            else
            {
                //If it is CMS then project is created without dialog box
                if( !Project.FromCMS )
                {
                    DialogResult dlgres = MessageBox.Show( this, "Creating the project may take several minutes.\nThe operation will save all currently open documents without prompting. \n\nDo you want to continue?", "Create Reviewer Project", MessageBoxButtons.YesNo );
                    if( dlgres == DialogResult.No )
                    {
                        return;
                    }
                }

                Refresh();
                Cursor = Cursors.WaitCursor;
                if( Controller.createProject( Project, checkBoxReleaseForReview.Checked, this ) )
                {
                    DialogResult = DialogResult.OK;
                    Cursor = Cursors.Default;
                    Close();
                }
                Cursor = Cursors.Default;
            }
        }

        private void checkBoxDueOn_CheckedChanged( object sender, EventArgs e )
        {
            dateTimePickerDueOn.Enabled = checkBoxDueOn.Checked;
            if( dateTimePickerDueOn.Enabled )
            {
                Project.DueDate = DateTime.Now;
            }
        }

        private void NewProject_Load( object sender, EventArgs e )
        {
            textBoxProjectName.Focus();
        }

        private void buttonHelp_Click( object sender, EventArgs e )
        {
            Controller.showHelp( JALBENO.Connector.Help.Topic.NewProject );
        }

        private void radioButtonCheckout1_CheckedChanged( object sender, EventArgs e )
        {
            RadioButton radio = sender as RadioButton;
            if( radio != null )
            {
                if( radio.Checked )
                {
                    Project.CheckoutMode = ( int )Project.SendForReviewMode.CompletePublication;
                }
            }
        }

        private void radioButtonCheckout2_CheckedChanged( object sender, EventArgs e )
        {
            RadioButton radio = sender as RadioButton;
            if( radio != null )
            {
                if( radio.Checked )
                {
                    Project.CheckoutMode = ( int )Project.SendForReviewMode.AllAvailableTopics;
                }
            }
        }

        private void radioButtonCheckout3_CheckedChanged( object sender, EventArgs e )
        {
            RadioButton radio = sender as RadioButton;
            if( radio != null )
            {
                if( radio.Checked )
                {
                    Project.CheckoutMode = ( int )Project.SendForReviewMode.CheckedOutTopics;
                }
            }
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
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
            this.labelTimeZone = new System.Windows.Forms.Label();
            this.dateTimePickerDueOn = new System.Windows.Forms.DateTimePicker();
            this.checkBoxDueOn = new System.Windows.Forms.CheckBox();
            this.buttonChangeReviewers = new System.Windows.Forms.Button();
            this.labelReviewersNumber = new System.Windows.Forms.Label();
            this.labelReviewersList = new System.Windows.Forms.Label();
            this.labelReviewers = new System.Windows.Forms.Label();
            this.buttonChangeAuthors = new System.Windows.Forms.Button();
            this.labelAuthorsList = new System.Windows.Forms.Label();
            this.labelAuthors = new System.Windows.Forms.Label();
            this.textBoxMessage = new System.Windows.Forms.TextBox();
            this.labelMessage = new System.Windows.Forms.Label();
            this.checkBoxReleaseForReview = new System.Windows.Forms.CheckBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.labelProjectName = new System.Windows.Forms.Label();
            this.textBoxProjectName = new System.Windows.Forms.TextBox();
            this.labelType = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip( this.components );
            this.radioButtonCheckout1 = new System.Windows.Forms.RadioButton();
            this.radioButtonCheckout2 = new System.Windows.Forms.RadioButton();
            this.radioButtonCheckout3 = new System.Windows.Forms.RadioButton();
            this.labelTypeName = new System.Windows.Forms.Label();
            this.labelDocName = new System.Windows.Forms.Label();
            this.labelDoc = new System.Windows.Forms.Label();
            this.groupBoxProjectInfo = new System.Windows.Forms.GroupBox();
            this.labelCheckoutMode = new System.Windows.Forms.Label();
            this.labelProjectOriginValue = new System.Windows.Forms.Label();
            this.labelProjectOrigin = new System.Windows.Forms.Label();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBoxProjectInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add( this.labelTimeZone );
            this.groupBox1.Controls.Add( this.dateTimePickerDueOn );
            this.groupBox1.Controls.Add( this.checkBoxDueOn );
            this.groupBox1.Controls.Add( this.buttonChangeReviewers );
            this.groupBox1.Controls.Add( this.labelReviewersNumber );
            this.groupBox1.Controls.Add( this.labelReviewersList );
            this.groupBox1.Controls.Add( this.labelReviewers );
            this.groupBox1.Controls.Add( this.buttonChangeAuthors );
            this.groupBox1.Controls.Add( this.labelAuthorsList );
            this.groupBox1.Controls.Add( this.labelAuthors );
            this.groupBox1.Controls.Add( this.textBoxMessage );
            this.groupBox1.Controls.Add( this.labelMessage );
            this.groupBox1.Location = new System.Drawing.Point( 16, 201 );
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size( 407, 311 );
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Reviewing Cycle Details";
            // 
            // labelTimeZone
            // 
            this.labelTimeZone.AutoSize = true;
            this.labelTimeZone.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelTimeZone.Location = new System.Drawing.Point(335, 129);
            this.labelTimeZone.Name = "labelTimeZone";
            this.labelTimeZone.Size = new System.Drawing.Size( 66, 15 );
            this.labelTimeZone.TabIndex = 12;
            this.labelTimeZone.Text = "Server Time";
            this.labelTimeZone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dateTimePickerDueOn
            // 
            this.dateTimePickerDueOn.CustomFormat = "dddd, MMM. dd, yyyy     hh:mm tt";
            this.dateTimePickerDueOn.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerDueOn.Location = new System.Drawing.Point( 83, 129 );
            this.dateTimePickerDueOn.Name = "dateTimePickerDueOn";
            this.dateTimePickerDueOn.Size = new System.Drawing.Size( 246, 20 );
            this.dateTimePickerDueOn.TabIndex = 5;
            this.toolTip1.SetToolTip( this.dateTimePickerDueOn, "Set an optional deadline." );
            this.dateTimePickerDueOn.Value = new System.DateTime( 2009, 10, 19, 0, 0, 0, 0 );
            // 
            // checkBoxDueOn
            // 
            this.checkBoxDueOn.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
            this.checkBoxDueOn.Location = new System.Drawing.Point( 9, 129 );
            this.checkBoxDueOn.Name = "checkBoxDueOn";
            this.checkBoxDueOn.Size = new System.Drawing.Size( 82, 23 );
            this.checkBoxDueOn.TabIndex = 4;
            this.checkBoxDueOn.Text = "Due on:";
            this.toolTip1.SetToolTip( this.checkBoxDueOn, "Set an optional deadline." );
            this.checkBoxDueOn.UseVisualStyleBackColor = true;
            this.checkBoxDueOn.CheckedChanged += new System.EventHandler( this.checkBoxDueOn_CheckedChanged );
            // 
            // buttonChangeReviewers
            // 
            this.buttonChangeReviewers.Location = new System.Drawing.Point( 332, 196 );
            this.buttonChangeReviewers.Name = "buttonChangeReviewers";
            this.buttonChangeReviewers.Size = new System.Drawing.Size( 69, 22 );
            this.buttonChangeReviewers.TabIndex = 7;
            this.buttonChangeReviewers.Text = "Change";
            this.buttonChangeReviewers.UseVisualStyleBackColor = true;
            this.buttonChangeReviewers.Click += new System.EventHandler( this.buttonChangeReviewers_Click );
            // 
            // labelReviewersNumber
            // 
            this.labelReviewersNumber.Location = new System.Drawing.Point( 6, 209 );
            this.labelReviewersNumber.Name = "labelReviewersNumber";
            this.labelReviewersNumber.Size = new System.Drawing.Size( 57, 23 );
            this.labelReviewersNumber.TabIndex = 9;
            this.labelReviewersNumber.Text = "0 + 0";
            this.labelReviewersNumber.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip( this.labelReviewersNumber, "Required + Optional" );
            // 
            // labelReviewersList
            // 
            this.labelReviewersList.AutoEllipsis = true;
            this.labelReviewersList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelReviewersList.Location = new System.Drawing.Point( 83, 196 );
            this.labelReviewersList.Name = "labelReviewersList";
            this.labelReviewersList.Size = new System.Drawing.Size( 243, 101 );
            this.labelReviewersList.TabIndex = 11;
            this.labelReviewersList.Text = "Required:\r\n\r\nOptional:\r\n";
            // 
            // labelReviewers
            // 
            this.labelReviewers.AutoSize = true;
            this.labelReviewers.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
            this.labelReviewers.Location = new System.Drawing.Point( 6, 196 );
            this.labelReviewers.Name = "labelReviewers";
            this.labelReviewers.Size = new System.Drawing.Size( 70, 13 );
            this.labelReviewers.TabIndex = 11;
            this.labelReviewers.Text = "Reviewers:";
            // 
            // buttonChangeAuthors
            // 
            this.buttonChangeAuthors.Location = new System.Drawing.Point( 332, 162 );
            this.buttonChangeAuthors.Name = "buttonChangeAuthors";
            this.buttonChangeAuthors.Size = new System.Drawing.Size( 69, 23 );
            this.buttonChangeAuthors.TabIndex = 6;
            this.buttonChangeAuthors.Text = "Change";
            this.buttonChangeAuthors.UseVisualStyleBackColor = true;
            this.buttonChangeAuthors.Click += new System.EventHandler( this.buttonChangeAuthors_Click );
            // 
            // labelAuthorsList
            // 
            this.labelAuthorsList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelAuthorsList.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
            this.labelAuthorsList.Location = new System.Drawing.Point( 83, 162 );
            this.labelAuthorsList.Name = "labelAuthorsList";
            this.labelAuthorsList.Size = new System.Drawing.Size( 243, 23 );
            this.labelAuthorsList.TabIndex = 11;
            this.labelAuthorsList.Text = "Administrator";
            this.labelAuthorsList.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip1.SetToolTip( this.labelAuthorsList, "The authors of the reviewing project. The authors have administrative rights for t" +
                    "his project." );
            // 
            // labelAuthors
            // 
            this.labelAuthors.AutoSize = true;
            this.labelAuthors.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
            this.labelAuthors.Location = new System.Drawing.Point( 6, 167 );
            this.labelAuthors.Name = "labelAuthors";
            this.labelAuthors.Size = new System.Drawing.Size( 54, 13 );
            this.labelAuthors.TabIndex = 11;
            this.labelAuthors.Text = "Authors:";
            // 
            // textBoxMessage
            // 
            this.textBoxMessage.AcceptsReturn = true;
            this.textBoxMessage.Location = new System.Drawing.Point( 9, 42 );
            this.textBoxMessage.Multiline = true;
            this.textBoxMessage.Name = "textBoxMessage";
            this.textBoxMessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxMessage.Size = new System.Drawing.Size( 392, 81 );
            this.textBoxMessage.TabIndex = 3;
            this.toolTip1.SetToolTip( this.textBoxMessage, "Provide any additional instructions for reviewers." );
            // 
            // labelMessage
            // 
            this.labelMessage.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
            this.labelMessage.Location = new System.Drawing.Point( 6, 21 );
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size( 155, 18 );
            this.labelMessage.TabIndex = 11;
            this.labelMessage.Text = "Message to reviewers:";
            // 
            // checkBoxReleaseForReview
            // 
            this.checkBoxReleaseForReview.AutoSize = true;
            this.checkBoxReleaseForReview.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
            this.checkBoxReleaseForReview.Location = new System.Drawing.Point( 16, 521 );
            this.checkBoxReleaseForReview.Name = "checkBoxReleaseForReview";
            this.checkBoxReleaseForReview.Size = new System.Drawing.Size( 240, 17 );
            this.checkBoxReleaseForReview.TabIndex = 8;
            this.checkBoxReleaseForReview.Text = "Release material for immediate review";
            this.toolTip1.SetToolTip( this.checkBoxReleaseForReview, "Check this option to start the review \r\nupon project creation." );
            this.checkBoxReleaseForReview.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point( 267, 544 );
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size( 75, 23 );
            this.buttonOK.TabIndex = 9;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler( this.buttonCreate_Click );
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point( 348, 544 );
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size( 75, 23 );
            this.buttonCancel.TabIndex = 10;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler( this.buttonCancel_Click );
            // 
            // labelProjectName
            // 
            this.labelProjectName.AutoSize = true;
            this.labelProjectName.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
            this.labelProjectName.Location = new System.Drawing.Point( 6, 16 );
            this.labelProjectName.Name = "labelProjectName";
            this.labelProjectName.Size = new System.Drawing.Size( 43, 13 );
            this.labelProjectName.TabIndex = 11;
            this.labelProjectName.Text = "Name:";
            // 
            // textBoxProjectName
            // 
            this.textBoxProjectName.Location = new System.Drawing.Point( 125, 13 );
            this.textBoxProjectName.Name = "textBoxProjectName";
            this.textBoxProjectName.Size = new System.Drawing.Size( 276, 20 );
            this.textBoxProjectName.TabIndex = 1;
            this.textBoxProjectName.Text = "Project Name";
            this.toolTip1.SetToolTip( this.textBoxProjectName, "Enter the project name.\r\nThis field is mandatory." );
            // 
            // labelType
            // 
            this.labelType.AutoSize = true;
            this.labelType.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
            this.labelType.Location = new System.Drawing.Point( 6, 40 );
            this.labelType.Name = "labelType";
            this.labelType.Size = new System.Drawing.Size( 39, 13 );
            this.labelType.TabIndex = 11;
            this.labelType.Text = "Type:";
            // 
            // radioButtonCheckout1
            // 
            this.radioButtonCheckout1.AutoSize = true;
            this.radioButtonCheckout1.Location = new System.Drawing.Point( 125, 110 );
            this.radioButtonCheckout1.Name = "radioButtonCheckout1";
            this.radioButtonCheckout1.Size = new System.Drawing.Size( 123, 17 );
            this.radioButtonCheckout1.TabIndex = 18;
            this.radioButtonCheckout1.TabStop = true;
            this.radioButtonCheckout1.Text = "Complete publication";
            this.toolTip1.SetToolTip( this.radioButtonCheckout1, "Obtain a lock for all the documents  that are going to be sent for review. If a do" +
                    "cument cannot be locked, rollback." );
            this.radioButtonCheckout1.UseVisualStyleBackColor = true;
            this.radioButtonCheckout1.CheckedChanged += new System.EventHandler( this.radioButtonCheckout1_CheckedChanged );
            // 
            // radioButtonCheckout2
            // 
            this.radioButtonCheckout2.AutoSize = true;
            this.radioButtonCheckout2.Location = new System.Drawing.Point( 125, 133 );
            this.radioButtonCheckout2.Name = "radioButtonCheckout2";
            this.radioButtonCheckout2.Size = new System.Drawing.Size( 112, 17 );
            this.radioButtonCheckout2.TabIndex = 19;
            this.radioButtonCheckout2.TabStop = true;
            this.radioButtonCheckout2.Text = "All available topics";
            this.toolTip1.SetToolTip( this.radioButtonCheckout2, "Send for review all the documents that can be locked by me. In case a document ca" +
                    "nnot be locked, skip it." );
            this.radioButtonCheckout2.UseVisualStyleBackColor = true;
            this.radioButtonCheckout2.CheckedChanged += new System.EventHandler( this.radioButtonCheckout2_CheckedChanged );
            // 
            // radioButtonCheckout3
            // 
            this.radioButtonCheckout3.AutoSize = true;
            this.radioButtonCheckout3.Location = new System.Drawing.Point( 125, 156 );
            this.radioButtonCheckout3.Name = "radioButtonCheckout3";
            this.radioButtonCheckout3.Size = new System.Drawing.Size( 160, 17 );
            this.radioButtonCheckout3.TabIndex = 20;
            this.radioButtonCheckout3.TabStop = true;
            this.radioButtonCheckout3.Text = "Topics already locked by me";
            this.toolTip1.SetToolTip( this.radioButtonCheckout3, "Send for review all the documents already locked by me. If a document is not locke" +
                    "d by me, skip it." );
            this.radioButtonCheckout3.UseVisualStyleBackColor = true;
            this.radioButtonCheckout3.CheckedChanged += new System.EventHandler( this.radioButtonCheckout3_CheckedChanged );
            // 
            // labelTypeName
            // 
            this.labelTypeName.AutoSize = true;
            this.labelTypeName.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
            this.labelTypeName.Location = new System.Drawing.Point( 122, 40 );
            this.labelTypeName.Name = "labelTypeName";
            this.labelTypeName.Size = new System.Drawing.Size( 53, 13 );
            this.labelTypeName.TabIndex = 11;
            this.labelTypeName.Text = "Unknown";
            // 
            // labelDocName
            // 
            this.labelDocName.AutoSize = true;
            this.labelDocName.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
            this.labelDocName.Location = new System.Drawing.Point( 122, 64 );
            this.labelDocName.Name = "labelDocName";
            this.labelDocName.Size = new System.Drawing.Size( 53, 13 );
            this.labelDocName.TabIndex = 13;
            this.labelDocName.Text = "Unknown";
            // 
            // labelDoc
            // 
            this.labelDoc.AutoSize = true;
            this.labelDoc.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
            this.labelDoc.Location = new System.Drawing.Point( 6, 64 );
            this.labelDoc.Name = "labelDoc";
            this.labelDoc.Size = new System.Drawing.Size( 97, 13 );
            this.labelDoc.TabIndex = 12;
            this.labelDoc.Text = "Main document:";
            // 
            // groupBoxProjectInfo
            // 
            this.groupBoxProjectInfo.Controls.Add( this.radioButtonCheckout3 );
            this.groupBoxProjectInfo.Controls.Add( this.radioButtonCheckout2 );
            this.groupBoxProjectInfo.Controls.Add( this.radioButtonCheckout1 );
            this.groupBoxProjectInfo.Controls.Add( this.labelCheckoutMode );
            this.groupBoxProjectInfo.Controls.Add( this.labelProjectOriginValue );
            this.groupBoxProjectInfo.Controls.Add( this.labelProjectOrigin );
            this.groupBoxProjectInfo.Controls.Add( this.labelDocName );
            this.groupBoxProjectInfo.Controls.Add( this.labelDoc );
            this.groupBoxProjectInfo.Controls.Add( this.labelTypeName );
            this.groupBoxProjectInfo.Controls.Add( this.labelProjectName );
            this.groupBoxProjectInfo.Controls.Add( this.textBoxProjectName );
            this.groupBoxProjectInfo.Controls.Add( this.labelType );
            this.groupBoxProjectInfo.Location = new System.Drawing.Point( 16, 13 );
            this.groupBoxProjectInfo.Name = "groupBoxProjectInfo";
            this.groupBoxProjectInfo.Size = new System.Drawing.Size( 407, 181 );
            this.groupBoxProjectInfo.TabIndex = 0;
            this.groupBoxProjectInfo.TabStop = false;
            this.groupBoxProjectInfo.Text = "Project Info";
            // 
            // labelCheckoutMode
            // 
            this.labelCheckoutMode.AutoSize = true;
            this.labelCheckoutMode.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
            this.labelCheckoutMode.Location = new System.Drawing.Point( 6, 112 );
            this.labelCheckoutMode.Name = "labelCheckoutMode";
            this.labelCheckoutMode.Size = new System.Drawing.Size( 100, 13 );
            this.labelCheckoutMode.TabIndex = 17;
            this.labelCheckoutMode.Text = "Send for review:";
            // 
            // labelProjectOriginValue
            // 
            this.labelProjectOriginValue.AutoSize = true;
            this.labelProjectOriginValue.Location = new System.Drawing.Point( 122, 88 );
            this.labelProjectOriginValue.Name = "labelProjectOriginValue";
            this.labelProjectOriginValue.Size = new System.Drawing.Size( 53, 13 );
            this.labelProjectOriginValue.TabIndex = 15;
            this.labelProjectOriginValue.Text = "Unknown";
            // 
            // labelProjectOrigin
            // 
            this.labelProjectOrigin.AutoSize = true;
            this.labelProjectOrigin.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
            this.labelProjectOrigin.Location = new System.Drawing.Point( 6, 88 );
            this.labelProjectOrigin.Name = "labelProjectOrigin";
            this.labelProjectOrigin.Size = new System.Drawing.Size( 44, 13 );
            this.labelProjectOrigin.TabIndex = 14;
            this.labelProjectOrigin.Text = "Origin:";
            // 
            // buttonHelp
            // 
            this.buttonHelp.Location = new System.Drawing.Point( 16, 544 );
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size( 75, 23 );
            this.buttonHelp.TabIndex = 11;
            this.buttonHelp.Text = "Help";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler( this.buttonHelp_Click );
            // 
            // NewProject
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size( 435, 579 );
            this.Controls.Add( this.buttonHelp );
            this.Controls.Add( this.groupBoxProjectInfo );
            this.Controls.Add( this.buttonCancel );
            this.Controls.Add( this.groupBox1 );
            this.Controls.Add( this.buttonOK );
            this.Controls.Add( this.checkBoxReleaseForReview );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewProject";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "New Reviewer Project";
            this.Load += new System.EventHandler( this.NewProject_Load );
            this.groupBox1.ResumeLayout( false );
            this.groupBox1.PerformLayout();
            this.groupBoxProjectInfo.ResumeLayout( false );
            this.groupBoxProjectInfo.PerformLayout();
            this.ResumeLayout( false );
            this.PerformLayout();

        }

        #endregion
    }
}
