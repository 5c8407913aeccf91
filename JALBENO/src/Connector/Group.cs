using System.Collections.Generic;

using JALBENO.Connector;

namespace JALBENO.Connector {
    /// <summary>
    /// Represents a group of users as defined at the Reviewer.
    /// </summary>
	public class Group : Entity {
        public string Id {
            get;
            set;
        }

        public string Description {
            get;
            set;
        }

        internal List<User> Members {
            get;
            set;
        }

        /// <summary>
        /// Members starts empty, so callers can add to it without a null check.
        /// </summary>
        public Group(string id) {
            this.Id = id;
            this.Members = new List<User>();
        }

        public override string ToString() {
            return this.Id;
        }
    }
}
