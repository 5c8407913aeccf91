/*
 * Wraps one node of a configuration tree and exposes its child elements as properties named after
 * them. Each property getter passes its own accessor name, found by reflection at run time, to
 * getSetting. getSetting strips the accessor prefix and looks up the child of that name, so a new
 * setting needs only a new property whose name matches the element. Values are stored on the node
 * as text. The typed accessors convert on each read and write and fall back to false or zero when
 * the text does not parse. A Setting keeps no state besides its node, so wrappers made on the same
 * node see the same value.
 */
using System;
using System.Reflection;

namespace JALBENO.Common
{
    public class Setting
    {
        private Node fNode;

        /// <summary>
        /// Inside a getter, GetCurrentMethod returns the accessor itself, named like
        /// "get_ReviewerServer"; getSetting trims this to "ReviewerServer", so each property name
        /// must equal its element name exactly.
        /// </summary>
        public Setting ReviewerServer { get { return getSetting(MethodBase.GetCurrentMethod().Name); } }
        public Setting Protocol { get { return getSetting(MethodBase.GetCurrentMethod().Name); } }
        public Setting Host { get { return getSetting(MethodBase.GetCurrentMethod().Name); } }
        public Setting Port { get { return getSetting(MethodBase.GetCurrentMethod().Name); } }
        public Setting SoapPath { get { return getSetting(MethodBase.GetCurrentMethod().Name); } }
        public Setting Context { get { return getSetting(MethodBase.GetCurrentMethod().Name); } }
        public Setting UseWindowsUserName { get { return getSetting(MethodBase.GetCurrentMethod().Name); } }
        public Setting RememberUserName { get { return getSetting(MethodBase.GetCurrentMethod().Name); } }
        public Setting DefaultUserName { get { return getSetting(MethodBase.GetCurrentMethod().Name); } }
        public Setting Project { get { return getSetting(MethodBase.GetCurrentMethod().Name); } }
        public Setting MultiDocumentReviewingTypes { get { return getSetting(MethodBase.GetCurrentMethod().Name); } }
        public Setting IndexDocumentTypes { get { return getSetting(MethodBase.GetCurrentMethod().Name); } }
        public Setting DefaultErrorFolder { get { return getSetting(MethodBase.GetCurrentMethod().Name); } }
        public Setting UseDueDateLegacyFormat { get { return getSetting(MethodBase.GetCurrentMethod().Name); } }
        public Setting CustomTimeZone { get { return getSetting(MethodBase.GetCurrentMethod().Name); } }
        public Setting ArtifactsFolder { get { return getSetting(MethodBase.GetCurrentMethod().Name); } }
        public Setting CMS { get { return getSetting(MethodBase.GetCurrentMethod().Name); } }
        public Setting DefaultCheckoutMode { get { return getSetting(MethodBase.GetCurrentMethod().Name); } }
        public Setting UseGenericArtifactIntegrator { get { return getSetting(MethodBase.GetCurrentMethod().Name); } }
        public Setting SelectArtifactLocation { get { return getSetting(MethodBase.GetCurrentMethod().Name); } }
        public Setting Debugging { get { return getSetting(MethodBase.GetCurrentMethod().Name); } }
        public Setting RemoveProjectTemp { get { return getSetting(MethodBase.GetCurrentMethod().Name); } }
        public Setting ExtraLogging { get { return getSetting(MethodBase.GetCurrentMethod().Name); } }
        public Setting ShowLog { get { return getSetting(MethodBase.GetCurrentMethod().Name); } }
        public Setting Styling { get { return getSetting(MethodBase.GetCurrentMethod().Name); } }
        public Setting LastProject { get { return getSetting(MethodBase.GetCurrentMethod().Name); } }
        public Setting Bold { get { return getSetting(MethodBase.GetCurrentMethod().Name); } }
        public Setting Foreground { get { return getSetting(MethodBase.GetCurrentMethod().Name); } }
        public Setting Background { get { return getSetting(MethodBase.GetCurrentMethod().Name); } }
        public Setting ProjectStates { get { return getSetting(MethodBase.GetCurrentMethod().Name); } }
        public Setting New { get { return getSetting(MethodBase.GetCurrentMethod().Name); } }
        public Setting Icon { get { return getSetting(MethodBase.GetCurrentMethod().Name); } }
        public Setting Reviewing { get { return getSetting(MethodBase.GetCurrentMethod().Name); } }
        public Setting Authoring { get { return getSetting(MethodBase.GetCurrentMethod().Name); } }
        public Setting Preparing { get { return getSetting(MethodBase.GetCurrentMethod().Name); } }
        public Setting Other { get { return getSetting(MethodBase.GetCurrentMethod().Name); } }
        public Setting Menu { get { return getSetting(MethodBase.GetCurrentMethod().Name); } }
        public Setting ItemLength { get { return getSetting(MethodBase.GetCurrentMethod().Name); } }
        public Setting Sections { get { return getSetting(MethodBase.GetCurrentMethod().Name); } }
        public Setting PrimaryProjects { get { return getSetting(MethodBase.GetCurrentMethod().Name); } }
        public Setting Title { get { return getSetting(MethodBase.GetCurrentMethod().Name); } }
        public Setting Order { get { return getSetting(MethodBase.GetCurrentMethod().Name); } }
        public Setting OrderBy { get { return getSetting(MethodBase.GetCurrentMethod().Name); } }
        public Setting ReverseOrder { get { return getSetting(MethodBase.GetCurrentMethod().Name); } }
        public Setting MaxItems { get { return getSetting(MethodBase.GetCurrentMethod().Name); } }
        public Setting NonPrimaryProjects { get { return getSetting(MethodBase.GetCurrentMethod().Name); } }
        public Setting NewProject { get { return getSetting(MethodBase.GetCurrentMethod().Name); } }
        public Setting OtherProjects { get { return getSetting(MethodBase.GetCurrentMethod().Name); } }        

