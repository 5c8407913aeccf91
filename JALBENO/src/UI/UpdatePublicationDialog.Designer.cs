using System.ComponentModel;
using System.Windows.Forms;
using JALBENO.Connector;

namespace JALBENO.UI {
    partial class UpdatePublicationDialog {

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new Container();
            this.labelCheckoutMode = new Label();
            this.radioButtonCheckoutAllAvailable = new RadioButton();
            this.radioButtonCheckoutAlreadyLocked = new RadioButton();
            this.checkBoxUpdateNavigationalDoc = new CheckBox();
            this.buttonOk = new Button();
            this.buttonCancel = new Button();
            this.groupBox1 = new GroupBox();
            this.labelTypeName = new Label();
            this.labelType = new Label();
            this.labelDocumentOriginValue = new Label();
            this.labelDocumentOrigin = new Label();
            this.toolTip1 = new ToolTip( this.components );
            this.labelProjectName = new Label();
            this.textBoxProjectName = new TextBox();
            this.labelDocName = new Label();
            this.labelDoc = new Label();
            this.labelNumberOfTopicsValue = new Label();
            this.labelNumberOfTopics = new Label();
            this.buttonHelp = new Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            //
            // labelCheckoutMode
            //
            this.labelCheckoutMode.AutoSize = true;
            this.labelCheckoutMode.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.labelCheckoutMode.Location = new System.Drawing.Point( 12, 145 );
            this.labelCheckoutMode.Name = "labelCheckoutMode";
            this.labelCheckoutMode.Size = new System.Drawing.Size( 100, 13 );
            this.labelCheckoutMode.TabIndex = 0;
            this.labelCheckoutMode.Text = "Send for review:";
            //
            // radioButtonCheckoutAllAvailable
            //
            this.radioButtonCheckoutAllAvailable.AutoSize = true;
            this.radioButtonCheckoutAllAvailable.Location = new System.Drawing.Point( 118, 143 );
            this.radioButtonCheckoutAllAvailable.Name = "radioButtonCheckoutAllAvailable";
            this.radioButtonCheckoutAllAvailable.Size = new System.Drawing.Size( 112, 17 );
            this.radioButtonCheckoutAllAvailable.TabIndex = 1;
            this.radioButtonCheckoutAllAvailable.TabStop = true;
            this.radioButtonCheckoutAllAvailable.Text = "All available topics";
            this.toolTip1.SetToolTip
                ( this.radioButtonCheckoutAllAvailable,
                  "Send for review all the documents that can be locked by me. In case a document cannot be locked, skip it." );
            this.radioButtonCheckoutAllAvailable.UseVisualStyleBackColor = true;
            this.radioButtonCheckoutAllAvailable.CheckedChanged += radioButtonCheckout2_CheckedChanged;
            //
            // radioButtonCheckoutAlreadyLocked
            //
            this.radioButtonCheckoutAlreadyLocked.AutoSize = true;
            this.radioButtonCheckoutAlreadyLocked.Location = new System.Drawing.Point( 118, 166 );
            this.radioButtonCheckoutAlreadyLocked.Name = "radioButtonCheckoutAlreadyLocked";
            this.radioButtonCheckoutAlreadyLocked.Size = new System.Drawing.Size( 160, 17 );
            this.radioButtonCheckoutAlreadyLocked.TabIndex = 2;
            this.radioButtonCheckoutAlreadyLocked.TabStop = true;
            this.radioButtonCheckoutAlreadyLocked.Text = "Topics already locked by me";
            this.toolTip1.SetToolTip
                ( this.radioButtonCheckoutAlreadyLocked,
                  "Send for review all the documents already locked by me. If a document is not locked by me, skip it." );
            this.radioButtonCheckoutAlreadyLocked.UseVisualStyleBackColor = true;
            this.radioButtonCheckoutAlreadyLocked.CheckedChanged += radioButtonCheckout3_CheckedChanged;
            //
            // checkBoxUpdateNavigationalDoc
            //
            this.checkBoxUpdateNavigationalDoc.AutoSize = true;
            this.checkBoxUpdateNavigationalDoc.Font = new System.Drawing.Font
                ( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.checkBoxUpdateNavigationalDoc.Location = new System.Drawing.Point( 15, 189 );
            this.checkBoxUpdateNavigationalDoc.Name = "checkBoxUpdateNavigationalDoc";
            this.checkBoxUpdateNavigationalDoc.Size = new System.Drawing.Size( 190, 17 );
            this.checkBoxUpdateNavigationalDoc.TabIndex = 4;
            this.checkBoxUpdateNavigationalDoc.Text = "Update the navigational PDF";
            this.checkBoxUpdateNavigationalDoc.UseVisualStyleBackColor = true;
            this.checkBoxUpdateNavigationalDoc.CheckedChanged += checkBoxUpdatePdf_CheckedChanged;
            //
            // buttonOk
            //
            this.buttonOk.Location = new System.Drawing.Point( 340, 215 );
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size( 75, 23 );
            this.buttonOk.TabIndex = 5;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += buttonOk_Click;
            //
            // buttonCancel
            //
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point( 421, 215 );
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size( 75, 23 );
            this.buttonCancel.TabIndex = 6;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += buttonCancel_Click;
            //
            // groupBox1
            //
            this.groupBox1.Controls.Add( this.labelNumberOfTopicsValue );
            this.groupBox1.Controls.Add( this.labelDocName );
            this.groupBox1.Controls.Add( this.labelNumberOfTopics );
            this.groupBox1.Controls.Add( this.labelProjectName );
            this.groupBox1.Controls.Add( this.labelDoc );
            this.groupBox1.Controls.Add( this.textBoxProjectName );
            this.groupBox1.Controls.Add( this.labelTypeName );
            this.groupBox1.Controls.Add( this.labelType );
            this.groupBox1.Controls.Add( this.labelDocumentOriginValue );
            this.groupBox1.Controls.Add( this.labelDocumentOrigin );
            this.groupBox1.Location = new System.Drawing.Point( 12, 12 );
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size( 484, 114 );
            this.groupBox1.TabIndex = 25;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Project Info";
            //
            // labelTypeName
            //
            this.labelTypeName.AutoSize = true;
            this.labelTypeName.Location = new System.Drawing.Point( 154, 35 );
            this.labelTypeName.Name = "labelTypeName";
            this.labelTypeName.Size = new System.Drawing.Size( 53, 13 );
            this.labelTypeName.TabIndex = 25;
            this.labelTypeName.Text = "Unknown";
            //
            // labelType
            //
            this.labelType.AutoSize = true;
            this.labelType.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.labelType.Location = new System.Drawing.Point( 6, 35 );
            this.labelType.Name = "labelType";
            this.labelType.Size = new System.Drawing.Size( 39, 13 );
            this.labelType.TabIndex = 24;
            this.labelType.Text = "Type:";
            //
            // labelDocumentOriginValue
            //
            this.labelDocumentOriginValue.AutoSize = true;
            this.labelDocumentOriginValue.Location = new System.Drawing.Point( 154, 54 );
            this.labelDocumentOriginValue.Name = "labelDocumentOriginValue";
            this.labelDocumentOriginValue.Size = new System.Drawing.Size( 53, 13 );
            this.labelDocumentOriginValue.TabIndex = 23;
            this.labelDocumentOriginValue.Text = "Unknown";
            //
            // labelDocumentOrigin
            //
            this.labelDocumentOrigin.AutoSize = true;
            this.labelDocumentOrigin.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.labelDocumentOrigin.Location = new System.Drawing.Point( 6, 54 );
            this.labelDocumentOrigin.Name = "labelDocumentOrigin";
            this.labelDocumentOrigin.Size = new System.Drawing.Size( 44, 13 );
            this.labelDocumentOrigin.TabIndex = 22;
            this.labelDocumentOrigin.Text = "Origin:";
            //
            // labelProjectName
            //
            this.labelProjectName.AutoSize = true;
            this.labelProjectName.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.labelProjectName.Location = new System.Drawing.Point( 6, 16 );
            this.labelProjectName.Name = "labelProjectName";
            this.labelProjectName.Size = new System.Drawing.Size( 43, 13 );
            this.labelProjectName.TabIndex = 27;
            this.labelProjectName.Text = "Name:";
            //
            // textBoxProjectName
            //
            this.textBoxProjectName.Location = new System.Drawing.Point( 157, 13 );
            this.textBoxProjectName.Name = "textBoxProjectName";
            this.textBoxProjectName.ReadOnly = true;
            this.textBoxProjectName.Size = new System.Drawing.Size( 321, 20 );
            this.textBoxProjectName.TabIndex = 26;
            this.textBoxProjectName.TabStop = false;
            //
            // labelDocName
            //
            this.labelDocName.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.labelDocName.Location = new System.Drawing.Point( 154, 73 );
            this.labelDocName.Name = "labelDocName";
            this.labelDocName.Size = new System.Drawing.Size( 259, 13 );
            this.labelDocName.TabIndex = 27;
            this.labelDocName.Text = "Unknown";
            //
            // labelDoc
            //
            this.labelDoc.AutoSize = true;
            this.labelDoc.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.labelDoc.Location = new System.Drawing.Point( 6, 73 );
            this.labelDoc.Name = "labelDoc";
            this.labelDoc.Size = new System.Drawing.Size( 97, 13 );
            this.labelDoc.TabIndex = 26;
            this.labelDoc.Text = "Main document:";
            //
            // labelNumberOfTopicsValue
            //
            this.labelNumberOfTopicsValue.AutoSize = true;
            this.labelNumberOfTopicsValue.Location = new System.Drawing.Point( 154, 92 );
            this.labelNumberOfTopicsValue.Name = "labelNumberOfTopicsValue";
            this.labelNumberOfTopicsValue.Size = new System.Drawing.Size( 13, 13 );
            this.labelNumberOfTopicsValue.TabIndex = 27;
            this.labelNumberOfTopicsValue.Text = "0";
            //
            // labelNumberOfTopics
            //
            this.labelNumberOfTopics.AutoSize = true;
            this.labelNumberOfTopics.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.labelNumberOfTopics.Location = new System.Drawing.Point( 6, 91 );
            this.labelNumberOfTopics.Name = "labelNumberOfTopics";
            this.labelNumberOfTopics.Size = new System.Drawing.Size( 142, 13 );
            this.labelNumberOfTopics.TabIndex = 26;
            this.labelNumberOfTopics.Text = "Reviewable documents:";
            //
            // buttonHelp
            //
            this.buttonHelp.Location = new System.Drawing.Point( 12, 215 );
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size( 79, 23 );
            this.buttonHelp.TabIndex = 26;
            this.buttonHelp.Text = "Help";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += buttonHelp_Click;
            //
            // UpdatePublicationDialog
            //
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size( 508, 250 );
            this.Controls.Add( this.buttonHelp );
            this.Controls.Add( this.groupBox1 );
            this.Controls.Add( this.buttonCancel );
            this.Controls.Add( this.buttonOk );
            this.Controls.Add( this.checkBoxUpdateNavigationalDoc );
            this.Controls.Add( this.radioButtonCheckoutAlreadyLocked );
            this.Controls.Add( this.radioButtonCheckoutAllAvailable );
            this.Controls.Add( this.labelCheckoutMode );
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UpdatePublicationDialog";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Update Publication";
            this.groupBox1.ResumeLayout( false );
            this.groupBox1.PerformLayout();
            this.ResumeLayout( false );
            this.PerformLayout();
        }
        #endregion

        private Label labelCheckoutMode;
        private RadioButton radioButtonCheckoutAllAvailable;
        private RadioButton radioButtonCheckoutAlreadyLocked;
        private CheckBox checkBoxUpdateNavigationalDoc;
        private Button buttonOk;
        private Button buttonCancel;
        private GroupBox groupBox1;
        private Label labelTypeName;
        private Label labelType;
        private Label labelDocumentOriginValue;
        private Label labelDocumentOrigin;
        private ToolTip toolTip1;
        private Label labelProjectName;
        private TextBox textBoxProjectName;
        private Label labelDocName;
        private Label labelDoc;
        private Label labelNumberOfTopicsValue;
        private Label labelNumberOfTopics;
        private Button buttonHelp;
    }
}
