/*
 * A modal dialog that lets the user move users and groups from an available list into required or
 * optional reviewer lists, and produces the resulting Assignment objects. The constructor fills
 * the three list boxes from the given entities and existing assignments, split by assignment type,
 * and attaches context menus that reuse the button handlers. Adding turns entities into new
 * unlocked reviewer assignments, and removing sends the entity of each unlocked assignment back to
 * the available list, while locked ones stay put. Adding a group as required, or a user as
 * optional, checks group membership through Controller.DataProvider and moves matching optional
 * user assignments to required after an information message. On OK, the assignments from both
 * reviewer lists are gathered into Result.
 */
namespace JALBENO.UI
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using JALBENO.Connector;
    using JALBENO.Common;

   public partial class ChangeParticipants : Form
   {
      /// <summary>
      /// Membership result
      /// </summary>
      public List<Assignment> Result;

      /// <summary>
      /// Controller
      /// </summary>
      private Controller Controller { get; set; }

      /// <summary>
      /// Project
      /// </summary>
      private Project Project { get; set; }

      /// <summary>
      /// Constructor
      /// </summary>
      internal ChangeParticipants(Project prj, List<Entity> entityList, List<Assignment> reviewerList, Controller controller)
      {
         // InitializeComponent must run first, because it creates the list boxes and tool tip that
         // the rest of the constructor fills and wires.
         InitializeComponent();

         Project = prj;
         Controller = controller;

         // populate the list boxes
         this.listBoxAvailable.Items.Clear();
         // The list boxes are Sorted, so items appear ordered by their display text, not in the
         // order of entityList.
         this.listBoxAvailable.Items.AddRange(entityList.ToArray());
         this.listBoxRequired.Items.Clear();
         // Existing assignments are split by Type; one whose Type is neither Required nor Optional
         // lands in neither list, and so it never reaches Result.
         this.listBoxRequired.Items.AddRange(reviewerList.FindAll(o => o.Type == Assignment.AssignmentType.Required).ToArray());
         this.listBoxOptional.Items.Clear();
         this.listBoxOptional.Items.AddRange(reviewerList.FindAll(o => o.Type == Assignment.AssignmentType.Optional).ToArray());

         // [BEGIN] Construct the context menu for the available 'To Be Added' and assigned 'Assignments' listboxes
         ContextMenuStrip cms = new ContextMenuStrip();
         // These menu items call the same handlers as the >> buttons, so they act on the current
         // selection of listBoxAvailable, which listBoxAvailable_MouseDown sets to the
         // right-clicked row.
         cms.Items.Add("Assign as required reviewer", null, new System.EventHandler(buttonAddRequired_Click));
         cms.Items.Add("Assign as optional reviewer", null, new System.EventHandler(buttonAddOptional_Click));
         cms.Items.Add(new ToolStripSeparator());
         cms.Items.Add("Details...", null, new System.EventHandler(cmsAvailableDetails_Click));
         this.listBoxAvailable.ContextMenuStrip = cms;

         // Each reviewer list gets its own menu, because its Details item carries that list box in
         // Tag.
         cms = new ContextMenuStrip();
         cms.Items.Add("Remove reviewer assignment", null, new System.EventHandler(buttonRemoveRequired_Click));
         cms.Items.Add(new ToolStripSeparator());
         cms.Items.Add("Details...", null, new System.EventHandler(cmsAssignmentDetails_Click));
         // Index 2 is the Details item, after the remove item at 0 and the separator at 1;
         // cmsAssignmentDetails_Click reads this Tag to find which list's selection to show.
         cms.Items[2].Tag = this.listBoxRequired;
         this.listBoxRequired.ContextMenuStrip = cms;

         cms = new ContextMenuStrip();
         cms.Items.Add("Remove reviewer assignment", null, new System.EventHandler(buttonRemoveOptional_Click));
         cms.Items.Add(new ToolStripSeparator());
         cms.Items.Add("Details...", null, new System.EventHandler(cmsAssignmentDetails_Click));
         cms.Items[2].Tag = this.listBoxOptional;
         this.listBoxOptional.ContextMenuStrip = cms;
         // [END] Construct the context menu for the available 'To Be Added' and assigned 'Assignments' listboxes         
      }

      /// <summary>
      /// Turns each selected available entity into a new unlocked required reviewer assignment. The
      /// loop always takes SelectedItems[0]: removing that entity from Items also drops it from the
      /// selection, so the count falls by one each pass until every selected entity is moved.
      /// </summary>
      private void buttonAddRequired_Click(object sender, EventArgs e)
      {
         while (this.listBoxAvailable.SelectedItems.Count > 0)
         {
            Entity entity = (Entity)this.listBoxAvailable.SelectedItems[0];

            // See if this is a group.  If it is, and any of its users are already assigned to any groups as optional
            // reviewers, then promote them to required
            if (entity is Group)
            {
               Group g = entity as Group;
               // Members is fetched again from the data provider and stored on the group object
               // itself, replacing whatever list it held.
               g.Members = Controller.DataProvider.getGroupUsers(g.Id);
               string users = string.Empty;
               bool plural = false;
               List<Assignment> promote = new List<Assignment>();

               foreach (Assignment a in this.listBoxOptional.Items)
               {
                  // Only optional assignments of single users are checked, not optional groups;
                  // ids match case-insensitively under the current culture.
                  if (a.Entity is User && g.Members.Find(o => o.Id.Equals(a.Entity.Id, StringComparison.CurrentCultureIgnoreCase)) != null)
                  {
                     // plural turns true from the second match on, so only later names get a
                     // leading newline: for users A then B, users becomes "\tA", then "\tA\n\tB",
                     // and the message says "users".
                     if (!string.IsNullOrEmpty(users))
                     {
                        plural = true;
                     }

                     users += (plural ? "\n" : string.Empty) + "\t" + (a.Entity as User).FullName;
                     promote.Add(a);
                  }
               }

               if (!string.IsNullOrEmpty(users))
               {
                  string msg = "Assigning group '" + g.Id + "' as a required reviewer will promote the following user" + (plural ? "s" : string.Empty) + ":\n" + users + "\n\n";
                  MessageBox.Show(this, msg, "Assign Group as Required Reviewer", MessageBoxButtons.OK, MessageBoxIcon.Information);
                  // The same Assignment objects move lists with only Type changed, so Locked,
                  // AssignedBy and the other fields they already had stay as they were.
                  foreach (Assignment a in promote)
                  {
                     this.listBoxOptional.Items.Remove(a);
                     a.Type = Assignment.AssignmentType.Required;
                     this.listBoxRequired.Items.Add(a);
                  }
               }
            }

            // The group itself is moved only after any promotions, so a group that promotes users
            // still ends up as its own required assignment.
            this.listBoxAvailable.Items.Remove(entity);

            Assignment assignment = new Assignment();
            assignment.Entity = entity;
            assignment.Locked = false;
            assignment.Type = Assignment.AssignmentType.Required;
            assignment.Role = Assignment.AssignmentRole.Reviewer;
            this.listBoxRequired.Items.Add(assignment);
         }
      }

      /// <summary>
      /// Moves unlocked selected assignments back to the available list. A locked one is only
      /// deselected, which is what lets the loop end; otherwise SelectedItems[0] would return the
      /// same locked item on every pass.
      /// </summary>
      private void buttonRemoveRequired_Click(object sender, EventArgs e)
      {
         while (this.listBoxRequired.SelectedItems.Count > 0)
         {
            Assignment assignment = (Assignment)this.listBoxRequired.SelectedItems[0];
            if (!assignment.Locked)
            {
               this.listBoxAvailable.Items.Add(assignment.Entity);
               this.listBoxRequired.Items.Remove(assignment);
            }
            else
            {
               this.listBoxRequired.SelectedItems.Remove(assignment);
            }
         }
      }

      /// <summary>
      /// Moves each selected entity into a new optional assignment, then promotes any of them that
      /// are users belonging to a group already in the required list. users, plural and promote
      /// collect matches across the whole selection, so a single message covers them all.
      /// </summary>
      private void buttonAddOptional_Click(object sender, EventArgs e)
      {
         string users = string.Empty;
         bool plural = false;
         List<Assignment> promote = new List<Assignment>();

         while (this.listBoxAvailable.SelectedItems.Count > 0)
         {
            Entity entity = (Entity)this.listBoxAvailable.SelectedItems[0];
            this.listBoxAvailable.Items.Remove(entity);

            Assignment assignment = new Assignment();
            assignment.Entity = entity;
            assignment.Locked = false;
            assignment.Type = Assignment.AssignmentType.Optional;
            assignment.Role = Assignment.AssignmentRole.Reviewer;
            // The assignment goes into the optional list first; promotion later takes it out again
            // and moves it to the required list.
            this.listBoxOptional.Items.Add(assignment);

            // See if this is a user.  If it is, and any of its groups are already assigned as required 
            // reviewers, then promote this user to required
            if (entity is User)
            {
               foreach (Assignment reqA in this.listBoxRequired.Items)
               {
                  if (reqA.Entity is Group)
                  {
                     // Where the members come from depends on AssignedBy: when it is empty,
                     // getGroupUsers is called with the group id alone; otherwise
                     // getAssignedGroupUsers is called with this Project as well.
                     Group reqGrp = reqA.Entity as Group;
                     // get the group's users depending upon whether or not the assignment was automatically
                     // added (autogroup) or manually added (bypass autogroup)
                     reqGrp.Members = string.IsNullOrEmpty(reqA.AssignedBy) ? Controller.DataProvider.getGroupUsers(reqGrp.Id) : Controller.DataProvider.getAssignedGroupUsers(Project, reqGrp.Id);
                     List<User> members = reqGrp.Members;
                     if (members.Find(o => o.Id.Equals(entity.Id, StringComparison.CurrentCultureIgnoreCase)) != null)
                     {
                        if (!string.IsNullOrEmpty(users))
                        {
                           plural = true;
                        }

                        users += (plural ? "\n" : string.Empty) + "\t" + (entity as User).FullName;

                        // A user can belong to several required groups; this check keeps each
                        // assignment in promote only once.
                        if (!promote.Contains(assignment))
                        {
                           promote.Add(assignment);
                        }
                     }
                  }
               }
            }
         }

         // Promotion waits until every selected entity is handled. One promoted user gives "The
         // following user is member of a required group..." under the title "Assign User as
         // Required Reviewer"; two give "users are members" and a plural title.
         if (!string.IsNullOrEmpty(users))
         {
            string msg = "The following user" + (plural ? "s" : string.Empty) + " " + (plural ? "are" : "is") +
               " member" + (plural ? "s" : string.Empty) + " of a required group and will be promoted:\n" +
               users + "\n\n";
            string title = "Assign User" + (plural ? "s" : string.Empty) + " as Required Reviewer" + (plural ? "s" : string.Empty);
            MessageBox.Show(this, msg, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            foreach (Assignment a in promote)
            {
               this.listBoxOptional.Items.Remove(a);
               a.Type = Assignment.AssignmentType.Required;
               this.listBoxRequired.Items.Add(a);
            }
         }
      }

      /// <summary>
      /// Works like buttonRemoveRequired_Click on the optional list: unlocked assignments go back
      /// to available, and locked ones are just deselected so the loop can finish.
      /// </summary>
      private void buttonRemoveOptional_Click(object sender, EventArgs e)
      {
         while (this.listBoxOptional.SelectedItems.Count > 0)
         {
            Assignment assignment = (Assignment)this.listBoxOptional.SelectedItems[0];
            if (!assignment.Locked)
            {
               this.listBoxAvailable.Items.Add(assignment.Entity);
               this.listBoxOptional.Items.Remove(assignment);
            }
            else
            {
               this.listBoxOptional.SelectedItems.Remove(assignment);
            }
         }
      }

      #region Event handlers   
   	/// <summary>
   	/// Builds Result from the required assignments, followed by the optional ones, sized up front
   	/// to their combined count.
   	/// </summary>
   	private void buttonDone_Click(object sender, EventArgs e)
   	{
         Result = new List<Assignment>(this.listBoxRequired.Items.Count + this.listBoxOptional.Items.Count);

         foreach (Assignment a in this.listBoxRequired.Items)
         {
            Result.Add(a);
         }

         foreach (Assignment a in this.listBoxOptional.Items)
         {
            Result.Add(a);
         }

         // Setting DialogResult to OK closes a form shown with ShowDialog; Cancel closes through
         // the designer's DialogResult.Cancel, and this class assigns Result only here.
         this.DialogResult = DialogResult.OK;
      }

      private void listBoxAvailable_OnListBoxMouseMove(object sender, MouseEventArgs e)
      {
         string toolTipTitle = string.Empty;
         string toolTipMessage = string.Empty;

         int idx = this.listBoxAvailable.IndexFromPoint(e.Location);
         if (idx >= 0 && idx < this.listBoxAvailable.Items.Count)
         {
            Entity item = (Entity)this.listBoxAvailable.Items[idx];

            // determine if this item is a user or a group
            if (item.GetType() == typeof(User))
            {
               User user = (User)item;
               toolTipTitle = "User";
               toolTipMessage = "Name:\t\t" + user.FullName + "\nUsername:\t" + user.Id +
                  "\nEmail:\t\t" + user.Email + "\nDescription:\t" + user.Description;
            }
            else
            {
               Group group = (Group)item;
               toolTipTitle = "Group";
               toolTipMessage = "Name: " + group.Id + "\n\n(Right click for more info)";
            }
         }

         this.toolTip1.ToolTipTitle = toolTipTitle;
         this.toolTip1.SetToolTip(this.listBoxAvailable, toolTipMessage);
      }

      private void listBoxRequired_OnListBoxMouseMove(object sender, MouseEventArgs e)
      {
         string toolTipTitle = string.Empty;
         string toolTipMessage = string.Empty;

         int idx = this.listBoxRequired.IndexFromPoint(e.Location);
         if (idx >= 0 && idx < this.listBoxRequired.Items.Count)
         {
            Assignment assignment = (Assignment)this.listBoxRequired.Items[idx];

            toolTipTitle = "User Assignment";
            toolTipMessage = "Role:\t\t" + assignment.Role + "\nType:\t\t" + assignment.Type +
               "\nModifier:\t" + assignment.AssignedBy +
               "\nModified:\t" + Tools.convertTimestampToDateTime(assignment.AssignmentDate);

            // determine if this item is a user or a group
            if (assignment.Entity.GetType() == typeof(User))
            {
               User user = (User)assignment.Entity;
               toolTipMessage += "\n\nUser:\t\t" + user.FullName + "\nUser email:\t" + user.Email +
                  "\nUsername:\t" + user.Id;
            }
            else
            {
               Group group = (Group)assignment.Entity;
               toolTipTitle = "Group Assignment";
               toolTipMessage += "\n\nGroup:\t\t" + group.Id;
            }
         }

         this.toolTip1.ToolTipTitle = toolTipTitle;
         this.toolTip1.SetToolTip(this.listBoxRequired, toolTipMessage);
      }

      private void listBoxOptional_OnListBoxMouseMove(object sender, MouseEventArgs e)
      {
         string toolTipTitle = string.Empty;
         string toolTipMessage = string.Empty;

         int idx = this.listBoxOptional.IndexFromPoint(e.Location);
         if (idx >= 0 && idx < this.listBoxOptional.Items.Count)
         {
            Assignment assignment = (Assignment)this.listBoxOptional.Items[idx];

            toolTipTitle = "User Assignment";
            toolTipMessage = "Role:\t\t" + assignment.Role + "\nType:\t\t" + assignment.Type +
               "\nModifier:\t" + assignment.AssignedBy +
               "\nModified:\t" + Tools.convertTimestampToDateTime(assignment.AssignmentDate);

            // determine if this item is a user or a group
            if (assignment.Entity.GetType() == typeof(User))
            {
               User user = (User)assignment.Entity;
               toolTipMessage += "\n\nUser:\t\t" + user.FullName + "\nUser email:\t" + user.Email +
                  "\nUsername:\t" + user.Id;
            }
            else
            {
               Group group = (Group)assignment.Entity;
               toolTipTitle = "Group Assignment";
               toolTipMessage += "\n\nGroup:\t\t" + group.Id;
            }
         }

         this.toolTip1.ToolTipTitle = toolTipTitle;
         this.toolTip1.SetToolTip(this.listBoxOptional, toolTipMessage);
      }

      /// <summary>
      /// The list boxes use OwnerDrawFixed, so each row is painted here: groups in bold, everything
      /// else in regular type. Index is -1 when there is no item to paint, and then only the
      /// background and focus rectangle are drawn.
      /// </summary>
      private void listBoxAvailable_DrawItem(object sender, DrawItemEventArgs e)
      {
         e.DrawBackground();
         if (e.Index != -1)
         {
            Entity entity = (Entity)this.listBoxAvailable.Items[e.Index];
            // A new font is created for every row and disposed by the using block right after
            // DrawString.
            using (Font font = new Font("Microsoft Sans Serif", 8.5F, (entity.GetType() == typeof(Group)) ? FontStyle.Bold : FontStyle.Regular))
               e.Graphics.DrawString(entity.ToString(), font, Brushes.Black, e.Bounds);
         }
         e.DrawFocusRectangle();
      }

      private void listBoxRequired_DrawItem(object sender, DrawItemEventArgs e)
      {
         e.DrawBackground();
         if (e.Index != -1)
         {
            Assignment assignment = (Assignment)this.listBoxRequired.Items[e.Index];
            // Rows show the assignment's own ToString, but bold or regular is chosen by the type
            // of its Entity.
            using (Font font = new Font("Microsoft Sans Serif", 8.5F, (assignment.Entity.GetType() == typeof(Group)) ? FontStyle.Bold : FontStyle.Regular))
               e.Graphics.DrawString(assignment.ToString(), font, Brushes.Black, e.Bounds);
         }
         e.DrawFocusRectangle();
      }

      private void listBoxOptional_DrawItem(object sender, DrawItemEventArgs e)
      {
         e.DrawBackground();
         if (e.Index != -1)
         {
            Assignment assignment = (Assignment)this.listBoxOptional.Items[e.Index];
            using (Font font = new Font("Microsoft Sans Serif", 8.5F, (assignment.Entity.GetType() == typeof(Group)) ? FontStyle.Bold : FontStyle.Regular))
               e.Graphics.DrawString(assignment.ToString(), font, Brushes.Black, e.Bounds);
         }
         e.DrawFocusRectangle();
      }
      
      /// <summary>
      /// A right click selects only the row under the cursor, clearing any other selection, so the
      /// context menu commands act on that row. When the click misses every row, IndexFromPoint
      /// gives -1 and the selection is left alone.
      /// </summary>
      private void listBoxAvailable_MouseDown(object sender, MouseEventArgs e)
      {
         if (e.Button == MouseButtons.Right)
         {
            int idx = this.listBoxAvailable.IndexFromPoint(e.X, e.Y);
            if (idx != -1)
            {
               this.listBoxAvailable.ClearSelected();
               this.listBoxAvailable.SelectedIndex = idx;
            }
         }
      }

      /// <summary>
      /// Opens a modal details dialog for the selected available entity, a user dialog for a User
      /// and a group dialog for a Group, and does nothing when nothing is selected.
      /// </summary>
      private void cmsAvailableDetails_Click(object sender, EventArgs e)
      {
         if (this.listBoxAvailable.SelectedItem != null)
         {
            Entity item = (Entity)this.listBoxAvailable.SelectedItem;
            // determine if this item is a user or a group
            if (item is User)
            {
               using (AvailableUserDetailsDialog dlg = new AvailableUserDetailsDialog(item as User, Controller))
                  dlg.ShowDialog(this);
               return;
            }

            if (item is Group)
            {
               using (AvailableGroupDetailsDialog dlg = new AvailableGroupDetailsDialog(item as Group, Controller))
                  dlg.ShowDialog(this);
            }
         }

         return;
      }

      /// <summary>
      /// Shared by the required and optional lists; sender tells which list was clicked, with the
      /// same row selection as listBoxAvailable_MouseDown.
      /// </summary>
      private void listBoxAssignment_MouseDown(object sender, MouseEventArgs e)
      {
         if (e.Button == MouseButtons.Right)
         {
            ListBox lb = sender as ListBox;
            int idx = lb.IndexFromPoint(e.X, e.Y);
            if (idx != -1)
            {
               lb.ClearSelected();
               lb.SelectedIndex = idx;
            }
         }
      }

      /// <summary>
      /// sender is the Details menu item, and its Tag, set in the constructor, holds the reviewer
      /// list box whose menu was opened.
      /// </summary>
      private void cmsAssignmentDetails_Click(object sender, EventArgs e)
      {
         ToolStripItem tsItem = sender as ToolStripItem;
         if (tsItem == null)
         {
            return;
         }

         ListBox lb = tsItem.Tag as ListBox;
         if (lb.SelectedItem != null)
         {
            Assignment assignment = lb.SelectedItem as Assignment;
            // determine if this item is a user or a group
            if (assignment.Entity is User)
            {
               using (UserAssignmentDetailsDialog dlg = new UserAssignmentDetailsDialog(assignment, Controller))
                  dlg.ShowDialog(this);
               return;
            }

            if (assignment.Entity is Group)
            {
               // Unlike the user dialog, the group dialog also receives Project.
               using (GroupAssignmentDetailsDialog dlg = new GroupAssignmentDetailsDialog(Project, assignment, Controller))
                  dlg.ShowDialog(this);
            }
         }

         return;
      }

      private void buttonHelp_Click(object sender, EventArgs e)
            {
                // Opens help through the Controller with the ChangeReviewers topic.
                Controller.showHelp(JALBENO.Connector.Help.Topic.ChangeReviewers);
            }
      #endregion

      private void listBoxAvailable_SelectedIndexChanged(object sender, EventArgs e)
      {
      }
   }
}