        public Setting(Node node)
        {
            fNode = node;
        }

        public string Name
        {
            get { return fNode.Name; }
        }

        public string FullName
        {
            get { return fNode.FullName; }
        }

        /// <summary>
        /// Taken from the node, so the root setting's flag is what Configuration.Modified reports.
        /// </summary>
        public bool Dirty
        {
            get { return fNode.Dirty; }
        }

        /// <summary>
        /// Returns the raw node text, so concatenating a Setting into a string shows the stored
        /// value.
        /// </summary>
        public override String ToString()
        {
            return value;
        }

        public string value
        {
            get { return fNode.Value; }
            set { fNode.Value = value; }
        }

        public bool boolValue
        {
            get
            {
                // Case-insensitive, so "true", "True" and "TRUE" all read as true; any other text,
                // including "1" or "yes", reads as false.
                return value.Equals("true", StringComparison.CurrentCultureIgnoreCase);
            }
            set
            {
                // bool.ToString writes "True" or "False", which the case-insensitive compare above
                // reads back correctly.
                this.value = value.ToString();
            }
        }

        public int intValue
        {
            get
            {
                // Parses with the current culture; "42" gives 42, while "4.2", "abc" or a number
                // beyond int range give 0, so a stored zero and bad text look the same.
                int value = 0;
                if (int.TryParse(this.value, out value))
                {
                    return value;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                this.value = value.ToString();
            }
        }

        public double doubleValue
        {
            get
            {
                // TryParse and ToString both use a dot, as XML numbers do, whatever the culture.
                double value = 0.0;
                // AllowThousands with the invariant culture makes "1,234.5" read as 1234.5; text
                // that does not parse returns 0.0.
                if (double.TryParse(this.value, System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands, System.Globalization.CultureInfo.InvariantCulture, out value))
                {
                    return value;
                }
                else
                {
                    return 0.0;
                }
            }
            set
            {
                // Written with the invariant culture, so 0.5 is stored as "0.5" even where the
                // current culture uses a decimal comma.
                this.value = value.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        private Setting getSetting(string name)
        {
            // Example: in "get_Port" the first underscore is at index 3, so Substring(4) gives
            // "Port"; a name without an underscore gets IndexOf -1 and is kept whole.
            string currentName = name.Substring(name.IndexOf('_') + 1);
            try
            {
                Node node = fNode.getNode(currentName);
                return new Setting(node);
            }
            catch (Exception e)
            {
                // Any failure during lookup becomes ConnectorException -4000, naming the parent's
                // full path and the missing child and appending the inner message.
                throw new ConnectorException(-4000, "Setting '" + FullName + "' does not contain: '" + currentName + "': " + e.Message);
            }
        }
    }
}
