namespace JALBENO.UI
{
   partial class ChangeAuthors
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
         this.listBoxAvailable = new System.Windows.Forms.ListBox();
         this.listBoxAuthors = new System.Windows.Forms.ListBox();
         this.buttonAdd = new System.Windows.Forms.Button();
         this.buttonRemove = new System.Windows.Forms.Button();
         this.buttonOK = new System.Windows.Forms.Button();
         this.labelAvailable = new System.Windows.Forms.Label();
         this.labelAuthors = new System.Windows.Forms.Label();
         this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
         this.buttonCancel = new System.Windows.Forms.Button();
         this.buttonHelp = new System.Windows.Forms.Button();
         this.SuspendLayout();
         // 
         // listBoxAvailable
         // 
         this.listBoxAvailable.FormattingEnabled = true;
         this.listBoxAvailable.Location = new System.Drawing.Point(12, 34);
         this.listBoxAvailable.Name = "listBoxAvailable";
         this.listBoxAvailable.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
         this.listBoxAvailable.Size = new System.Drawing.Size(180, 238);
         this.listBoxAvailable.Sorted = true;
         this.listBoxAvailable.TabIndex = 0;
         // 
         // listBoxAuthors
         // 
         this.listBoxAuthors.FormattingEnabled = true;
         this.listBoxAuthors.Location = new System.Drawing.Point(254, 34);
         this.listBoxAuthors.Name = "listBoxAuthors";
         this.listBoxAuthors.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
         this.listBoxAuthors.Size = new System.Drawing.Size(180, 238);
         this.listBoxAuthors.Sorted = true;
         this.listBoxAuthors.TabIndex = 3;
         // 
         // buttonAdd
         // 
         this.buttonAdd.Location = new System.Drawing.Point(198, 124);
         this.buttonAdd.Name = "buttonAdd";
         this.buttonAdd.Size = new System.Drawing.Size(50, 23);
         this.buttonAdd.TabIndex = 1;
         this.buttonAdd.Text = ">>";
         this.toolTip1.SetToolTip(this.buttonAdd, "Add author");
         this.buttonAdd.UseVisualStyleBackColor = true;
         this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
         // 
         // buttonRemove
         // 
         this.buttonRemove.Location = new System.Drawing.Point(198, 153);
         this.buttonRemove.Name = "buttonRemove";
         this.buttonRemove.Size = new System.Drawing.Size(50, 23);
         this.buttonRemove.TabIndex = 2;
         this.buttonRemove.Text = "<<";
         this.toolTip1.SetToolTip(this.buttonRemove, "Remove author");
         this.buttonRemove.UseVisualStyleBackColor = true;
         this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
         // 
         // buttonOK
         // 
         this.buttonOK.Location = new System.Drawing.Point(277, 284);
         this.buttonOK.Name = "buttonOK";
         this.buttonOK.Size = new System.Drawing.Size(76, 23);
         this.buttonOK.TabIndex = 4;
         this.buttonOK.Text = "OK";
         this.buttonOK.UseVisualStyleBackColor = true;
         this.buttonOK.Click += new System.EventHandler(this.buttonDone_Click);
         // 
         // labelAvailable
         // 
         this.labelAvailable.AutoSize = true;
         this.labelAvailable.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.labelAvailable.Location = new System.Drawing.Point(12, 16);
         this.labelAvailable.Name = "labelAvailable";
         this.labelAvailable.Size = new System.Drawing.Size(98, 13);
         this.labelAvailable.TabIndex = 7;
         this.labelAvailable.Text = "Available users:";
         // 
         // labelAuthors
         // 
         this.labelAuthors.AutoSize = true;
         this.labelAuthors.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.labelAuthors.Location = new System.Drawing.Point(251, 16);
         this.labelAuthors.Name = "labelAuthors";
         this.labelAuthors.Size = new System.Drawing.Size(53, 13);
         this.labelAuthors.TabIndex = 8;
         this.labelAuthors.Text = "Authors:";
         // 
         // buttonCancel
         // 
         this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.buttonCancel.Location = new System.Drawing.Point(359, 284);
         this.buttonCancel.Name = "buttonCancel";
         this.buttonCancel.Size = new System.Drawing.Size(75, 23);
         this.buttonCancel.TabIndex = 5;
         this.buttonCancel.Text = "Cancel";
         this.buttonCancel.UseVisualStyleBackColor = true;
         // 
         // buttonHelp
         // 
         this.buttonHelp.Location = new System.Drawing.Point(12, 284);
         this.buttonHelp.Name = "buttonHelp";
         this.buttonHelp.Size = new System.Drawing.Size(75, 23);
         this.buttonHelp.TabIndex = 6;
         this.buttonHelp.Text = "Help";
         this.buttonHelp.UseVisualStyleBackColor = true;
         this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
         // 
         // ChangeAuthors
         // 
         this.AcceptButton = this.buttonOK;
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.CancelButton = this.buttonCancel;
         this.ClientSize = new System.Drawing.Size(446, 319);
         this.Controls.Add(this.buttonHelp);
         this.Controls.Add(this.buttonCancel);
         this.Controls.Add(this.labelAuthors);
         this.Controls.Add(this.labelAvailable);
         this.Controls.Add(this.buttonOK);
         this.Controls.Add(this.buttonRemove);
         this.Controls.Add(this.buttonAdd);
         this.Controls.Add(this.listBoxAuthors);
         this.Controls.Add(this.listBoxAvailable);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "ChangeAuthors";
         this.ShowInTaskbar = false;
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
         this.Text = "Change Authors";
         this.ResumeLayout(false);
         this.PerformLayout();
      }

      #endregion

      private System.Windows.Forms.ListBox listBoxAvailable;
      private System.Windows.Forms.ListBox listBoxAuthors;
      private System.Windows.Forms.Button buttonAdd;
      private System.Windows.Forms.Button buttonRemove;
      private System.Windows.Forms.Button buttonOK;
      private System.Windows.Forms.Label labelAvailable;
      private System.Windows.Forms.Label labelAuthors;
      private System.Windows.Forms.ToolTip toolTip1;
      private System.Windows.Forms.Button buttonCancel;
      private System.Windows.Forms.Button buttonHelp;
   }
}
