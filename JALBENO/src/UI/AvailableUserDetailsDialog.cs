/*
 * Builds a user details dialog from the user's fields, then fetches the user's groups and each
 * group's description from the data provider, storing them on the user before listing them.
 */
using System.Linq;

namespace JALBENO.UI
{
    class AvailableUserDetailsDialog : DetailsDialog
    {
        internal AvailableUserDetailsDialog(Connector.User user, Connector.Controller ctrl) : base ("User Details")
        {
            this.initMainPanel("Name:", user.FullName, "Description:", user.Description);
            this.initOptionalPanel("Username:", user.Id, "Email:", user.Email);
            user.MemberOf = ctrl.DataProvider.getUserGroups(user.Id);
            foreach ( Connector.Group grp in user.MemberOf)
            {
                grp.Description = ctrl.DataProvider.getGroupDescription(grp.Id);
            }
            this.initOtherPanel("Member of the following groups:", user.MemberOf.ToArray());
        }
    }
}
