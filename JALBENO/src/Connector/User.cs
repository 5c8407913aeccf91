using System.Collections.Generic;

namespace JALBENO.Connector
{
    /// <summary>
    /// User class.
    /// </summary>
    public class User : Entity
    {
        // These properties corrospond to the entity supported by the underlying system

        public string Id { get; set; }
        /// <summary>
        /// Used by ToString as the display name; this is separate from Node.FullName.
        /// </summary>
        public string FullName { get; set; }
        public string Email { get; set; }
        public string Role { get; set; }
        public string Description { get; set; }

        // Groups that this user is a member of (if any)
        public List<Group> MemberOf { get; set; }

        public User(string id)
        {
            Id = id;
            // MemberOf starts as an empty list, so a new user has no groups instead of null.
            MemberOf = new List<Group>();
        }

        public override string ToString()
        {
            // An empty or null FullName falls back to Id, which can itself be null.
            if (!string.IsNullOrEmpty(FullName)) return FullName;
            return Id;
        }
    }
}
