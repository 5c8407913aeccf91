/*
 * Fills the base dialog from one assignment whose entity is read as a User. The top rows show the
 * name and role, the lower rows show the assigner and assignment date, the user details appear as
 * a tooltip on the name, and there is no group list.
 */
using System;
using System.Windows.Forms;
using JALBENO.Connector;
using JALBENO.Common;

namespace JALBENO.UI
{
	class UserAssignmentDetailsDialog : DetailsDialog
	{
		internal UserAssignmentDetailsDialog(Assignment assignment, Controller ctrl)
			: base("User Assignment Details")
		{
			// The Administrator role shows as "Author" with no type prefix; other roles show as type, space,
			// role name.
			initMainPanel("User:", (assignment.Entity as User).FullName,
				"Role:", (assignment.Role == Assignment.AssignmentRole.Administrator ? string.Empty : assignment.Type + " ") +
						(assignment.Role == Assignment.AssignmentRole.Administrator ? "Author" : assignment.Role.ToString()));

			// An empty assigner or a zero timestamp counts as unknown and shows "-".
			initOptionalPanel("Assigned by:", string.IsNullOrEmpty(assignment.AssignedBy) ? "-" : assignment.AssignedBy,
								"Assignment date:", assignment.AssignmentDate != 0 ? 
									Tools.convertTimestampToDateTime(assignment.AssignmentDate).ToString() : "-");

			initFirstFieldToolTip("User Details", "Description:\t" + (assignment.Entity as User).Description + 
								"\nUsername:\t" + assignment.Entity.Id + 
								"\nEmail:\t\t" + (assignment.Entity as User).Email);
			// Passing null hides the list section and shrinks the dialog.
			initOtherPanel("Member of the following groups:", null);
		}
	}
}
