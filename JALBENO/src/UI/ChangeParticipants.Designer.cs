namespace JALBENO.UI
{
   partial class ChangeParticipants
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
         this.listBoxRequired = new System.Windows.Forms.ListBox();
         this.buttonAddRequired = new System.Windows.Forms.Button();
         this.buttonRemoveRequired = new System.Windows.Forms.Button();
         this.buttonOK = new System.Windows.Forms.Button();
         this.labelAvailable = new System.Windows.Forms.Label();
         this.label2 = new System.Windows.Forms.Label();
         this.listBoxOptional = new System.Windows.Forms.ListBox();
         this.label3 = new System.Windows.Forms.Label();
         this.buttonAddOptional = new System.Windows.Forms.Button();
         this.buttonRemoveOptional = new System.Windows.Forms.Button();
         this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
         this.buttonCancel = new System.Windows.Forms.Button();
         this.buttonHelp = new System.Windows.Forms.Button();
         this.SuspendLayout();
         // 
         // listBoxAvailable
         // 
         this.listBoxAvailable.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
         this.listBoxAvailable.FormattingEnabled = true;
         this.listBoxAvailable.Location = new System.Drawing.Point(12, 34);
         this.listBoxAvailable.Name = "listBoxAvailable";
         this.listBoxAvailable.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
         this.listBoxAvailable.Size = new System.Drawing.Size(180, 407);
         this.listBoxAvailable.Sorted = true;
         this.listBoxAvailable.TabIndex = 0;
         this.listBoxAvailable.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.listBoxAvailable_DrawItem);
         this.listBoxAvailable.SelectedIndexChanged += new System.EventHandler(this.listBoxAvailable_SelectedIndexChanged);
         this.listBoxAvailable.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listBoxAvailable_MouseDown);
         // 
         // listBoxRequired
         // 
         this.listBoxRequired.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
         this.listBoxRequired.FormattingEnabled = true;
         this.listBoxRequired.Location = new System.Drawing.Point(254, 34);
         this.listBoxRequired.Name = "listBoxRequired";
         this.listBoxRequired.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
         this.listBoxRequired.Size = new System.Drawing.Size(180, 186);
         this.listBoxRequired.Sorted = true;
         this.listBoxRequired.TabIndex = 1;
         this.listBoxRequired.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.listBoxRequired_DrawItem);
         this.listBoxRequired.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listBoxAssignment_MouseDown);
         // 
         // buttonAddRequired
         // 
         this.buttonAddRequired.Location = new System.Drawing.Point(198, 101);
         this.buttonAddRequired.Name = "buttonAddRequired";
         this.buttonAddRequired.Size = new System.Drawing.Size(50, 23);
         this.buttonAddRequired.TabIndex = 2;
         this.buttonAddRequired.Text = ">>";
         this.toolTip1.SetToolTip(this.buttonAddRequired, "Add required reviewer");
         this.buttonAddRequired.UseVisualStyleBackColor = true;
         this.buttonAddRequired.Click += new System.EventHandler(this.buttonAddRequired_Click);
         // 
         // buttonRemoveRequired
         // 
         this.buttonRemoveRequired.Location = new System.Drawing.Point(199, 130);
         this.buttonRemoveRequired.Name = "buttonRemoveRequired";
         this.buttonRemoveRequired.Size = new System.Drawing.Size(49, 23);
         this.buttonRemoveRequired.TabIndex = 3;
         this.buttonRemoveRequired.Text = "<<";
         this.toolTip1.SetToolTip(this.buttonRemoveRequired, "Remove required reviewer");
         this.buttonRemoveRequired.UseVisualStyleBackColor = true;
         this.buttonRemoveRequired.Click += new System.EventHandler(this.buttonRemoveRequired_Click);
         // 
         // buttonOK
         // 
         this.buttonOK.Location = new System.Drawing.Point(277, 452);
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
         this.labelAvailable.Size = new System.Drawing.Size(164, 13);
         this.labelAvailable.TabIndex = 5;
         this.labelAvailable.Text = "Available users and groups:";
         // 
         // label2
         // 
         this.label2.AutoSize = true;
         this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.label2.Location = new System.Drawing.Point(251, 16);
         this.label2.Name = "label2";
         this.label2.Size = new System.Drawing.Size(120, 13);
         this.label2.TabIndex = 6;
         this.label2.Text = "Required reviewers:";
         // 
         // listBoxOptional
         // 
         this.listBoxOptional.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
         this.listBoxOptional.FormattingEnabled = true;
         this.listBoxOptional.Location = new System.Drawing.Point(254, 255);
         this.listBoxOptional.Name = "listBoxOptional";
         this.listBoxOptional.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
         this.listBoxOptional.Size = new System.Drawing.Size(180, 186);
         this.listBoxOptional.Sorted = true;
         this.listBoxOptional.TabIndex = 7;
         this.listBoxOptional.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.listBoxOptional_DrawItem);
         this.listBoxOptional.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listBoxAssignment_MouseDown);
         // 
         // label3
         // 
         this.label3.AutoSize = true;
         this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.label3.Location = new System.Drawing.Point(251, 237);
         this.label3.Name = "label3";
         this.label3.Size = new System.Drawing.Size(116, 13);
         this.label3.TabIndex = 8;
         this.label3.Text = "Optional reviewers:";
         // 
         // buttonAddOptional
         // 
         this.buttonAddOptional.Location = new System.Drawing.Point(198, 321);
         this.buttonAddOptional.Name = "buttonAddOptional";
         this.buttonAddOptional.Size = new System.Drawing.Size(48, 23);
         this.buttonAddOptional.TabIndex = 9;
         this.buttonAddOptional.Text = ">>";
         this.toolTip1.SetToolTip(this.buttonAddOptional, "Add optional reviewer");
         this.buttonAddOptional.UseVisualStyleBackColor = true;
         this.buttonAddOptional.Click += new System.EventHandler(this.buttonAddOptional_Click);
         // 
         // buttonRemoveOptional
         // 
         this.buttonRemoveOptional.Location = new System.Drawing.Point(198, 350);
         this.buttonRemoveOptional.Name = "buttonRemoveOptional";
         this.buttonRemoveOptional.Size = new System.Drawing.Size(48, 23);
         this.buttonRemoveOptional.TabIndex = 10;
         this.buttonRemoveOptional.Text = "<<";
         this.toolTip1.SetToolTip(this.buttonRemoveOptional, "Remove optional reviewer");
         this.buttonRemoveOptional.UseVisualStyleBackColor = true;
         this.buttonRemoveOptional.Click += new System.EventHandler(this.buttonRemoveOptional_Click);
         // 
         // buttonCancel
         // 
         this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.buttonCancel.Location = new System.Drawing.Point(359, 452);
         this.buttonCancel.Name = "buttonCancel";
         this.buttonCancel.Size = new System.Drawing.Size(75, 23);
         this.buttonCancel.TabIndex = 11;
         this.buttonCancel.Text = "Cancel";
         this.buttonCancel.UseVisualStyleBackColor = true;
         // 
         // buttonHelp
         // 
         this.buttonHelp.Location = new System.Drawing.Point(12, 452);
         this.buttonHelp.Name = "buttonHelp";
         this.buttonHelp.Size = new System.Drawing.Size(75, 23);
         this.buttonHelp.TabIndex = 12;
         this.buttonHelp.Text = "Help";
         this.buttonHelp.UseVisualStyleBackColor = true;
         this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
         // 
         // ChangeParticipants
         // 
         this.AcceptButton = this.buttonOK;
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.CancelButton = this.buttonCancel;
         this.ClientSize = new System.Drawing.Size(446, 487);
         this.Controls.Add(this.buttonHelp);
         this.Controls.Add(this.buttonCancel);
         this.Controls.Add(this.buttonRemoveOptional);
         this.Controls.Add(this.buttonAddOptional);
         this.Controls.Add(this.label3);
         this.Controls.Add(this.listBoxOptional);
         this.Controls.Add(this.label2);
         this.Controls.Add(this.labelAvailable);
         this.Controls.Add(this.buttonOK);
         this.Controls.Add(this.buttonRemoveRequired);
         this.Controls.Add(this.buttonAddRequired);
         this.Controls.Add(this.listBoxRequired);
         this.Controls.Add(this.listBoxAvailable);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "ChangeParticipants";
         this.ShowInTaskbar = false;
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
         this.Text = "Change Reviewers";
         this.ResumeLayout(false);
         this.PerformLayout();
      }

      #endregion

      private System.Windows.Forms.ListBox listBoxAvailable;
      private System.Windows.Forms.ListBox listBoxRequired;
      private System.Windows.Forms.Button buttonAddRequired;
      private System.Windows.Forms.Button buttonRemoveRequired;
      private System.Windows.Forms.Button buttonOK;
      private System.Windows.Forms.Label labelAvailable;
      private System.Windows.Forms.Label label2;
      private System.Windows.Forms.ListBox listBoxOptional;
      private System.Windows.Forms.Label label3;
      private System.Windows.Forms.Button buttonAddOptional;
      private System.Windows.Forms.Button buttonRemoveOptional;
      private System.Windows.Forms.ToolTip toolTip1;
      private System.Windows.Forms.Button buttonCancel;
      private System.Windows.Forms.Button buttonHelp;
   }
}
