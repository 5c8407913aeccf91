/*
 * Loads a warning icon and one icon for each of five project states once, at construction, in two
 * forms: a 16×16 System.Drawing Bitmap and a WPF BitmapImage. Each icon comes from the file named
 * in the styling settings, or from a default file in the module resources folder when the setting
 * is empty. If the file cannot be used, the icon comes from an embedded assembly resource. The
 * Image properties wrap the stored BitmapImage in a fresh 16×16 WPF Image control on every read.
 * App.Settings and App.Folders must be set up before the cache is built, because the constructor
 * reads both.
 */
using System;
using System.IO;
using System.Drawing;
using System.Reflection;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

using JALBENO.Connector;
using JALBENO.Operations;
using JALBENO.Common;

using Image = System.Windows.Controls.Image;
using Path = JALBENO.Connector.Path;

namespace JALBENO.Common {
    /// <summary>
    /// Maintains images that are used by various controls.
    /// </summary>
    public class ImageCache {
        /// <summary>
        /// The Bitmap properties hold resized 16×16 copies made by getBitmap. The BitmapImage
        /// properties below keep their loaded size and are what the Image properties display.
        /// </summary>
        public Bitmap NewProjectBitmap {
            get;
            set;
        }

        public Bitmap AuthoringBitmap {
            get;
            set;
        }

        public Bitmap ReviewingBitmap {
            get;
            set;
        }

        public Bitmap PreparingBitmap {
            get;
            set;
        }

        public Bitmap OtherBitmap {
            get;
            set;
        }

        public Bitmap WarningBitmap {
            get;
            set;
        }

        public BitmapImage NewProjectBitmapImage {
            get;
            set;
        }

        public BitmapImage AuthoringBitmapImage {
            get;
            set;
        }

        public BitmapImage ReviewingBitmapImage {
            get;
            set;
        }

        public BitmapImage PreparingBitmapImage {
            get;
            set;
        }

        public BitmapImage OtherBitmapImage {
            get;
            set;
        }

        public BitmapImage WarningBitmapImage {
            get;
            set;
        }

        /// <summary>
        /// Each read builds a new Image control because a WPF element can have only one parent.
        /// Every caller gets its own control, and all of them share the same BitmapImage.
        /// </summary>
        public Image NewProjectImage {
            get {
                return getImage(this.NewProjectBitmapImage);
            }
        }

        public Image AuthoringImage {
            get {
                return getImage(this.AuthoringBitmapImage);
            }
        }

        public Image ReviewingImage {
            get {
                return getImage(this.ReviewingBitmapImage);
            }
        }

        public Image PreparingImage {
            get {
                return getImage(this.PreparingBitmapImage);
            }
        }

        public Image OtherImage {
            get {
                return getImage(this.OtherBitmapImage);
            }
        }

        public Image WarningImage {
            get {
                return getImage(this.WarningBitmapImage);
            }
        }

        /// <summary>
        /// The Bitmap and the BitmapImage of an icon are loaded separately from the same path, so a
        /// failing file can be reported by both loaders.
        /// </summary>
        public ImageCache() {
            this.NewProjectBitmap   = getBitmap(App.Settings.Styling.ProjectStates.New.Icon.value, "new.png", "JALBENO.Resources.Icon.new.png");
            this.AuthoringBitmap    = getBitmap(App.Settings.Styling.ProjectStates.Authoring.Icon.value, "authoring.png", "JALBENO.Resources.Icon.authoring.png");
            this.ReviewingBitmap    = getBitmap(App.Settings.Styling.ProjectStates.Reviewing.Icon.value, "reviewing.png", "JALBENO.Resources.Icon.reviewing.png");
            this.PreparingBitmap    = getBitmap(App.Settings.Styling.ProjectStates.Preparing.Icon.value, "preparing.png", "JALBENO.Resources.Icon.preparing.png");
            this.OtherBitmap        = getBitmap(App.Settings.Styling.ProjectStates.Other.Icon.value, "other.png", "JALBENO.Resources.Icon.other.png");
            // No file name and no default name are given here. If the file step fails, the empty
            // name keeps the error silent and the embedded warning icon is used.
            this.WarningBitmap      = getBitmap(string.Empty, string.Empty, "JALBENO.Resources.Icon.warning.png");

            this.NewProjectBitmapImage  = getBitmapImage(App.Settings.Styling.ProjectStates.New.Icon.value, "new.png", "JALBENO.Resources.Icon.new.png");
            this.AuthoringBitmapImage   = getBitmapImage(App.Settings.Styling.ProjectStates.Authoring.Icon.value, "authoring.png", "JALBENO.Resources.Icon.authoring.png");
            this.ReviewingBitmapImage   = getBitmapImage(App.Settings.Styling.ProjectStates.Reviewing.Icon.value, "reviewing.png", "JALBENO.Resources.Icon.reviewing.png");
            this.PreparingBitmapImage   = getBitmapImage(App.Settings.Styling.ProjectStates.Preparing.Icon.value, "preparing.png", "JALBENO.Resources.Icon.preparing.png");
            this.OtherBitmapImage       = getBitmapImage(App.Settings.Styling.ProjectStates.Other.Icon.value, "other.png", "JALBENO.Resources.Icon.other.png");
            this.WarningBitmapImage     = getBitmapImage(string.Empty, string.Empty, "JALBENO.Resources.Icon.warning.png");
        }

