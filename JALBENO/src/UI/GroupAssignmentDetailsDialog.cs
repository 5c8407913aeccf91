/*
 * Fills a details dialog for one group assignment in a project: group id and role, who assigned it
 * and when, a tooltip with the group description, and the group's members assigned in that
 * project.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using JALBENO.Connector;
using JALBENO.Common;

namespace JALBENO.UI
{
    class GroupAssignmentDetailsDialog : DetailsDialog
    {
        internal GroupAssignmentDetailsDialog(Project prj, Assignment assignment, Controller ctrl)
            : base("Group Assignment Details")
        {
            // Non-administrator roles are prefixed with the assignment type, as in "Required
            // Reviewer"; administrators show the role alone, after a leading space.
            initMainPanel("Group:", assignment.Entity.Id,
                "Role:", (assignment.Role == Assignment.AssignmentRole.Administrator ? string.Empty : assignment.Type.ToString()) + " " + assignment.Role.ToString());

            // Missing values show as a dash: an empty assigner, or a date of 0.
            initOptionalPanel("Assigned by:", String.IsNullOrEmpty(assignment.AssignedBy) ? "-" : assignment.AssignedBy,
                "Assignment date:", assignment.AssignmentDate == 0 ? "-" : Tools.convertTimestampToDateTime(assignment.AssignmentDate).ToString());

            initFirstFieldToolTip("Goup Details", "Description: " + ctrl.DataProvider.getGroupDescription(assignment.Entity.Id));

            List<User> users = ctrl.DataProvider.getAssignedGroupUsers(prj, assignment.Entity.Id);
            // Null instead of an empty array is passed when there are no members and no assigner.
            initOtherPanel("Group members:", (users.Count == 0 && String.IsNullOrEmpty(assignment.AssignedBy) ? null : users.ToArray()));
        }
    }
}
