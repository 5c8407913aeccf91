namespace JALBENO.UI
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using JALBENO.Connector;

   public partial class ChangeAuthors : Form
   {
      /// <summary>
      /// Authors result. It is set only when the dialog ends with OK and stays null after Cancel.
      /// </summary>
      public List<Assignment> Result;

      /// <summary>
      /// Controller
      /// </summary>
      private Controller Controller { get; set; }

      /// <summary>
      /// Constructor. userList holds the users that can still be added; authorList holds the
      /// current author assignments.
      /// </summary>
      internal ChangeAuthors(List<User> userList, List<Assignment> authorList, Controller controller)
      {
         InitializeComponent();

         Controller = controller;

         // populate the list boxes
         // Both lists are sorted, so entries are displayed in the order of their ToString text.
         this.listBoxAvailable.Items.Clear();
         this.listBoxAvailable.Items.AddRange(userList.ToArray());
         this.listBoxAuthors.Items.Clear();
         this.listBoxAuthors.Items.AddRange(authorList.ToArray());
      }

      private void buttonAdd_Click(object sender, EventArgs e)
      {
         // Items are always taken from index 0 and removed inside the loop, so the loop ends once
         // the selection is empty.
         while (this.listBoxAvailable.SelectedItems.Count > 0)
         {
            Entity entity = (Entity)this.listBoxAvailable.SelectedItems[0];

            // The user leaves the available list and reappears only if its assignment is removed
            // again. This keeps one user from appearing in both lists.
            this.listBoxAvailable.Items.Remove(entity);

            Assignment assignment = new Assignment();
            assignment.Entity = entity;
            assignment.Locked = false;
            assignment.Type = Assignment.AssignmentType.Required;
            assignment.Role = Assignment.AssignmentRole.Administrator;
            this.listBoxAuthors.Items.Add(assignment);
         }
      }

      private void buttonRemove_Click(object sender, EventArgs e)
      {
         while (this.listBoxAuthors.SelectedItems.Count > 0)
         {
            Assignment assignment = (Assignment)this.listBoxAuthors.SelectedItems[0];
            // A locked assignment (the project's creator) is never moved. It is only deselected,
            // which lets the loop finish because the selection count still falls.
            if (!assignment.Locked)
            {
               this.listBoxAvailable.Items.Add(assignment.Entity);
               this.listBoxAuthors.Items.Remove(assignment);
            }
            else
            {
               this.listBoxAuthors.SelectedItems.Remove(assignment);
            }
         }
      }

      #region Event handlers
      private void buttonDone_Click(object sender, EventArgs e)
      {
         // Kept authors are the same instances that were passed in; added ones are new.
         Result = new List<Assignment>(this.listBoxAuthors.Items.Count);

         foreach (Assignment a in this.listBoxAuthors.Items)
         {
            Result.Add(a);
         }

         // Setting DialogResult closes the modal dialog.
         this.DialogResult = DialogResult.OK;
      }

      private void buttonHelp_Click(object sender, EventArgs e)
      {
         Controller.showHelp(JALBENO.Connector.Help.Topic.ChangeAuthors);
      }
      #endregion
   }
}
