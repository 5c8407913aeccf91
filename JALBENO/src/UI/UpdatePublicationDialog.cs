using System.Windows.Forms;
using JALBENO.Connector;
using static JALBENO.Connector.Help;

namespace JALBENO.UI {
    public partial class UpdatePublicationDialog : Form {

        #region Attributes
        public bool UpdateNavigationalDoc { get; set; }
        #endregion

        #region Properties
        private Project CurrentProject { get; set; }
        private Controller Controller { get; set; }
        #endregion

        #region Constructor
        /// <summary>
        /// Default constructor. Build all components in the window.
        /// </summary>
        internal UpdatePublicationDialog ( Controller controller, Project prj, bool enableActiveDocument, bool updateNavigationalDocument ) {

            InitializeComponent();

            Controller = controller;
            CurrentProject = prj;

            // Only index review types can regenerate the navigation PDF, so a requested update is
            // dropped for any other type. The check box below is disabled in the same case.
            UpdateNavigationalDoc = updateNavigationalDocument && Controller.isIndexDocument( prj.ReviewingType );

            // Name
            this.textBoxProjectName.DataBindings.Add( "Text", CurrentProject, "Name" );

            // Update type
            labelDocumentOriginValue.Text = ( prj.FromCMS ? "CMS" : "Local disk" ) + ( string.IsNullOrEmpty( prj.AdapterName ) ? string.Empty : ": " + prj.AdapterName );

            // Review type
            labelTypeName.Text = prj.ReviewingType.Replace( '.', ' ' );

            // Update navigational document
            this.checkBoxUpdateNavigationalDoc.DataBindings.Add( "Checked", this, "UpdateNavigationalDoc" );
            this.checkBoxUpdateNavigationalDoc.Enabled = Controller.isIndexDocument( prj.ReviewingType );

            // Update checkout mode
            if ( prj.FromCMS ) {
                // Only AllAvailableTopics and CheckedOutTopics preselect a radio button. Any other
                // value leaves both unchecked, and CheckoutMode keeps that value until the user
                // picks one.
                switch ( prj.CheckoutMode ) {
                case (int)Project.SendForReviewMode.AllAvailableTopics:
                    this.radioButtonCheckoutAllAvailable.Checked = true;
                    break;
                case (int)Project.SendForReviewMode.CheckedOutTopics:
                    this.radioButtonCheckoutAlreadyLocked.Checked = true;
                    break;
                }
            } else {
                // A project from local disk has no checkout choice, so both options are disabled
                // and CheckoutMode is left as it is.
                this.radioButtonCheckoutAllAvailable.Enabled = false;
                this.radioButtonCheckoutAlreadyLocked.Enabled = false;
            }

            updateDocuments();
        }
        #endregion

        #region Auxiliary Methods
        /// <summary>
        /// Updates the visual information about the main topics to be checked out
        /// </summary>
        private void updateDocuments () {
            // A single main document or none keeps the designer's singular label.
            if ( CurrentProject.MainDocuments.Count > 1 ) {
                this.labelDoc.Text = "Main documents:";
            }

            string docNames = string.Empty;
            string docsToolTip = string.Empty;
            int i = 1;
            foreach ( Document v in CurrentProject.MainDocuments ) {
                docNames = string.IsNullOrEmpty( docNames ) ? v.Title : docNames + ", " + v.Title;
                // Numbered lines, one per main document. CMS projects show the document name and
                // local projects the full local path.
                docsToolTip += ( string.IsNullOrEmpty( docsToolTip ) ? string.Empty : "\n" ) + i++ + ". " + v.Title + " [" + ( CurrentProject.FromCMS ? v.Name : v.FullLocalName ) + "]";
            }
            // Only the label text is cut to 45 characters plus "..."; the tooltip keeps every full
            // title.
            if ( docNames.Length > 45 ) {
                docNames = docNames.Substring( 0, 45 ) + "...";
            }
            
            this.labelDocName.Text = docNames;
            toolTip1.SetToolTip( labelDocName, docsToolTip );

            string reviewableToolTip = "Reviewable documents:";
            i = 1;
            foreach ( Document r in CurrentProject.Documents ) {
                reviewableToolTip += "\n  " + i++ + ". " + r.Title;
            }
            // Number of the last entry written, so the total is i - 1. With three documents i ends
            // at 4 and the total is 3; with none it stays 1 and the total is 0.
            CurrentProject.TotalCycleDocuments = i - 1;
            this.labelNumberOfTopicsValue.Text = CurrentProject.TotalCycleDocuments.ToString();
            toolTip1.SetToolTip( labelNumberOfTopicsValue, reviewableToolTip );
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Handles a checkbox change regarding checking out all available documents
        /// </summary>
        private void radioButtonCheckout2_CheckedChanged ( object sender, System.EventArgs e ) {
            if ( sender is RadioButton ) {
                RadioButton rb = sender as RadioButton;
                if ( rb.Checked ) {
                    // The mode is written only when this button becomes checked. The other
                    // button's handler sets CheckedOutTopics, so the mode always matches whichever
                    // button is on.
                    CurrentProject.CheckoutMode = (int)Project.SendForReviewMode.AllAvailableTopics;
                }
            }
        }

        /// <summary>
        /// Handles a checkbox change regarding checking out already locked documents
        /// </summary>
        private void radioButtonCheckout3_CheckedChanged ( object sender, System.EventArgs e ) {
            if ( sender is RadioButton ) {
                RadioButton rb = sender as RadioButton;
                if ( rb.Checked ) {
                    CurrentProject.CheckoutMode = (int)Project.SendForReviewMode.CheckedOutTopics;
                }
            }
        }

        /// <summary>
        /// Handles a button press regarding starting the process of checking in documents
        /// </summary>
        private void buttonOk_Click ( object sender, System.EventArgs e ) {

            this.Cursor = Cursors.WaitCursor;

            bool ret = Controller.updatePublication ( this.CurrentProject, this.UpdateNavigationalDoc, this );

            // On failure the dialog stays open with its values, so the user can retry or cancel.
            // Project files are saved only after a successful update.
            if ( ret ) {
                // Save the project data and update the project files
                Controller.DataProvider.updateProjectFiles ( this.CurrentProject );
                // Setting DialogResult already closes a modal dialog; Close() below also covers
                // the case where it is shown modeless.
                DialogResult = DialogResult.OK;

                this.Cursor = Cursors.Default;
                Close ();
            }

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Handles a button press regarding cancelling the whole process
        /// </summary>
        private void buttonCancel_Click ( object sender, System.EventArgs e ) {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Handles a checkbox change regarding updating the navigational PDF file
        /// </summary>
        private void checkBoxUpdatePdf_CheckedChanged ( object sender, System.EventArgs e ) {
            // Mirrors the data binding, so the property is current even before the binding writes
            // it back.
            this.UpdateNavigationalDoc = checkBoxUpdateNavigationalDoc.Checked;
        }

        /// <summary>
        /// Handles a button press regarding showing the help window
        /// </summary>
        private void buttonHelp_Click ( object sender, System.EventArgs e ) {
            Controller.showHelp( Topic.UpdatePublication );
        }
        #endregion

    }
}
