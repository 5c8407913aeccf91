using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace JALBENO.UI
{
	partial class DetailsDialog
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.panelMain = new System.Windows.Forms.Panel();
			this.label2Value = new System.Windows.Forms.Label();
			this.label1Value = new System.Windows.Forms.Label();
			this.label2Name = new System.Windows.Forms.Label();
			this.label1Name = new System.Windows.Forms.Label();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.buttonOK = new System.Windows.Forms.Button();
			this.panelOptional = new System.Windows.Forms.Panel();
			this.label4Value = new System.Windows.Forms.Label();
			this.label4Name = new System.Windows.Forms.Label();
			this.label3Value = new System.Windows.Forms.Label();
			this.label3Name = new System.Windows.Forms.Label();
			this.panelOther = new System.Windows.Forms.Panel();
			this.label5Name = new System.Windows.Forms.Label();
			this.listBoxDetails = new System.Windows.Forms.ListBox();
			this.panelList = new System.Windows.Forms.Panel();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
			this.panelMain.SuspendLayout();
			this.panelButtons.SuspendLayout();
			this.panelOptional.SuspendLayout();
			this.panelOther.SuspendLayout();
			this.panelList.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelMain
			// 
			this.panelMain.BackColor = System.Drawing.SystemColors.Control;
			this.panelMain.Controls.Add(this.label2Value);
			this.panelMain.Controls.Add(this.label1Value);
			this.panelMain.Controls.Add(this.label2Name);
			this.panelMain.Controls.Add(this.label1Name);
			this.panelMain.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelMain.Location = new System.Drawing.Point(0, 0);
			this.panelMain.Name = "panelMain";
			this.panelMain.Size = new System.Drawing.Size(386, 53);
			this.panelMain.TabIndex = 0;
			// 
			// label2Value
			// 
			this.label2Value.AutoSize = true;
			this.label2Value.Location = new System.Drawing.Point(117, 32);
			this.label2Value.Name = "label2Value";
			this.label2Value.Size = new System.Drawing.Size(62, 13);
			this.label2Value.TabIndex = 3;
			this.label2Value.Text = "label2Value";
			// 
			// label1Value
			// 
			this.label1Value.AutoSize = true;
			this.label1Value.Location = new System.Drawing.Point(117, 9);
			this.label1Value.Name = "label1Value";
			this.label1Value.Size = new System.Drawing.Size(62, 13);
			this.label1Value.TabIndex = 2;
			this.label1Value.Text = "label1Value";
			// 
			// label2Name
			// 
			this.label2Name.AutoSize = true;
			this.label2Name.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.label2Name.Location = new System.Drawing.Point(13, 32);
			this.label2Name.Name = "label2Name";
			this.label2Name.Size = new System.Drawing.Size(73, 13);
			this.label2Name.TabIndex = 1;
			this.label2Name.Text = "label2Name";
			// 
			// label1Name
			// 
			this.label1Name.AutoSize = true;
			this.label1Name.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.label1Name.Location = new System.Drawing.Point(13, 10);
			this.label1Name.Name = "label1Name";
			this.label1Name.Size = new System.Drawing.Size(73, 13);
			this.label1Name.TabIndex = 0;
			this.label1Name.Text = "label1Name";
			// 
			// panelButtons
			// 
			this.panelButtons.BackColor = System.Drawing.SystemColors.Control;
			this.panelButtons.Controls.Add(this.buttonOK);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.Location = new System.Drawing.Point(0, 303);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(386, 32);
			this.panelButtons.TabIndex = 1;
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonOK.Location = new System.Drawing.Point(299, 4);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 3;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// panelOptional
			// 
			this.panelOptional.BackColor = System.Drawing.SystemColors.Control;
			this.panelOptional.Controls.Add(this.label4Value);
			this.panelOptional.Controls.Add(this.label4Name);
			this.panelOptional.Controls.Add(this.label3Value);
			this.panelOptional.Controls.Add(this.label3Name);
			this.panelOptional.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelOptional.Location = new System.Drawing.Point(0, 53);
			this.panelOptional.Name = "panelOptional";
			this.panelOptional.Size = new System.Drawing.Size(386, 50);
			this.panelOptional.TabIndex = 2;
			// 
			// label4Value
			// 
			this.label4Value.AutoSize = true;
			this.label4Value.Location = new System.Drawing.Point(117, 28);
			this.label4Value.Name = "label4Value";
			this.label4Value.Size = new System.Drawing.Size(62, 13);
			this.label4Value.TabIndex = 3;
			this.label4Value.Text = "label4Value";
			// 
			// label4Name
			// 
			this.label4Name.AutoSize = true;
			this.label4Name.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.label4Name.Location = new System.Drawing.Point(13, 28);
			this.label4Name.Name = "label4Name";
			this.label4Name.Size = new System.Drawing.Size(73, 13);
			this.label4Name.TabIndex = 2;
			this.label4Name.Text = "label4Name";
			// 
			// label3Value
			// 
			this.label3Value.AutoSize = true;
			this.label3Value.Location = new System.Drawing.Point(117, 7);
			this.label3Value.Name = "label3Value";
			this.label3Value.Size = new System.Drawing.Size(62, 13);
			this.label3Value.TabIndex = 1;
			this.label3Value.Text = "label3Value";
			// 
			// label3Name
			// 
			this.label3Name.AutoSize = true;
			this.label3Name.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.label3Name.Location = new System.Drawing.Point(13, 7);
			this.label3Name.Name = "label3Name";
			this.label3Name.Size = new System.Drawing.Size(73, 13);
			this.label3Name.TabIndex = 0;
			this.label3Name.Text = "label3Name";
			// 
			// panelOther
			// 
			this.panelOther.BackColor = System.Drawing.SystemColors.Control;
			this.panelOther.Controls.Add(this.label5Name);
			this.panelOther.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelOther.Location = new System.Drawing.Point(0, 103);
			this.panelOther.Name = "panelOther";
			this.panelOther.Size = new System.Drawing.Size(386, 28);
			this.panelOther.TabIndex = 4;
			// 
			// label5Name
			// 
			this.label5Name.AutoSize = true;
			this.label5Name.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.label5Name.Location = new System.Drawing.Point(13, 13);
			this.label5Name.Name = "label5Name";
			this.label5Name.Size = new System.Drawing.Size(73, 13);
			this.label5Name.TabIndex = 0;
			this.label5Name.Text = "label5Name";
			// 
			// listBoxDetails
			// 
			this.listBoxDetails.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listBoxDetails.FormattingEnabled = true;
			this.listBoxDetails.Location = new System.Drawing.Point(13, 0);
			this.listBoxDetails.Margin = new System.Windows.Forms.Padding(0);
			this.listBoxDetails.Name = "listBoxDetails";
			this.listBoxDetails.Size = new System.Drawing.Size(360, 160);
			this.listBoxDetails.TabIndex = 0;
			this.listBoxDetails.MouseMove += new System.Windows.Forms.MouseEventHandler(this.listBox_OnListBoxMouseMove);
			// 
			// panelList
			// 
			this.panelList.BackColor = System.Drawing.SystemColors.Control;
			this.panelList.Controls.Add(this.listBoxDetails);
			this.panelList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelList.Location = new System.Drawing.Point(0, 131);
			this.panelList.Name = "panelList";
			this.panelList.Padding = new System.Windows.Forms.Padding(13, 0, 13, 0);
			this.panelList.Size = new System.Drawing.Size(386, 172);
			this.panelList.TabIndex = 5;
			// 
			// DetailsDialog
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.CancelButton = this.buttonOK;
			this.ClientSize = new System.Drawing.Size(386, 335);
			this.Controls.Add(this.panelList);
			this.Controls.Add(this.panelOther);
			this.Controls.Add(this.panelOptional);
			this.Controls.Add(this.panelButtons);
			this.Controls.Add(this.panelMain);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(150, 125);
			this.Name = "DetailsDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Details";
			this.panelMain.ResumeLayout(false);
			this.panelMain.PerformLayout();
			this.panelButtons.ResumeLayout(false);
			this.panelOptional.ResumeLayout(false);
			this.panelOptional.PerformLayout();
			this.panelOther.ResumeLayout(false);
			this.panelOther.PerformLayout();
			this.panelList.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		private System.Windows.Forms.Panel panelMain;
		private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.Panel panelOptional;
		private System.Windows.Forms.Label label2Name;
		private System.Windows.Forms.Label label1Name;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Label label2Value;
		private System.Windows.Forms.Label label1Value;
		private System.Windows.Forms.Label label4Value;
		private System.Windows.Forms.Label label4Name;
		private System.Windows.Forms.Label label3Value;
		private System.Windows.Forms.Label label3Name;
		private System.Windows.Forms.Panel panelOther;
		private System.Windows.Forms.Label label5Name;
		private System.Windows.Forms.ListBox listBoxDetails;
		private System.Windows.Forms.Panel panelList;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.ToolTip toolTip2;
	}
}
