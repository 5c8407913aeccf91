/*
 * Shows a project being prepared for a review cycle and lets the user edit it. The constructor
 * binds the message, name and due-date controls to Project properties, so edits flow into that
 * object. It then fills the origin and type labels and calls the three update methods to build the
 * document, author and reviewer summaries. The same update methods run again whenever a
 * Controller-driven change dialog reports success. Apply and Back to Authoring hand Project to the
 * Controller and set DialogResult.OK only when the Controller returns true; the dialog closes
 * either way.
 */
using System;
using System.Windows.Forms;

using JALBENO.Connector;

namespace JALBENO.UI
{
    internal partial class PreparingStateDialog : Form
    {
        #region Public properties
        public Project Project { get; set; }
        #endregion

        #region Private properties
        private Controller Controller { get; set; }
        /// <summary>
        /// Only checked for null, and that result is passed to UpdatePublicationDialog.
        /// </summary>
        private Document NewDocument { get; set; }
        #endregion

        #region Constructor
        public PreparingStateDialog(Controller controller, Project prj, Document newDoc)
        {
            InitializeComponent();

            Controller = controller;
            Project = prj;
            NewDocument = newDoc;

            // The cycle number is appended to the title, for example "Prepare Review State [2]".
            Text += " [" + prj.CycleNumber + "]";

            //set data bindings
            textBoxMessage.DataBindings.Add("Text", Project, "Instructions");
            textBoxProjectName.DataBindings.Add("Text", Project, "Name");
            checkBoxDueOn.DataBindings.Add("Checked", Project, "DueDateEnabled");
            // The picker is enabled here to match the stored flag from the start, because
            // checkBoxDueOn_CheckedChanged only keeps the two in step after a change.
            dateTimePickerDueOn.Enabled = prj.DueDateEnabled;
            dateTimePickerDueOn.DataBindings.Add("Value", Project, "DueDate");

            //set origin
            labelProjectOriginValue.Text = (prj.FromCMS
                                                ? "CMS"
                                                : "Local disk") +
                                            (String.IsNullOrEmpty(prj.AdapterName)
                                                 ? String.Empty
                                                 : ": " + prj.AdapterName);
            // Dots in the type become spaces, so "A.B" is shown as "A B".
            labelTypeName.Text = Project.ReviewingType.Replace('.', ' ');

            // The Update Publication button is hidden for projects not taken from the CMS.
            if (!prj.FromCMS)
            {
                buttonAddTopic.Hide();
            }

            //set 'Back to Authoring' button state
            buttonAbandon.Enabled = Project.CycleNumber > 1;

            // These three calls read Project and Controller, so they must run after the
            // assignments above.
            updateDocuments();
            updateAuthorsInfo();
            updateReviewersInfo();

            textBoxProjectName.SelectAll();
            textBoxProjectName.Focus();
        }
        #endregion

        #region Events
        private void PreparingStateDialog_Load(Object sender, EventArgs e)
        {
            textBoxProjectName.Focus();
        }
        #endregion

        #region Private functions
        private void updateDocuments()
        {
            // With one document or none, the designer's singular caption is kept.
            if (Project.MainDocuments.Count > 1)
            {
                labelDoc.Text = "Main documents:";
            }

            var doc = String.Empty;
            var tt = String.Empty;
            var i = 1;

            // Two strings are built in one pass. doc joins the titles with commas, and tt numbers
            // each title with its CMS name or local path on its own line.
            foreach (var item in Project.MainDocuments)
            {
                doc = String.IsNullOrEmpty(doc) ? item.Title : doc + ", " + item.Title;
                tt += (String.IsNullOrEmpty(tt)
                           ? String.Empty
                           : "\n") + i++ + ". " + item.Title + " [" +
                      (Project.FromCMS ? item.Name : item.FullLocalName) + "]";
            }

            // Only the label is shortened; the full list stays in the tooltip. For example, a
            // 50-character list shows its first 45 characters plus "...".
            if (doc.Length > 45)
            {
                doc = doc.Substring(0, 45) + "...";
            }
            labelDocName.Text = doc;
            
            toolTip1.SetToolTip(labelDocName, tt);

            {
                var reviewableToolTip = "Reviewable documents:";

                var k = 1;
                foreach (var item in Project.Documents)
                {
                    reviewableToolTip += "\n  " + k++ + ". " + item.Title;
                }

                // k starts at 1 and is bumped once per document, so three documents leave k at 4
                // and a total of 3. This value is written back into Project as well as shown.
                Project.TotalCycleDocuments = k - 1;
                labelNumberOfTopicsValue.Text = Project.TotalCycleDocuments.ToString();
                toolTip1.SetToolTip(labelNumberOfTopicsValue, reviewableToolTip);
            }
        }

