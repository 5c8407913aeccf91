/*
 * Records how an entity is assigned to something: role, required or optional type, who assigned
 * it, when, and a lock flag. Its text form is the entity's text, so ToString throws when Entity is
 * null.
 */
using System;
using JALBENO.Common;

namespace JALBENO.Connector
{
    public class Assignment
    {
        public Entity Entity { get; set; }

        public enum AssignmentRole { Administrator, Reviewer, Other }
        public AssignmentRole Role { get; set; }

        public enum AssignmentType { Required, Optional}
        public AssignmentType Type { get; set; }

        public long AssignmentDate { get; set; }
        public string AssignedBy { get; set; }
        public bool Locked { get; set; }

        public override string ToString() { return Entity.ToString(); }
    }
}
