/*
 * Holds a list entry's text, image index and tooltip; ToString returns Text for display.
 */
namespace JALBENO.UI {
    public class ExtendedListBoxItem {
        public string Text {
            get;
            set;
        }

        public int ImageIndex {
            get;
            set;
        }

        public string Tooltip {
            get;
            set;
        }

        public override string ToString() {
            return this.Text;
        }
    }
}