        private void updateAuthorsInfo()
        {
            var list = Project.Assignments.FindAll(o => o.Role == Assignment.AssignmentRole.Administrator);
            var str = Controller.convertAssignmentsToString(list, ", ");

            // Author names over 35 characters are cut for the label, while the tooltip keeps the
            // full string.
            labelAuthorsList.Text = (str.Length > 35) ? (str.Substring(0, 35) + "...") : str;
            toolTip1.SetToolTip(labelAuthorsList, str);
        }

        private void updateReviewersInfo()
        {
            // Reviewers are split by Type into required and optional lists. Each list is cut at 70
            // characters for the label, with the full text kept for the tooltip.
            var requiredReviewers = Project.Assignments.FindAll(o => o.Role == Assignment.AssignmentRole.Reviewer
                                                        && o.Type == Assignment.AssignmentType.Required);
            var requiredStr = Controller.convertAssignmentsToString(requiredReviewers, ", ");
            var requiredStrTruncated = requiredStr.Length > 70
                                           ? requiredStr.Substring(0, 70) + "..."
                                           : requiredStr;

            var optionalReviewers = Project.Assignments.FindAll(o => o.Role == Assignment.AssignmentRole.Reviewer
                                                         && o.Type == Assignment.AssignmentType.Optional);
            var optionalStr = Controller.convertAssignmentsToString(optionalReviewers, ", ");
            var optionalStrTruncated = optionalStr.Length > 70
                                           ? optionalStr.Substring(0, 70) + "..."
                                           : optionalStr;

            labelReviewersList.Text = "Required:\n" + (String.IsNullOrEmpty(requiredStrTruncated)
                                                           ? "<none>"
                                                           : requiredStrTruncated) +
                                      "\n\nOptional:\n" + (String.IsNullOrEmpty(optionalStrTruncated)
                                                               ? "<none>"
                                                               : optionalStrTruncated);
            var tooltip = "Required:\n" + (String.IsNullOrEmpty(requiredStr)
                                               ? "<none>"
                                               : requiredStr) +
                          "\n\nOptional:\n" + (String.IsNullOrEmpty(optionalStr)
                                                   ? "<none>"
                                                   : optionalStr);
            toolTip1.SetToolTip(labelReviewersList, tooltip);
            // Shows the counts as required plus optional, for example "2 + 0".
            labelReviewersNumber.Text = requiredReviewers.Count + " + " + optionalReviewers.Count;
        }

        private void buttonChangeAuthors_Click(Object sender, EventArgs e)
        {
            // The summary is rebuilt only when the Controller reports that the assignments
            // changed.
            if (Controller.changeAuthoringAssignments(Project, this))
            {
                updateAuthorsInfo();
            }
        }

        private void buttonChangeReviewers_Click(Object sender, EventArgs e)
        {
            if (Controller.changeReviewingAssignments(Project, this))
            {
                updateReviewersInfo();
            }
        }

        private void buttonCancel_Click(Object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void buttonCreate_Click(Object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            // DialogResult becomes OK only if the update succeeds. Either way the cursor is
            // restored and the form closes.
            if (Controller.updateProject(Project, checkBoxReleaseForReview.Checked, this))
            {
                DialogResult = DialogResult.OK;
            }
            Cursor = Cursors.Default;
            Close();
        }

        private void checkBoxDueOn_CheckedChanged(Object sender, EventArgs e)
        {
            dateTimePickerDueOn.Enabled = checkBoxDueOn.Checked;
        }

        private void textBox_Enter(Object sender, EventArgs e)
        {
            var textBox = sender as TextBox;
            if (textBox != null)
            {
                textBox.SelectAll();
            }
        }

        private void buttonAbandon_Click(Object sender, EventArgs e)
        {
            // The button is enabled only after cycle 1. The dialog closes whether or not the
            // return succeeds.
            if (Controller.returnToAuthoring(Project, this))
            {
                DialogResult = DialogResult.OK;
            }
            Close();
        }

        private void buttonAddTopic_Click(Object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            // The third argument tells the child dialog whether a new document was supplied, and
            // the fourth whether the reviewing type is multi-document.
            using (var dlg = new UpdatePublicationDialog(Controller, Project, NewDocument != null,
                                              Controller.isMultiDocument(Project.ReviewingType)))
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    // The document summary and count are rebuilt only when the child dialog ends
                    // with OK.
                    updateDocuments();
                    Refresh();
                }
            }
            Cursor = DefaultCursor;
        }

        private void linkLabelReviewer_LinkClicked(Object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The project's management URL is passed as the argument to the launched process. The
            // dialog then closes as cancelled.
            System.Diagnostics.Process.Start("IExplore", Project.ManagementUrl);

            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void buttonHelp_Click(Object sender, EventArgs e)
        {
            Controller.showHelp(Connector.Help.Topic.Preparing);
        }
        #endregion
    }
}
