/*
 * Turns a ChooserColors set into WPF brushes for menu entries: MenuBrushes builds one MenuBrush
 * for each of its six categories, and each MenuBrush wraps the foreground and background colors of
 * one ChooserColor in solid brushes.
 */
using System.Linq;
using JALBENO.Common;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Forms;


namespace JALBENO.Common
{
    class MenuBrushes
    {
        internal MenuBrush New { get; set; }
        internal MenuBrush Last { get; set; }
        internal MenuBrush Reviewing { get; set; }
        internal MenuBrush Authoring { get; set; }
        internal MenuBrush Preparing { get; set; }
        internal MenuBrush Other { get; set; }

        internal MenuBrushes(ChooserColors chooserColors)
        { 
            this.New = new MenuBrush(chooserColors.New);
            this.Last = new MenuBrush(chooserColors.Last);
            this.Reviewing = new MenuBrush(chooserColors.Reviewing);
            this.Authoring = new MenuBrush(chooserColors.Authoring);
            this.Preparing = new MenuBrush(chooserColors.Preparing);
            this.Other = new MenuBrush(chooserColors.Other);
        }
    }

    class MenuBrush
    {
        internal Brush Foreground { get; set; }
        internal Brush Background { get; set; }

        internal MenuBrush(ChooserColor cc)
        {
            // Channels are copied one by one, alpha included, so a translucent source color stays
            // translucent in the brush.
            this.Foreground = new SolidColorBrush(Color.FromArgb(cc.Foreground.A, cc.Foreground.R, cc.Foreground.G, cc.Foreground.B));
            this.Background = new SolidColorBrush(Color.FromArgb(cc.Background.A, cc.Background.R, cc.Background.G, cc.Background.B));
        }

        /// <summary>
        /// Leaves both brushes null until they are assigned.
        /// </summary>
        internal MenuBrush()
        { }
    }
}
