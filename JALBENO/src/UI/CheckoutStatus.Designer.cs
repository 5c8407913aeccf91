namespace JALBENO.UI
{
   partial class CheckoutStatus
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
         this.columnDocument = new System.Windows.Forms.ColumnHeader();
         this.columnReviewable = new System.Windows.Forms.ColumnHeader();
         this.columnLock = new System.Windows.Forms.ColumnHeader();
         this.columnAction = new System.Windows.Forms.ColumnHeader();
         this.buttonContinue = new System.Windows.Forms.Button();
         this.buttonCancel = new System.Windows.Forms.Button();
         this.SuspendLayout();
         // 
         // labelInfo
         // 
         this.labelInfo.Location = new System.Drawing.Point(12, 9);
         this.labelInfo.Name = "labelInfo";
         this.labelInfo.Size = new System.Drawing.Size(496, 30);
         this.labelInfo.TabIndex = 0;
         this.labelInfo.Text = "Reviewable documents from the repository that are not locked by you will be skipped. Click Continue to send the other documents.";
         // 
         // listViewItems
         // 
         this.listViewItems.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnDocument,
            this.columnReviewable,
            this.columnLock,
            this.columnAction});
         this.listViewItems.FullRowSelect = true;
         this.listViewItems.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
         this.listViewItems.Location = new System.Drawing.Point(12, 42);
         this.listViewItems.MultiSelect = false;
         this.listViewItems.Name = "listViewItems";
         this.listViewItems.ShowItemToolTips = true;
         this.listViewItems.Size = new System.Drawing.Size(496, 230);
         this.listViewItems.TabIndex = 1;
         this.listViewItems.UseCompatibleStateImageBehavior = false;
         this.listViewItems.View = System.Windows.Forms.View.Details;
         // 
         // columnDocument
         // 
         this.columnDocument.Text = "Document";
         this.columnDocument.Width = 230;
         // 
         // columnReviewable
         // 
         this.columnReviewable.Text = "Reviewable";
         this.columnReviewable.Width = 70;
         // 
         // columnLock
         // 
         this.columnLock.Text = "Lock status";
         this.columnLock.Width = 115;
         // 
         // columnAction
         // 
         this.columnAction.Text = "Action";
         this.columnAction.Width = 55;
         // 
         // buttonContinue
         // 
         this.buttonContinue.DialogResult = System.Windows.Forms.DialogResult.OK;
         this.buttonContinue.Location = new System.Drawing.Point(351, 284);
         this.buttonContinue.Name = "buttonContinue";
         this.buttonContinue.Size = new System.Drawing.Size(76, 23);
         this.buttonContinue.TabIndex = 2;
         this.buttonContinue.Text = "Continue";
         this.buttonContinue.UseVisualStyleBackColor = true;
         // 
         // buttonCancel
         // 
         this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.buttonCancel.Location = new System.Drawing.Point(433, 284);
         this.buttonCancel.Name = "buttonCancel";
         this.buttonCancel.Size = new System.Drawing.Size(75, 23);
         this.buttonCancel.TabIndex = 3;
         this.buttonCancel.Text = "Cancel";
         this.buttonCancel.UseVisualStyleBackColor = true;
         // 
         // CheckoutStatus
         // 
         this.AcceptButton = this.buttonContinue;
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.CancelButton = this.buttonCancel;
         this.ClientSize = new System.Drawing.Size(520, 319);
         this.Controls.Add(this.buttonCancel);
         this.Controls.Add(this.buttonContinue);
         this.Controls.Add(this.listViewItems);
         this.Controls.Add(this.labelInfo);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "CheckoutStatus";
         this.ShowInTaskbar = false;
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
         this.Text = "Checkout Status";
         this.ResumeLayout(false);
      }

      #endregion

      private System.Windows.Forms.Label labelInfo;
      private System.Windows.Forms.ListView listViewItems;
      private System.Windows.Forms.ColumnHeader columnDocument;
      private System.Windows.Forms.ColumnHeader columnReviewable;
      private System.Windows.Forms.ColumnHeader columnLock;
      private System.Windows.Forms.ColumnHeader columnAction;
      private System.Windows.Forms.Button buttonContinue;
      private System.Windows.Forms.Button buttonCancel;
   }
}