        /// <summary>
        /// Any exception, whether from path conversion, opening or decoding, falls back to the
        /// embedded resource. Both paths return a new 16×16 copy and dispose the source bitmap and
        /// any file stream.
        /// </summary>
        private Bitmap getBitmap(string fileName, string defaultFileName, string defaultResourceName) {
            Bitmap bmp = null;
            Stream stream = null;

            try {
                // Only an empty setting is replaced by the default name. A set file name is used
                // as it stands, and if it fails the code goes straight to the embedded resource.
                if (string.IsNullOrEmpty(fileName) && (! string.IsNullOrEmpty(defaultFileName)))
                    fileName = App.Folders.ModuleResources + "\\" + defaultFileName;

                // GDI+ needs the stream open for the bitmap's lifetime; both go once the resized
                // copy is made.
                stream = new FileStream(Path.convertToLocal(fileName), FileMode.Open, FileAccess.Read);
                // If decoding throws after the file opened, stream stays assigned and the using
                // below still disposes it.
                bmp = new Bitmap(stream);
            } catch(Exception e) {
                // Only a failure on a named file is reported. The replacement resource is then
                // loaded without a message.
                if (!string.IsNullOrEmpty(fileName))
                    ReviewerConnector.showError(e, null);

                bmp = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream(defaultResourceName));
            }

            // resize
            using (stream)
            using (bmp)
                return new Bitmap(bmp, new System.Drawing.Size(16, 16));
        }

        private Image getImage(BitmapImage bitmapImage) {
            return new Image() {
                       Source   = bitmapImage,
                       Height   = 16,
                       Width    = 16
                   };
        }

        /// <summary>
        /// Encodes the GDI+ bitmap as BMP into memory, then copies the bytes into a second
        /// MemoryStream that the BitmapImage keeps as its source.
        /// </summary>
        private BitmapImage getBitmapImage(Bitmap bitmap) {
            MemoryStream stream = new MemoryStream();
            bitmap.Save(stream, System.Drawing.Imaging.ImageFormat.Bmp);

            BitmapImage bitmapImage = new BitmapImage();
            bitmapImage.BeginInit();
            bitmapImage.StreamSource = new MemoryStream(stream.ToArray());
            bitmapImage.EndInit();

            return bitmapImage;
        }

        /// <summary>
        /// Unlike getBitmap, this loader does not resize. The 16×16 size is applied only to the
        /// Image controls built from its result.
        /// </summary>
        private BitmapImage getBitmapImage(string fileName, string defaultFileName, string resourceName) {
            BitmapImage bmp;

            try {
                if (string.IsNullOrEmpty(fileName) && (! string.IsNullOrEmpty(defaultFileName)))
                    fileName = App.Folders.ModuleResources + "\\" + defaultFileName;

                bmp = new BitmapImage();
                bmp.BeginInit();
                bmp.UriSource = new Uri(Path.convertToLocal(fileName));
                bmp.EndInit();
            } catch (Exception e) {
                if (! string.IsNullOrEmpty(fileName)) {
                    // An exception whose exact type is ConnectorException with error code -8000 is
                    // not shown. Subclasses of ConnectorException, other codes and all other
                    // exceptions are shown.
                    if ((e.GetType() != typeof(ConnectorException)) || (((ConnectorException)(e)).Error.Code != -8000))
                        ReviewerConnector.showError(e, null);
                }
                bmp = new BitmapImage();
                bmp.BeginInit();
                // The embedded resource stream becomes the source, so the fallback image decodes
                // from the assembly rather than from disk.
                bmp.StreamSource = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName);
                bmp.EndInit();
            }

            return bmp;
        }
    }
}
