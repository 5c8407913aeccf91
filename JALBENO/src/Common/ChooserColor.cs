/*
 * Builds the foreground and background menu colors for chooser entries from styling settings read
 * through the statically imported Settings, with one pair for each project state and one for the
 * last project. Each ChooserColor turns a setting's color name into a System.Drawing color. It
 * falls back to the system menu text or menu color when the name is empty or unknown, and reports
 * unknown names to the user.
 */
using System.Drawing;


using JALBENO.Connector;
using static JALBENO.Operations.App;
namespace JALBENO.Common
{
    class ChooserColors
    {
        internal ChooserColor New { get; set; }
        internal ChooserColor Last { get; set; }
        internal ChooserColor Reviewing { get; set; }
        internal ChooserColor Authoring { get; set; }
        internal ChooserColor Preparing { get; set; }
        internal ChooserColor Other { get; set; }

        /// <summary>
        /// Convert project states derieved from settings to chooser entry colors to be used in the
        /// foreground and background.
        /// </summary>
        internal ChooserColors()
        {
            // Each of these settings holds nested Foreground and Background settings; Last comes
            // from LastProject instead of from ProjectStates.
            New = new ChooserColor(Settings.Styling.ProjectStates.New);
            Last = new ChooserColor(Settings.Styling.LastProject);
            Reviewing = new ChooserColor(Settings.Styling.ProjectStates.Reviewing);
            Authoring = new ChooserColor(Settings.Styling.ProjectStates.Authoring);
            Preparing = new ChooserColor(Settings.Styling.ProjectStates.Preparing);
            Other = new ChooserColor(Settings.Styling.ProjectStates.Other);
        }
    }

    class ChooserColor
    {
        internal ChooserColor(Setting setting)
        {
            Foreground = getForegroundColor(setting.Foreground);
            Background = getBackgroundColor(setting.Background);
        }

        private Color getForegroundColor(Setting setting)
        {
            return getColor(setting, Color.FromKnownColor(KnownColor.MenuText));
        }

        private Color getBackgroundColor(Setting setting)
        {
            return getColor(setting, Color.FromKnownColor(KnownColor.Menu));
        }

        /// <summary>
        /// An empty or null name returns defaultColor with no message. Any other name is checked
        /// against KnownColor without regard to letter case. On any failure, an error with code
        /// -1120 lists every KnownColor name and defaultColor is still returned, so building a
        /// ChooserColor never throws over a bad color name.
        /// </summary>
        private Color getColor(Setting setting, Color defaultColor)
        {
            Color color = defaultColor;
            string colorName = setting.value;
            if (string.IsNullOrEmpty(colorName))
                return color;

            try
            {
                // The following methods will fail if the input is not allowed, giving a different behaviour
                // than when using Color.FromName directly:
                System.Enum.Parse(typeof(KnownColor), colorName, true);
                // Reached only after Enum.Parse has accepted the name.
                color = Color.FromName(colorName);
            }
            catch
            {
                System.Array values = System.Enum.GetValues(typeof(KnownColor));
                string colorValues = string.Empty;

                // Builds "A, B, C": the separator goes before every name except the first.
                foreach (KnownColor value in values)
                    colorValues += (string.IsNullOrEmpty(colorValues) ? string.Empty : ", ") + value.ToString();

                Connector.ReviewerConnector.showError(new ConnectorException(-1120, "Property '" + setting.FullName + "' contains an invalid color name: '" + colorName + "'." +
                                         "\n\n" + "Available colors: " + colorValues), null);
            }

            return color;
        }

        /// <summary>
        /// Coloring used for foreground.
        /// </summary>
        internal Color Foreground { get; set; }

        /// <summary>
        /// Coloring used for background.
        /// </summary>
        internal Color Background { get; set; }
    }
}
