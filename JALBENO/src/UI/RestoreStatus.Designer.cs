namespace JALBENO.UI
{
   partial class RestoreStatus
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
         this.labelInfo = new System.Windows.Forms.Label();
         this.listViewItems = new System.Windows.Forms.ListView();
         this.columnTitle = new System.Windows.Forms.ColumnHeader();
         this.columnFileName = new System.Windows.Forms.ColumnHeader();
         this.columnDestination = new System.Windows.Forms.ColumnHeader();
         this.columnStatus = new System.Windows.Forms.ColumnHeader();
         this.buttonOK = new System.Windows.Forms.Button();
         this.SuspendLayout();
         // 
         // labelInfo
         // 
         this.labelInfo.AutoSize = true;
         this.labelInfo.Location = new System.Drawing.Point(12, 16);
         this.labelInfo.Name = "labelInfo";
         this.labelInfo.Size = new System.Drawing.Size(214, 13);
         this.labelInfo.TabIndex = 0;
         this.labelInfo.Text = "The following documents have been restored:";
         // 
         // listViewItems
         // 
         this.listViewItems.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnTitle,
            this.columnFileName,
            this.columnDestination,
            this.columnStatus});
         this.listViewItems.FullRowSelect = true;
         this.listViewItems.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
         this.listViewItems.Location = new System.Drawing.Point(12, 34);
         this.listViewItems.MultiSelect = false;
         this.listViewItems.Name = "listViewItems";
         this.listViewItems.Size = new System.Drawing.Size(576, 238);
         this.listViewItems.TabIndex = 1;
         this.listViewItems.UseCompatibleStateImageBehavior = false;
         this.listViewItems.View = System.Windows.Forms.View.Details;
         // 
         // columnTitle
         // 
         this.columnTitle.Text = "Title";
         this.columnTitle.Width = 170;
         // 
         // columnFileName
         // 
         this.columnFileName.Text = "File name";
         this.columnFileName.Width = 130;
         // 
         // columnDestination
         // 
         this.columnDestination.Text = "Destination";
         this.columnDestination.Width = 200;
         // 
         // columnStatus
         // 
         this.columnStatus.Text = "Status";
         this.columnStatus.Width = 65;
         // 
         // buttonOK
         // 
         this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
         this.buttonOK.Location = new System.Drawing.Point(513, 284);
         this.buttonOK.Name = "buttonOK";
         this.buttonOK.Size = new System.Drawing.Size(75, 23);
         this.buttonOK.TabIndex = 2;
         this.buttonOK.Text = "OK";
         this.buttonOK.UseVisualStyleBackColor = true;
         // 
         // RestoreStatus
         // 
         this.AcceptButton = this.buttonOK;
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.CancelButton = this.buttonOK;
         this.ClientSize = new System.Drawing.Size(600, 319);
         this.Controls.Add(this.buttonOK);
         this.Controls.Add(this.listViewItems);
         this.Controls.Add(this.labelInfo);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "RestoreStatus";
         this.ShowInTaskbar = false;
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
         this.Text = "Restore Status";
         this.ResumeLayout(false);
         this.PerformLayout();
      }

      #endregion

      private System.Windows.Forms.Label labelInfo;
      private System.Windows.Forms.ListView listViewItems;
      private System.Windows.Forms.ColumnHeader columnTitle;
      private System.Windows.Forms.ColumnHeader columnFileName;
      private System.Windows.Forms.ColumnHeader columnDestination;
      private System.Windows.Forms.ColumnHeader columnStatus;
      private System.Windows.Forms.Button buttonOK;
   }
}
