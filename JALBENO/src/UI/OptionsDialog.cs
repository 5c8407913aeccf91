/*
 * Shows the Reviewer server address, the login user name choice, project options and debugging
 * flags, and writes them to App.Settings only when OK is accepted. The constructor builds the
 * controls, loads a Server from settings and copies every stored value into a control. Setting a
 * control fires its handler, which copies the value into a private working property or into
 * ReviewerServer. The handlers keep these working copies in step while the user edits, and
 * update() refreshes the SOAP URL preview and the OK button after each server field change.
 * buttonOK_Click checks ReviewerServer.Valid, then saves the server and writes each working
 * property back to its setting.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using JALBENO.Common;
using JALBENO.Connector;
using JALBENO.Operations;

namespace JALBENO.UI
{
	/// <summary>
	/// 
	/// OptionsDialog provides read/write access to the 
	/// information about the Reviewer server the user has 
	/// elected to connect to.
	/// 
	/// It does this by providing fields assessible after
	/// the dialog is raised as well as interactively taking 
	/// of information from the user in order to discover 
	/// the according important Reviewer server parameters.
	/// 
	/// </summary>

	public class OptionsDialog : Form
	{
		/// <summary>
		/// 
		/// Properties
		/// 
		/// These represent the properties the outside world 
		/// can get/set via the convenient mechanism.
		/// 
		/// </summary>

		public Server ReviewerServer { get; set; } 
		/// <summary>
		/// Kept only so the Help button can call showHelp; nothing else in this class uses it.
		/// </summary>
		private Controller Controller { get; set; } 

        /// <summary>
        /// Holds a TimeZoneRecord name, not a code, because both the constructor lookup and the
        /// combo box handler use Name.
        /// </summary>
        private string CustomTimeZone { get; set; } 
        /// <summary>
        /// Stores the int cast of a Project.SendForReviewMode member, and that int is what
        /// DefaultCheckoutMode receives on OK.
        /// </summary>
        private int CheckoutMode { get; set; } 
        /// <summary>
        /// Saved as text into SelectArtifactLocation; the radio handlers set it to "Always", "Once"
        /// or "Ask".
        /// </summary>
        private string ArtifactIntegrationMode { get; set; }

        /// <summary>
        /// Each debug flag mirrors one check box through its CheckedChanged handler and starts with
        /// the loaded setting.
        /// </summary>
        private bool DebugRemoveTempFiles { get; set; } 
        private bool DebugExtraLogging { get; set; } 
        private bool DebugShowLog { get; set; } 

        /// <summary>
        /// Both flags are set from the user name radio buttons and saved separately on OK.
        /// </summary>
        private bool UseWindowsUserName { get; set; }
        private bool RememberUserName { get; set; }

        /// <summary>
        /// Kept as a field after the constructor fills the combo box with its records.
        /// </summary>
        private JALBENO.Common.TimeZoneHelper TZHelper { get; set; } 

		/// <summary>
		/// 
		/// Constructor
		/// 
		/// </summary>

		internal OptionsDialog(Controller controller)
		{
            // Must run first, because it creates every control and attaches the handlers that the
            // assignments below depend on.
            InitializeComponent();

			Controller = controller;

			// A fresh Server is loaded from settings, so edits touch only this copy until OK saves
			// it.
			ReviewerServer = new Server();
			ReviewerServer.loadFromSettings();

			// Each of these three assignments fires its TextChanged handler, which writes the same
			// text back into ReviewerServer.
			textBoxHost.Text = ReviewerServer.Host;
			textBoxPort.Text = ReviewerServer.Port;
			textBoxContextName.Text = ReviewerServer.Context;

			// Called after the text boxes are filled, because setting their Text already fires the
			// handlers that call update.
			update();

            // Username settings

            UseWindowsUserName = App.Settings.ReviewerServer.UseWindowsUserName.boolValue;
            // Both values are read before any radio button is set, because setting the buttons
            // fires handlers that overwrite these properties.
            RememberUserName = App.Settings.ReviewerServer.RememberUserName.boolValue;

            radioButtonUserNameWindows.Checked = UseWindowsUserName;
            radioButtonUserNameRemember.Checked = RememberUserName;
            // Setting these radio buttons fires their CheckedChanged handlers, which rewrite the
            // two flags. "None" is checked only when both flags are false, so the values stay as
            // loaded.
            radioButtonUserNameNone.Checked = (!UseWindowsUserName) && (!RememberUserName);

            // Project customization

            CustomTimeZone = App.Settings.Project.CustomTimeZone.value;
            TZHelper = new TimeZoneHelper();
            // Returns null when no record has the stored name, and the fallback below handles that
            // case.
            TimeZoneRecord tzr = TZHelper.getTimeZoneRecordByName(CustomTimeZone);
            // Items are added after the stored name is looked up, so SelectedItem must be one of
            // the objects returned here for the combo box to accept it.
            comboBoxTimeZone.Items.AddRange(TZHelper.getTimeZoneRecords());
            // A name with no matching record falls back to the record found for the empty code.
            // The selection is set before sorting is switched on again, which is already on from
            // the designer.
            comboBoxTimeZone.SelectedItem = (tzr != null ? tzr : (TZHelper.getTimeZoneRecordByCode(string.Empty))); 
            comboBoxTimeZone.Sorted = true;


            // Only 0, 1 and 2 select a button; any other stored value leaves all three unchecked,
            // and that value is written back unchanged on OK unless the user picks one.
            CheckoutMode = App.Settings.Project.CMS.DefaultCheckoutMode.intValue;
			switch (CheckoutMode)
			{
				// For example, a stored CompletePublication value checks that button, and its
				// handler then writes the same value back into CheckoutMode.
				case (int)Project.SendForReviewMode.CompletePublication:
					radioButtonCompletePublication.Checked = true;
					break;
				case (int)Project.SendForReviewMode.AllAvailableTopics:
					radioButtonAllAvailableTopics.Checked = true;
					break;
				case (int)Project.SendForReviewMode.CheckedOutTopics:
					radioButtonTopicsLockedByMe.Checked = true;
					break;
			}

            ArtifactIntegrationMode = App.Settings.Project.CMS.SelectArtifactLocation.value;
            // The stored value is matched case-insensitively, but the handlers below write
            // "Always", "Once" or "Ask" in that casing. An unknown value checks nothing and is
            // saved back as it was.
            switch( ArtifactIntegrationMode.ToLower() )
            {
                case "always":
                    radioButtonAlways.Checked = true;
                    break;
                case "once":
                    radioButtonOnce.Checked = true;
                    break;
                case "ask":
                    radioButtonAsk.Checked = true;
                    break;
            }

            // Debugging

            DebugRemoveTempFiles = App.Settings.Debugging.RemoveProjectTemp.boolValue;
            DebugExtraLogging = App.Settings.Debugging.ExtraLogging.boolValue;
            DebugShowLog = App.Settings.Debugging.ShowLog.boolValue;

            // The boxes start unchecked from the designer, so only a true value fires a handler,
            // and that handler stores true again; a false value leaves the loaded false in place.
            checkBoxExtraLogging.Checked = DebugExtraLogging;
            checkBoxRemoveProjectTemp.Checked = DebugRemoveTempFiles;
            checkBoxShowLog.Checked = DebugShowLog;

        }
		
		/// <summary>
		/// update
		/// Update the form's controls to reflect the current 
		/// values contained within the server.
		/// </summary>
		private void update()
		{
			// OK stays disabled while the server settings are not valid; buttonOK_Click checks
			// again because AcceptButton lets Enter trigger a click.
			buttonOK.Enabled = ReviewerServer.Valid;

			// textBoxURL is read-only and out of the tab order, so this line is the only way its
			// text changes.
			textBoxURL.Text = ReviewerServer.SoapUrl;
		}

		/// <summary>
		/// required components
		/// </summary>
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.GroupBox groupBoxReviewerServer;
		private System.Windows.Forms.TextBox textBoxPort;
		private System.Windows.Forms.Label labelPort;
		private System.Windows.Forms.TextBox textBoxHost;
		private System.Windows.Forms.Label labelHost;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.TextBox textBoxURL;
		private System.Windows.Forms.Label labelURL;
		private System.Windows.Forms.Label labelContextName;
		private System.Windows.Forms.TextBox textBoxContextName;
		private System.Windows.Forms.Button buttonHelp;
		private System.Windows.Forms.GroupBox groupBoxProject;
		private System.Windows.Forms.GroupBox groupBoxProjectCMS;
		private System.Windows.Forms.Label labelDefaultCheckoutMode;
		private System.Windows.Forms.Label labelCustomTimeZone;
		private System.Windows.Forms.RadioButton radioButtonTopicsLockedByMe;
		private System.Windows.Forms.RadioButton radioButtonAllAvailableTopics;
		private System.Windows.Forms.RadioButton radioButtonCompletePublication;
        private System.Windows.Forms.GroupBox groupBoxDebugging;
        private System.Windows.Forms.CheckBox checkBoxShowLog;
        private System.Windows.Forms.CheckBox checkBoxExtraLogging;
        private System.Windows.Forms.CheckBox checkBoxRemoveProjectTemp;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.GroupBox groupBoxAddendumIntegration;
        private System.Windows.Forms.RadioButton radioButtonOnce;
        private System.Windows.Forms.RadioButton radioButtonAsk;
        private System.Windows.Forms.RadioButton radioButtonAlways;
        private System.Windows.Forms.ComboBox comboBoxTimeZone;
        private System.Windows.Forms.RadioButton radioButtonUserNameNone;
        private System.Windows.Forms.RadioButton radioButtonUserNameRemember;
        private System.Windows.Forms.RadioButton radioButtonUserNameWindows;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;

		/// <summary>
		/// Control events
		/// </summary>

		private void textBoxPort_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Only the out target for TryParse; the parsed value is not used. For example, '7' and
			// backspace pass, while '-' and '.' are swallowed.
			int i = 0;
			// Only backspace and single digits pass, so typed input never holds a sign or a
			// separator. Pasted text is not filtered here, and no range check is made on the port.
			e.Handled = !(e.KeyChar.Equals('\b') || int.TryParse(e.KeyChar.ToString(),out i));
		}

		/// <summary>
		/// The dialog never parses the port itself; ReviewerServer receives the raw text.
		/// </summary>
		private void textBoxPort_TextChanged(object sender, System.EventArgs e)
		{
			// Every edit updates the server object at once, so the SOAP URL preview and the OK
			// button follow each keystroke.
			ReviewerServer.Port = textBoxPort.Text;
			update();
		}

		/// <summary>
		/// Like the port handler, this copies the text into ReviewerServer and refreshes the
		/// preview and the OK button.
		/// </summary>
		private void textBoxHost_TextChanged(object sender, System.EventArgs e)
		{
			ReviewerServer.Host = textBoxHost.Text;
			update();
		}

		/// <summary>
		/// Writes the context name straight into ReviewerServer, and update() shows the SOAP URL it
		/// produces.
		/// </summary>
		private void textBoxContextName_TextChanged(object sender, System.EventArgs e)
		{
			ReviewerServer.Context = textBoxContextName.Text;
			update();
		}

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			// Hostname and context name cannot be empty. Nothing is saved and the dialog stays
			// open until they are set.
			if (!ReviewerServer.Valid)
			{
				// Passing this as the owner keeps the message box in front of the dialog.
				MessageBox.Show(
					this,
					"Invalid Reviewer server settings: 'Hostname' and 'Context name' cannot be empty.",
					"Invalid Options",
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
				
				return;
			}

			// Settings are written only here, after validation. Cancel and closing the window
			// leave App.Settings as they were, although ReviewerServer may hold the values that
			// were edited.
			ReviewerServer.saveToSettings();

            // Every value below is a working copy, so a setting the user never touched is written
            // back as it was loaded.
            App.Settings.ReviewerServer.RememberUserName.boolValue = RememberUserName;
            App.Settings.ReviewerServer.UseWindowsUserName.boolValue = UseWindowsUserName;

            App.Settings.Project.CustomTimeZone.value = CustomTimeZone;
            App.Settings.Project.CMS.DefaultCheckoutMode.intValue = CheckoutMode;
            App.Settings.Project.CMS.SelectArtifactLocation.value = ArtifactIntegrationMode;

            App.Settings.Debugging.RemoveProjectTemp.boolValue = DebugRemoveTempFiles;
            App.Settings.Debugging.ExtraLogging.boolValue = DebugExtraLogging;
            App.Settings.Debugging.ShowLog.boolValue = DebugShowLog;

			// Setting DialogResult closes a modal dialog by itself; Close also ends a modeless
			// one.
			DialogResult = DialogResult.OK;
			Close();
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			// The designer also gives this button DialogResult.Cancel and makes it the form's
			// CancelButton, so Escape ends up here too.
			DialogResult = DialogResult.Cancel;
			Close();
		}

		/// <summary>
		/// Attached in InitializeComponent, but it does nothing; all loading happens in the
		/// constructor.
		/// </summary>
		private void OptionsDialog_Load(object sender, System.EventArgs e)
		{
		}

		private void buttonHelp_Click(object sender, System.EventArgs e)
		{
			// Uses the Controller given to the constructor and opens the help topic for this
			// dialog.
			Controller.showHelp(Connector.Help.Topic.Options);
		}

		/// <summary>
		/// Attached to the group box Enter event in InitializeComponent, but it does nothing.
		/// </summary>
		private void groupBoxAddendumIntegration_Enter(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// CheckedChanged also fires when the button is unchecked, so the mode taken is the one
		/// from whichever handler runs last. Checking a button fires the unchecking of the previous
		/// one first, so the new value wins.
		/// </summary>
		private void radioButtonCompletePublication_CheckedChanged(object sender, System.EventArgs e)
		{
			CheckoutMode = (int)Project.SendForReviewMode.CompletePublication;
		}

		private void radioButtonAllAvailableTopics_CheckedChanged(object sender, System.EventArgs e)
		{
			CheckoutMode = (int)Project.SendForReviewMode.AllAvailableTopics;
		}

		private void radioButtonTopicsLockedByMe_CheckedChanged(object sender, System.EventArgs e)
		{
			CheckoutMode = (int)Project.SendForReviewMode.CheckedOutTopics;
		}

        /// <summary>
        /// Fires on both check and uncheck, like the checkout handlers; the newly checked button's
        /// handler runs last and sets the final value.
        /// </summary>
        private void radioButtonAlways_CheckedChanged(object sender, System.EventArgs e)
        {
            ArtifactIntegrationMode = "Always";
        }

        private void radioButtonOnce_CheckedChanged(object sender, System.EventArgs e)
        {
            ArtifactIntegrationMode = "Once";
        }

        private void radioButtonAsk_CheckedChanged(object sender, System.EventArgs e)
        {
            ArtifactIntegrationMode = "Ask";
        }

        private void checkBoxRemoveProjectTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            // Copies the current Checked state, so unchecking a box stores false just as checking
            // it stores true.
            DebugRemoveTempFiles = checkBoxRemoveProjectTemp.Checked;
        }

        private void checkBoxExtraLogging_CheckedChanged(object sender, System.EventArgs e)
        {
            DebugExtraLogging = checkBoxExtraLogging.Checked;
        }

        private void checkBoxShowLog_CheckedChanged(object sender, System.EventArgs e)
        {
            DebugShowLog = checkBoxShowLog.Checked;
        }

        private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The list is DropDownList and always filled with records, so the cast holds whenever
            // an item is selected. Setting SelectedItem in the constructor fires this handler,
            // which copies the chosen record's name into CustomTimeZone.
            TimeZoneRecord tzr = (TimeZoneRecord)comboBoxTimeZone.SelectedItem;
            // The name is stored rather than the record, and the constructor maps it back with
            // getTimeZoneRecordByName the next time the dialog opens.
            CustomTimeZone = tzr.Name;
        }

        private void radioButtonUserNameWindows_CheckedChanged(object sender, System.EventArgs e)
        {
            // Stores the Checked state of this button, so leaving it clears UseWindowsUserName.
            UseWindowsUserName = radioButtonUserNameWindows.Checked;
        }

        private void radioButtonUserNamePrevious_CheckedChanged(object sender, System.EventArgs e)
        {
            // Attached to radioButtonUserNameRemember in InitializeComponent despite the different
            // name, and it stores that button's Checked state in RememberUserName.
            RememberUserName = radioButtonUserNameRemember.Checked;
        }

        private void radioButtonUserNameNone_CheckedChanged(object sender, System.EventArgs e)
        {
            // Clears both flags whether this button became checked or unchecked. When another name
            // option is picked, its own handler runs and sets its flag again.
            UseWindowsUserName = false;
            RememberUserName = false;
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// components holds toolTip1, so the tooltip is disposed here along with the form.
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
            base.Dispose( disposing );
		}

        /// <summary>
        /// Builds and places every control and attaches each handler above. It sets AcceptButton to
        /// OK and CancelButton to Cancel, so Enter and Escape reach those buttons. The constructor
        /// calls it before touching any control.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBoxReviewerServer = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.radioButtonUserNameNone = new System.Windows.Forms.RadioButton();
            this.radioButtonUserNameRemember = new System.Windows.Forms.RadioButton();
            this.radioButtonUserNameWindows = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.labelContextName = new System.Windows.Forms.Label();
            this.textBoxContextName = new System.Windows.Forms.TextBox();
            this.textBoxURL = new System.Windows.Forms.TextBox();
            this.labelURL = new System.Windows.Forms.Label();
            this.textBoxPort = new System.Windows.Forms.TextBox();
            this.labelPort = new System.Windows.Forms.Label();
            this.textBoxHost = new System.Windows.Forms.TextBox();
            this.labelHost = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.groupBoxProject = new System.Windows.Forms.GroupBox();
            this.comboBoxTimeZone = new System.Windows.Forms.ComboBox();
            this.groupBoxProjectCMS = new System.Windows.Forms.GroupBox();
            this.groupBoxAddendumIntegration = new System.Windows.Forms.GroupBox();
            this.radioButtonAlways = new System.Windows.Forms.RadioButton();
            this.radioButtonOnce = new System.Windows.Forms.RadioButton();
            this.radioButtonAsk = new System.Windows.Forms.RadioButton();
            this.radioButtonTopicsLockedByMe = new System.Windows.Forms.RadioButton();
            this.radioButtonAllAvailableTopics = new System.Windows.Forms.RadioButton();
            this.radioButtonCompletePublication = new System.Windows.Forms.RadioButton();
            this.labelDefaultCheckoutMode = new System.Windows.Forms.Label();
            this.labelCustomTimeZone = new System.Windows.Forms.Label();
            this.groupBoxDebugging = new System.Windows.Forms.GroupBox();
            this.checkBoxShowLog = new System.Windows.Forms.CheckBox();
            this.checkBoxExtraLogging = new System.Windows.Forms.CheckBox();
            this.checkBoxRemoveProjectTemp = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBoxReviewerServer.SuspendLayout();
            this.groupBoxProject.SuspendLayout();
            this.groupBoxProjectCMS.SuspendLayout();
            this.groupBoxAddendumIntegration.SuspendLayout();
            this.groupBoxDebugging.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxReviewerServer
            // 
            this.groupBoxReviewerServer.Controls.Add(this.label3);
            this.groupBoxReviewerServer.Controls.Add(this.label2);
            this.groupBoxReviewerServer.Controls.Add(this.radioButtonUserNameNone);
            this.groupBoxReviewerServer.Controls.Add(this.radioButtonUserNameRemember);
            this.groupBoxReviewerServer.Controls.Add(this.radioButtonUserNameWindows);
            this.groupBoxReviewerServer.Controls.Add(this.label1);
            this.groupBoxReviewerServer.Controls.Add(this.labelContextName);
            this.groupBoxReviewerServer.Controls.Add(this.textBoxContextName);
            this.groupBoxReviewerServer.Controls.Add(this.textBoxURL);
            this.groupBoxReviewerServer.Controls.Add(this.labelURL);
            this.groupBoxReviewerServer.Controls.Add(this.textBoxPort);
            this.groupBoxReviewerServer.Controls.Add(this.labelPort);
            this.groupBoxReviewerServer.Controls.Add(this.textBoxHost);
            this.groupBoxReviewerServer.Controls.Add(this.labelHost);
            this.groupBoxReviewerServer.Location = new System.Drawing.Point(13, 13);
            this.groupBoxReviewerServer.Name = "groupBoxReviewerServer";
            this.groupBoxReviewerServer.Size = new System.Drawing.Size(425, 197);
            this.groupBoxReviewerServer.TabIndex = 0;
            this.groupBoxReviewerServer.TabStop = false;
            this.groupBoxReviewerServer.Text = "Reviewer Server";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(222, 98);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(15, 18);
            this.label3.TabIndex = 13;
            this.label3.Text = "*";
            this.toolTip1.SetToolTip(this.label3, "Required option");
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(403, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(15, 18);
            this.label2.TabIndex = 12;
            this.label2.Text = "*";
            this.toolTip1.SetToolTip(this.label2, "Required option");
            // 
            // radioButtonUserNameNone
            // 
            this.radioButtonUserNameNone.AutoSize = true;
            this.radioButtonUserNameNone.Location = new System.Drawing.Point(122, 170);
            this.radioButtonUserNameNone.Name = "radioButtonUserNameNone";
            this.radioButtonUserNameNone.Size = new System.Drawing.Size(51, 17);
            this.radioButtonUserNameNone.TabIndex = 11;
            this.radioButtonUserNameNone.TabStop = true;
            this.radioButtonUserNameNone.Text = "None";
            this.radioButtonUserNameNone.UseVisualStyleBackColor = true;
            this.radioButtonUserNameNone.CheckedChanged += new System.EventHandler(this.radioButtonUserNameNone_CheckedChanged);
            // 
            // radioButtonUserNameRemember
            // 
            this.radioButtonUserNameRemember.AutoSize = true;
            this.radioButtonUserNameRemember.Location = new System.Drawing.Point(122, 147);
            this.radioButtonUserNameRemember.Name = "radioButtonUserNameRemember";
            this.radioButtonUserNameRemember.Size = new System.Drawing.Size(171, 17);
            this.radioButtonUserNameRemember.TabIndex = 10;
            this.radioButtonUserNameRemember.TabStop = true;
            this.radioButtonUserNameRemember.Text = "Remember previous user name";
            this.radioButtonUserNameRemember.UseVisualStyleBackColor = true;
            this.radioButtonUserNameRemember.CheckedChanged += new System.EventHandler(this.radioButtonUserNamePrevious_CheckedChanged);
            // 
            // radioButtonUserNameWindows
            // 
            this.radioButtonUserNameWindows.AutoSize = true;
            this.radioButtonUserNameWindows.Location = new System.Drawing.Point(122, 123);
            this.radioButtonUserNameWindows.Name = "radioButtonUserNameWindows";
            this.radioButtonUserNameWindows.Size = new System.Drawing.Size(189, 17);
            this.radioButtonUserNameWindows.TabIndex = 9;
            this.radioButtonUserNameWindows.TabStop = true;
            this.radioButtonUserNameWindows.Text = "Use Windows logged in user name";
            this.radioButtonUserNameWindows.UseVisualStyleBackColor = true;
            this.radioButtonUserNameWindows.CheckedChanged += new System.EventHandler(this.radioButtonUserNameWindows_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(7, 123);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(104, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Login user name:";
            this.toolTip1.SetToolTip(this.label1, "Default login user name");
            // 
            // labelContextName
            // 
            this.labelContextName.AutoSize = true;
            this.labelContextName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelContextName.Location = new System.Drawing.Point(7, 98);
            this.labelContextName.Name = "labelContextName";
            this.labelContextName.Size = new System.Drawing.Size(88, 13);
            this.labelContextName.TabIndex = 7;
            this.labelContextName.Text = "Context name:";
            // 
            // textBoxContextName
            // 
            this.textBoxContextName.Location = new System.Drawing.Point(122, 95);
            this.textBoxContextName.Name = "textBoxContextName";
            this.textBoxContextName.Size = new System.Drawing.Size(100, 20);
            this.textBoxContextName.TabIndex = 6;
            this.textBoxContextName.TextChanged += new System.EventHandler(this.textBoxContextName_TextChanged);
            // 
            // textBoxURL
            // 
            this.textBoxURL.Location = new System.Drawing.Point(122, 69);
            this.textBoxURL.Name = "textBoxURL";
            this.textBoxURL.ReadOnly = true;
            this.textBoxURL.Size = new System.Drawing.Size(281, 20);
            this.textBoxURL.TabIndex = 5;
            this.textBoxURL.TabStop = false;
            // 
            // labelURL
            // 
            this.labelURL.AutoSize = true;
            this.labelURL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelURL.Location = new System.Drawing.Point(7, 72);
            this.labelURL.Name = "labelURL";
            this.labelURL.Size = new System.Drawing.Size(73, 13);
            this.labelURL.TabIndex = 4;
            this.labelURL.Text = "SOAP URL:";
            // 
            // textBoxPort
            // 
            this.textBoxPort.Location = new System.Drawing.Point(122, 43);
            this.textBoxPort.Name = "textBoxPort";
            this.textBoxPort.Size = new System.Drawing.Size(62, 20);
            this.textBoxPort.TabIndex = 3;
            this.textBoxPort.TextChanged += new System.EventHandler(this.textBoxPort_TextChanged);
            this.textBoxPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxPort_KeyPress);
            // 
            // labelPort
            // 
            this.labelPort.AutoSize = true;
            this.labelPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPort.Location = new System.Drawing.Point(7, 46);
            this.labelPort.Name = "labelPort";
            this.labelPort.Size = new System.Drawing.Size(34, 13);
            this.labelPort.TabIndex = 2;
            this.labelPort.Text = "Port:";
            // 
            // textBoxHost
            // 
            this.textBoxHost.Location = new System.Drawing.Point(122, 17);
            this.textBoxHost.Name = "textBoxHost";
            this.textBoxHost.Size = new System.Drawing.Size(281, 20);
            this.textBoxHost.TabIndex = 1;
            this.textBoxHost.TextChanged += new System.EventHandler(this.textBoxHost_TextChanged);
            // 
            // labelHost
            // 
            this.labelHost.AutoSize = true;
            this.labelHost.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHost.Location = new System.Drawing.Point(7, 20);
            this.labelHost.Name = "labelHost";
            this.labelHost.Size = new System.Drawing.Size(67, 13);
            this.labelHost.TabIndex = 0;
            this.labelHost.Text = "Hostname:";
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(276, 544);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(363, 544);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonHelp
            // 
            this.buttonHelp.Location = new System.Drawing.Point(12, 544);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(75, 23);
            this.buttonHelp.TabIndex = 13;
            this.buttonHelp.Text = "Help";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // groupBoxProject
            // 
            this.groupBoxProject.Controls.Add(this.comboBoxTimeZone);
            this.groupBoxProject.Controls.Add(this.groupBoxProjectCMS);
            this.groupBoxProject.Controls.Add(this.labelCustomTimeZone);
            this.groupBoxProject.Location = new System.Drawing.Point(13, 216);
            this.groupBoxProject.Name = "groupBoxProject";
            this.groupBoxProject.Size = new System.Drawing.Size(425, 228);
            this.groupBoxProject.TabIndex = 14;
            this.groupBoxProject.TabStop = false;
            this.groupBoxProject.Text = "Project";
            // 
            // comboBoxTimeZone
            // 
            this.comboBoxTimeZone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTimeZone.FormattingEnabled = true;
            this.comboBoxTimeZone.Location = new System.Drawing.Point(122, 13);
            this.comboBoxTimeZone.Name = "comboBoxTimeZone";
            this.comboBoxTimeZone.Size = new System.Drawing.Size(281, 21);
            this.comboBoxTimeZone.Sorted = true;
            this.comboBoxTimeZone.TabIndex = 4;
            this.comboBoxTimeZone.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // groupBoxProjectCMS
            // 
            this.groupBoxProjectCMS.Controls.Add(this.groupBoxAddendumIntegration);
            this.groupBoxProjectCMS.Controls.Add(this.radioButtonTopicsLockedByMe);
            this.groupBoxProjectCMS.Controls.Add(this.radioButtonAllAvailableTopics);
            this.groupBoxProjectCMS.Controls.Add(this.radioButtonCompletePublication);
            this.groupBoxProjectCMS.Controls.Add(this.labelDefaultCheckoutMode);
            this.groupBoxProjectCMS.Location = new System.Drawing.Point(6, 39);
            this.groupBoxProjectCMS.Name = "groupBoxProjectCMS";
            this.groupBoxProjectCMS.Size = new System.Drawing.Size(413, 183);
            this.groupBoxProjectCMS.TabIndex = 3;
            this.groupBoxProjectCMS.TabStop = false;
            this.groupBoxProjectCMS.Text = "CMS";
            // 
            // groupBoxAddendumIntegration
            // 
            this.groupBoxAddendumIntegration.Controls.Add(this.radioButtonAlways);
            this.groupBoxAddendumIntegration.Controls.Add(this.radioButtonOnce);
            this.groupBoxAddendumIntegration.Controls.Add(this.radioButtonAsk);
            this.groupBoxAddendumIntegration.Location = new System.Drawing.Point(9, 82);
            this.groupBoxAddendumIntegration.Name = "groupBoxAddendumIntegration";
            this.groupBoxAddendumIntegration.Size = new System.Drawing.Size(398, 96);
            this.groupBoxAddendumIntegration.TabIndex = 6;
            this.groupBoxAddendumIntegration.TabStop = false;
            this.groupBoxAddendumIntegration.Text = "Addendum Images Import Location";
            this.toolTip1.SetToolTip(this.groupBoxAddendumIntegration, "When multiple images exist in one addendum, you will be prompted where to store th" +
                    "em in the CMS");
            this.groupBoxAddendumIntegration.Enter += new System.EventHandler(this.groupBoxAddendumIntegration_Enter);
            // 
            // radioButtonAlways
            // 
            this.radioButtonAlways.AutoSize = true;
            this.radioButtonAlways.Location = new System.Drawing.Point(6, 19);
            this.radioButtonAlways.Name = "radioButtonAlways";
            this.radioButtonAlways.Size = new System.Drawing.Size(195, 17);
            this.radioButtonAlways.TabIndex = 6;
            this.radioButtonAlways.TabStop = true;
            this.radioButtonAlways.Text = "Prompt for a location for each image";
            this.toolTip1.SetToolTip(this.radioButtonAlways, "Prompt for each image. You may choose a different location for each image.");
            this.radioButtonAlways.UseVisualStyleBackColor = true;
            this.radioButtonAlways.CheckedChanged += new System.EventHandler(this.radioButtonAlways_CheckedChanged);
            // 
            // radioButtonOnce
            // 
            this.radioButtonOnce.AutoSize = true;
            this.radioButtonOnce.Location = new System.Drawing.Point(6, 42);
            this.radioButtonOnce.Name = "radioButtonOnce";
            this.radioButtonOnce.Size = new System.Drawing.Size(230, 17);
            this.radioButtonOnce.TabIndex = 7;
            this.radioButtonOnce.TabStop = true;
            this.radioButtonOnce.Text = "Prompt for one location to use for all images";
            this.toolTip1.SetToolTip(this.radioButtonOnce, "Prompt once and store all images at the same location.");
            this.radioButtonOnce.UseVisualStyleBackColor = true;
            this.radioButtonOnce.CheckedChanged += new System.EventHandler(this.radioButtonOnce_CheckedChanged);
            // 
            // radioButtonAsk
            // 
            this.radioButtonAsk.AutoSize = true;
            this.radioButtonAsk.Location = new System.Drawing.Point(6, 65);
            this.radioButtonAsk.Name = "radioButtonAsk";
            this.radioButtonAsk.Size = new System.Drawing.Size(194, 17);
            this.radioButtonAsk.TabIndex = 8;
            this.radioButtonAsk.TabStop = true;
            this.radioButtonAsk.Text = "Allow user to decide prompting level";
            this.toolTip1.SetToolTip(this.radioButtonAsk, "Allow user to decide wether or not to store all images at the same location.");
            this.radioButtonAsk.UseVisualStyleBackColor = true;
            this.radioButtonAsk.CheckedChanged += new System.EventHandler(this.radioButtonAsk_CheckedChanged);
            // 
            // radioButtonTopicsLockedByMe
            // 
            this.radioButtonTopicsLockedByMe.AutoSize = true;
            this.radioButtonTopicsLockedByMe.Location = new System.Drawing.Point(112, 60);
            this.radioButtonTopicsLockedByMe.Name = "radioButtonTopicsLockedByMe";
            this.radioButtonTopicsLockedByMe.Size = new System.Drawing.Size(123, 17);
            this.radioButtonTopicsLockedByMe.TabIndex = 3;
            this.radioButtonTopicsLockedByMe.TabStop = true;
            this.radioButtonTopicsLockedByMe.Text = "Topics locked by me";
            this.radioButtonTopicsLockedByMe.UseVisualStyleBackColor = true;
            this.radioButtonTopicsLockedByMe.CheckedChanged += new System.EventHandler(this.radioButtonTopicsLockedByMe_CheckedChanged);
            // 
            // radioButtonAllAvailableTopics
            // 
            this.radioButtonAllAvailableTopics.AutoSize = true;
            this.radioButtonAllAvailableTopics.Location = new System.Drawing.Point(112, 37);
            this.radioButtonAllAvailableTopics.Name = "radioButtonAllAvailableTopics";
            this.radioButtonAllAvailableTopics.Size = new System.Drawing.Size(112, 17);
            this.radioButtonAllAvailableTopics.TabIndex = 2;
            this.radioButtonAllAvailableTopics.TabStop = true;
            this.radioButtonAllAvailableTopics.Text = "All available topics";
            this.radioButtonAllAvailableTopics.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButtonAllAvailableTopics.UseVisualStyleBackColor = true;
            this.radioButtonAllAvailableTopics.CheckedChanged += new System.EventHandler(this.radioButtonAllAvailableTopics_CheckedChanged);
            // 
            // radioButtonCompletePublication
            // 
            this.radioButtonCompletePublication.AutoSize = true;
            this.radioButtonCompletePublication.Location = new System.Drawing.Point(112, 14);
            this.radioButtonCompletePublication.Name = "radioButtonCompletePublication";
            this.radioButtonCompletePublication.Size = new System.Drawing.Size(123, 17);
            this.radioButtonCompletePublication.TabIndex = 1;
            this.radioButtonCompletePublication.TabStop = true;
            this.radioButtonCompletePublication.Text = "Complete publication";
            this.radioButtonCompletePublication.UseVisualStyleBackColor = true;
            this.radioButtonCompletePublication.CheckedChanged += new System.EventHandler(this.radioButtonCompletePublication_CheckedChanged);
            // 
            // labelDefaultCheckoutMode
            // 
            this.labelDefaultCheckoutMode.AutoSize = true;
            this.labelDefaultCheckoutMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDefaultCheckoutMode.Location = new System.Drawing.Point(6, 16);
            this.labelDefaultCheckoutMode.Name = "labelDefaultCheckoutMode";
            this.labelDefaultCheckoutMode.Size = new System.Drawing.Size(100, 13);
            this.labelDefaultCheckoutMode.TabIndex = 0;
            this.labelDefaultCheckoutMode.Text = "Send for review:";
            this.toolTip1.SetToolTip(this.labelDefaultCheckoutMode, "Default setting for send for review");
            // 
            // labelCustomTimeZone
            // 
            this.labelCustomTimeZone.AutoSize = true;
            this.labelCustomTimeZone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCustomTimeZone.Location = new System.Drawing.Point(6, 16);
            this.labelCustomTimeZone.Name = "labelCustomTimeZone";
            this.labelCustomTimeZone.Size = new System.Drawing.Size(110, 13);
            this.labelCustomTimeZone.TabIndex = 1;
            this.labelCustomTimeZone.Text = "Custom time zone:";
            this.toolTip1.SetToolTip(this.labelCustomTimeZone, "Custom time zone for project due date");
            // 
            // groupBoxDebugging
            // 
            this.groupBoxDebugging.Controls.Add(this.checkBoxShowLog);
            this.groupBoxDebugging.Controls.Add(this.checkBoxExtraLogging);
            this.groupBoxDebugging.Controls.Add(this.checkBoxRemoveProjectTemp);
            this.groupBoxDebugging.Location = new System.Drawing.Point(12, 445);
            this.groupBoxDebugging.Name = "groupBoxDebugging";
            this.groupBoxDebugging.Size = new System.Drawing.Size(426, 91);
            this.groupBoxDebugging.TabIndex = 15;
            this.groupBoxDebugging.TabStop = false;
            this.groupBoxDebugging.Text = "Debugging";
            // 
            // checkBoxShowLog
            // 
            this.checkBoxShowLog.AutoSize = true;
            this.checkBoxShowLog.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxShowLog.Location = new System.Drawing.Point(7, 67);
            this.checkBoxShowLog.Name = "checkBoxShowLog";
            this.checkBoxShowLog.Size = new System.Drawing.Size(141, 17);
            this.checkBoxShowLog.TabIndex = 2;
            this.checkBoxShowLog.Text = "Always show the log";
            this.checkBoxShowLog.UseVisualStyleBackColor = true;
            this.checkBoxShowLog.CheckedChanged += new System.EventHandler(this.checkBoxShowLog_CheckedChanged);
            // 
            // checkBoxExtraLogging
            // 
            this.checkBoxExtraLogging.AutoSize = true;
            this.checkBoxExtraLogging.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxExtraLogging.Location = new System.Drawing.Point(7, 44);
            this.checkBoxExtraLogging.Name = "checkBoxExtraLogging";
            this.checkBoxExtraLogging.Size = new System.Drawing.Size(212, 17);
            this.checkBoxExtraLogging.TabIndex = 1;
            this.checkBoxExtraLogging.Text = "Log advanced debug information";
            this.checkBoxExtraLogging.UseVisualStyleBackColor = true;
            this.checkBoxExtraLogging.CheckedChanged += new System.EventHandler(this.checkBoxExtraLogging_CheckedChanged);
            // 
            // checkBoxRemoveProjectTemp
            // 
            this.checkBoxRemoveProjectTemp.AutoSize = true;
            this.checkBoxRemoveProjectTemp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxRemoveProjectTemp.Location = new System.Drawing.Point(7, 20);
            this.checkBoxRemoveProjectTemp.Name = "checkBoxRemoveProjectTemp";
            this.checkBoxRemoveProjectTemp.Size = new System.Drawing.Size(201, 17);
            this.checkBoxRemoveProjectTemp.TabIndex = 0;
            this.checkBoxRemoveProjectTemp.Text = "Remove project temporary files";
            this.checkBoxRemoveProjectTemp.UseVisualStyleBackColor = true;
            this.checkBoxRemoveProjectTemp.CheckedChanged += new System.EventHandler(this.checkBoxRemoveProjectTemp_CheckedChanged);
            // 
            // OptionsDialog
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(448, 575);
            this.Controls.Add(this.groupBoxDebugging);
            this.Controls.Add(this.groupBoxProject);
            this.Controls.Add(this.groupBoxReviewerServer);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionsDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Reviewer Projects Options";
            this.Load += new System.EventHandler(this.OptionsDialog_Load);
            this.groupBoxReviewerServer.ResumeLayout(false);
            this.groupBoxReviewerServer.PerformLayout();
            this.groupBoxProject.ResumeLayout(false);
            this.groupBoxProject.PerformLayout();
            this.groupBoxProjectCMS.ResumeLayout(false);
            this.groupBoxProjectCMS.PerformLayout();
            this.groupBoxAddendumIntegration.ResumeLayout(false);
            this.groupBoxAddendumIntegration.PerformLayout();
            this.groupBoxDebugging.ResumeLayout(false);
            this.groupBoxDebugging.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
