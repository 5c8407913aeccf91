/*
 * A modal, fixed-size form that shows a document's title and file name and lets the user pick the
 * folder where the main project document will be saved. The constructor fills the two value labels
 * and binds the read-only path box to Path. The "..." button opens a folder browser and writes the
 * chosen folder back to both Path and the box. OK closes with DialogResult.OK and leaves Path as
 * chosen. The caller reads Path after ShowDialog returns.
 */
using System;
using System.Windows.Forms;

namespace JALBENO.UI
{
    public class RestoreLocationDialog : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;

        public string Path { get; set; }

        private System.Windows.Forms.Label labelMessage;
        private System.Windows.Forms.Label labelDocPath;
        private System.Windows.Forms.TextBox textBoxPath;
        private System.Windows.Forms.Button buttonChoosePath;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Label labelDocName;
        private System.Windows.Forms.Label labelFileName;
        private System.Windows.Forms.Label labelDocTitle;
        private System.Windows.Forms.Label labelDocTitleValue;

        public RestoreLocationDialog(string title, string fileName, string path)
        {
            // Must run first, because the labels and the text box are created there and the lines
            // below would otherwise use null fields.
            InitializeComponent();
            labelDocTitleValue.Text = title;
            labelFileName.Text = fileName;
            Path = path;
            // Path must be set before binding, since the box takes its first value from it. The
            // form raises no change notice for Path, so later updates must set the text box
            // directly.
            textBoxPath.DataBindings.Add("Text", this, "Path");            
        }

        private void buttonChoosePath_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog())
            {
                // Opens the browser at the current path. New folders may be created there.
                folderBrowserDialog.SelectedPath = Path;
                folderBrowserDialog.ShowNewFolderButton = true;
                folderBrowserDialog.Description = "Select main document folder...";
                // Only OK in the browser changes Path, so cancelling the browser keeps the
                // previous folder.
                if (folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
                {
                    Path = folderBrowserDialog.SelectedPath;
                    // Pushed to the read-only box by hand, because the binding does not follow Path.
                    textBoxPath.Text = Path;
                }
            }
        
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // Path is returned as it stands, since the read-only box offers no other way to change
            // it.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Cancel clears Path so the caller gets null. Closing with the title-bar button leaves
            // Path as it was, so callers should check DialogResult.
            Path = null;
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the ten controls. The path box is read-only and out of the tab order,
        /// so only the "..." button can change the path.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelMessage = new System.Windows.Forms.Label();
            this.labelDocPath = new System.Windows.Forms.Label();
            this.textBoxPath = new System.Windows.Forms.TextBox();
            this.buttonChoosePath = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.labelDocName = new System.Windows.Forms.Label();
            this.labelFileName = new System.Windows.Forms.Label();
            this.labelDocTitle = new System.Windows.Forms.Label();
            this.labelDocTitleValue = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelMessage
            // 
            this.labelMessage.Location = new System.Drawing.Point(12, 9);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(556, 28);
            this.labelMessage.TabIndex = 0;
            this.labelMessage.Text = "The main project document will be saved at the location below together with all r" +
    "eferenced files.";
            // 
            // labelDocPath
            // 
            this.labelDocPath.AutoSize = true;
            this.labelDocPath.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDocPath.Location = new System.Drawing.Point(12, 84);
            this.labelDocPath.Name = "labelDocPath";
            this.labelDocPath.Size = new System.Drawing.Size(60, 13);
            this.labelDocPath.TabIndex = 1;
            this.labelDocPath.Text = "File path:";
            // 
            // textBoxPath
            // 
            this.textBoxPath.Location = new System.Drawing.Point(114, 81);
            this.textBoxPath.Name = "textBoxPath";
            this.textBoxPath.ReadOnly = true;
            this.textBoxPath.Size = new System.Drawing.Size(421, 20);
            this.textBoxPath.TabIndex = 1;
            this.textBoxPath.TabStop = false;
            // 
            // buttonChoosePath
            // 
            this.buttonChoosePath.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonChoosePath.Location = new System.Drawing.Point(541, 79);
            this.buttonChoosePath.Name = "buttonChoosePath";
            this.buttonChoosePath.Size = new System.Drawing.Size(31, 23);
            this.buttonChoosePath.TabIndex = 1;
            this.buttonChoosePath.Text = "...";
            this.buttonChoosePath.UseVisualStyleBackColor = true;
            this.buttonChoosePath.Click += new System.EventHandler(this.buttonChoosePath_Click);
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new System.Drawing.Point(416, 117);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 0;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(497, 117);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // labelDocName
            // 
            this.labelDocName.AutoSize = true;
            this.labelDocName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDocName.Location = new System.Drawing.Point(12, 61);
            this.labelDocName.Name = "labelDocName";
            this.labelDocName.Size = new System.Drawing.Size(65, 13);
            this.labelDocName.TabIndex = 6;
            this.labelDocName.Text = "File name:";
            // 
            // labelFileName
            // 
            this.labelFileName.AutoSize = true;
            this.labelFileName.Location = new System.Drawing.Point(111, 61);
            this.labelFileName.Name = "labelFileName";
            this.labelFileName.Size = new System.Drawing.Size(53, 13);
            this.labelFileName.TabIndex = 7;
            this.labelFileName.Text = "Unknown";
            // 
            // labelDocTitle
            // 
            this.labelDocTitle.AutoSize = true;
            this.labelDocTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDocTitle.Location = new System.Drawing.Point(12, 37);
            this.labelDocTitle.Name = "labelDocTitle";
            this.labelDocTitle.Size = new System.Drawing.Size(93, 13);
            this.labelDocTitle.TabIndex = 8;
            this.labelDocTitle.Text = "Document title:";
            // 
            // labelDocTitleValue
            // 
            this.labelDocTitleValue.AutoSize = true;
            this.labelDocTitleValue.Location = new System.Drawing.Point(111, 37);
            this.labelDocTitleValue.Name = "labelDocTitleValue";
            this.labelDocTitleValue.Size = new System.Drawing.Size(53, 13);
            this.labelDocTitleValue.TabIndex = 9;
            this.labelDocTitleValue.Text = "Unknown";
            // 
            // RestoreLocationDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(583, 148);
            this.Controls.Add(this.labelDocTitleValue);
            this.Controls.Add(this.labelDocTitle);
            this.Controls.Add(this.labelFileName);
            this.Controls.Add(this.labelDocName);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonChoosePath);
            this.Controls.Add(this.textBoxPath);
            this.Controls.Add(this.labelDocPath);
            this.Controls.Add(this.labelMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RestoreLocationDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Restore Location";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
