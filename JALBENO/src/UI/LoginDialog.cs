/*
 * Collects a user name and password for a fixed, read-only server address and passes them to the
 * connector's checkLogin, closing with OK and the accepted name on success. The constructor fills
 * the address and user-name boxes, and Load moves focus to the password box when a name is preset.
 * The password box must hold text before Login is enabled. Enter and Escape act as Login and
 * Cancel through AcceptButton and CancelButton. Help is handed to the controller reached through
 * the connector.
 */
using System;
using System.Windows.Forms;
using JALBENO.Connector;

namespace JALBENO.UI
{
    /// <summary>
    /// Modal login form; DialogResult becomes OK only after the connector accepts the credentials.
    /// </summary>
    public class LoginDialog : Form
    {
        private Label labelUserName;
        private Label labelPassword;
        private TextBox textBoxUserName;
        private TextBox textBoxPassword;
        private Button buttonLogin;
        private Button buttonCancel;
        private Label labelServer;
        private TextBox textBoxUrl;
        private Button buttonHelp;


        /// <summary>
        /// Holds the name passed to the constructor until a login succeeds, then the accepted name,
        /// so callers read it after the dialog closes.
        /// </summary>
        public string UserName { get; set; }
        

        // Support

        ReviewerConnector Connector { get; set; }


        // Constructor

        public LoginDialog(ReviewerConnector connector, String username, String url)
        {
            InitializeComponent();

            Connector = connector;

            textBoxUrl.Text = url;
            UserName = username;

            // Setting Text here fires textBoxUserName_TextChanged, so a non-empty preset name
            // already enables the password box before Load runs.
            textBoxUserName.Text = username;

            // Stays None until a successful login or a cancel sets it.
            DialogResult = DialogResult.None;
        }


        // Layout

        private void InitializeComponent()
        {
            this.labelUserName = new System.Windows.Forms.Label();
            this.labelPassword = new System.Windows.Forms.Label();
            this.textBoxUserName = new System.Windows.Forms.TextBox();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.buttonLogin = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.labelServer = new System.Windows.Forms.Label();
            this.textBoxUrl = new System.Windows.Forms.TextBox();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelUserName
            // 
            this.labelUserName.AutoSize = true;
            this.labelUserName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.labelUserName.Location = new System.Drawing.Point(12, 38);
            this.labelUserName.Name = "labelUserName";
            this.labelUserName.Size = new System.Drawing.Size(67, 13);
            this.labelUserName.TabIndex = 0;
            this.labelUserName.Text = "Username:";
            // 
            // labelPassword
            // 
            this.labelPassword.AutoSize = true;
            this.labelPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.labelPassword.Location = new System.Drawing.Point(12, 64);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Size = new System.Drawing.Size(65, 13);
            this.labelPassword.TabIndex = 1;
            this.labelPassword.Text = "Password:";
            // 
            // textBoxUserName
            // 
            this.textBoxUserName.Location = new System.Drawing.Point(114, 35);
            this.textBoxUserName.Name = "textBoxUserName";
            this.textBoxUserName.Size = new System.Drawing.Size(304, 20);
            this.textBoxUserName.TabIndex = 2;
            this.textBoxUserName.TextChanged += new System.EventHandler(this.textBoxUserName_TextChanged);
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Enabled = false;
            this.textBoxPassword.Location = new System.Drawing.Point(114, 61);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.Size = new System.Drawing.Size(304, 20);
            this.textBoxPassword.TabIndex = 3;
            this.textBoxPassword.UseSystemPasswordChar = true;
            this.textBoxPassword.TextChanged += new System.EventHandler(this.textBoxPassword_TextChanged);
            // 
            // buttonLogin
            // 
            this.buttonLogin.Enabled = false;
            this.buttonLogin.Location = new System.Drawing.Point(262, 87);
            this.buttonLogin.Name = "buttonLogin";
            this.buttonLogin.Size = new System.Drawing.Size(75, 23);
            this.buttonLogin.TabIndex = 4;
            this.buttonLogin.Text = "Login";
            this.buttonLogin.UseVisualStyleBackColor = true;
            this.buttonLogin.Click += new System.EventHandler(this.buttonLogin_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(343, 87);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // labelServer
            // 
            this.labelServer.AutoSize = true;
            this.labelServer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.labelServer.Location = new System.Drawing.Point(12, 13);
            this.labelServer.Name = "labelServer";
            this.labelServer.Size = new System.Drawing.Size(96, 13);
            this.labelServer.TabIndex = 6;
            this.labelServer.Text = "Server address:";
            // 
            // textBoxUrl
            // 
            this.textBoxUrl.Location = new System.Drawing.Point(114, 10);
            this.textBoxUrl.Name = "textBoxUrl";
            this.textBoxUrl.ReadOnly = true;
            this.textBoxUrl.Size = new System.Drawing.Size(304, 20);
            this.textBoxUrl.TabIndex = 7;
            this.textBoxUrl.TabStop = false;
            // 
            // buttonHelp
            // 
            this.buttonHelp.Location = new System.Drawing.Point(15, 87);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(75, 23);
            this.buttonHelp.TabIndex = 14;
            this.buttonHelp.Text = "Help";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // LoginDialog
            // 
            this.AcceptButton = this.buttonLogin;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(430, 118);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.textBoxUrl);
            this.Controls.Add(this.labelServer);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonLogin);
            this.Controls.Add(this.textBoxPassword);
            this.Controls.Add(this.textBoxUserName);
            this.Controls.Add(this.labelPassword);
            this.Controls.Add(this.labelUserName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoginDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Reviewer Login";
            this.Load += new System.EventHandler(this.LoginDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }


        // Events

        private void LoginDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!DialogResult.Equals(DialogResult.OK))
            {
                DialogResult = DialogResult.Cancel;
            }
        }


