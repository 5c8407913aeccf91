/*
 * Shows a group's details by fetching its description and member list from the data provider,
 * storing both on the passed group before filling the dialog panels.
 */
using System.Windows.Forms;
using JALBENO.Connector;

namespace JALBENO.UI
{
    class AvailableGroupDetailsDialog : DetailsDialog
    {
        internal AvailableGroupDetailsDialog(Group group, Controller ctrl) : base("Group Details")
        {
            group.Description = ctrl.DataProvider.getGroupDescription(group.Id);

            initMainPanel("Name:", group.Id, "Description:", group.Description);

            group.Members = ctrl.DataProvider.getGroupUsers(group.Id);

            initOtherPanel("Group members:", group.Members.ToArray());
        }
    }
}
