/*
 * Creates the chooser colours first and builds the menu brushes from them; both are then exposed
 * read-only.
 */
namespace JALBENO.Common
{
    class ColorCache
    {
        private MenuBrushes fMenu;
        internal MenuBrushes Menu
        {
            get { return fMenu; }
        }


        private ChooserColors fChooser;
        internal ChooserColors Chooser
        {
            get { return fChooser; }
        }


        internal ColorCache()
        {
            fChooser = new ChooserColors();
            fMenu = new MenuBrushes(Chooser);
        }
    }
}