        private void LoginDialog_Load(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(textBoxUserName.Text))
            {
                textBoxPassword.Enabled = true;
                // With a preset user name, focus goes straight to the password box.
                textBoxPassword.Select();
            }
        }


        private void textBoxUserName_TextChanged(object sender, EventArgs e)
        {
            // The password box starts disabled and follows whether a user name is present.
            textBoxPassword.Enabled = textBoxUserName.Text.Length > 0;
        }
        

        private void textBoxPassword_TextChanged(object sender, EventArgs e)
        {
            // Login is only ever enabled here, never disabled again, so fields cleared later are
            // caught by the check in buttonLogin_Click.
            if (textBoxPassword.Enabled && textBoxPassword.Text.Length > 0)
            {
                buttonLogin.Enabled = true;
            }
        }


        private void buttonLogin_Click(object sender, EventArgs e)
        {
            // A blank field shows a warning and returns without calling the connector, leaving
            // DialogResult unchanged.
            if (String.IsNullOrEmpty(textBoxUserName.Text) || String.IsNullOrEmpty(textBoxPassword.Text))
            {
                MessageBox.Show("User Name and Password cannnot be left blank!", "Missing Information",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                
                return;
            }

            // On failure the dialog stays open for another try; UserName is updated only on
            // success.
            if (Connector.checkLogin(textBoxUserName.Text, textBoxPassword.Text, this))
            {
                UserName = textBoxUserName.Text;
                // Only this path sets OK; every other way of closing leaves the result as Cancel
                // or None.
                DialogResult = DialogResult.OK;
                Close();
            }
        }


        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // The button's own DialogResult property is also Cancel, so Escape and a click give
            // the same result.
            DialogResult = DialogResult.Cancel;
            Close();
        }


        private void buttonHelp_Click(object sender, EventArgs e)
        {
            // Shows the login help topic while the dialog stays open with its fields intact.
            Connector.Controller.showHelp(JALBENO.Connector.Help.Topic.Login);
        }
    }
}
