/*
 * Shows the state of a project's reviewing cycle and lets the user end the review. The constructor
 * binds the message, name, due date, document counts and checkbox straight to the Project, so
 * edits in those controls write back to it. It then fills the read-only labels and their tooltips:
 * shortened text goes in the label and the full text in the tooltip. End Review passes the
 * project, the new document and the overwrite choice to the Controller, and the dialog returns OK
 * only if that call succeeds.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using JALBENO.Connector;
using static JALBENO.Connector.Help;

namespace JALBENO.UI
{
    public partial class ReviewingStateDialog : Form
    {
        private Controller Controller { get; set; }

        private Document NewDocument { get; set; }

        public Project Project { get; set; }

        internal ReviewingStateDialog(Controller controller, Project prj, Document newDoc)
        {
            InitializeComponent();

            Controller = controller;
            Project = prj;
            NewDocument = newDoc;
            // Appends the cycle number to the caption, so cycle 2 gives "Reviewing State [2]".
            Text += " [" + prj.CycleNumber + "]";

            textBoxMessage.DataBindings.Add("Text", Project, "Instructions");
            textBoxProjectName.DataBindings.Add("Text", Project, "Name");
            // With no deadline set, the due date is moved to now before binding, so the picker
            // starts at the current time rather than an old stored value.
            if (!prj.DueDateEnabled)
            {
                prj.DueDate = DateTime.Now;
            }
            dateTimePickerDueOn.DataBindings.Add("Value", Project, "DueDate");
            checkBoxDueOn.DataBindings.Add("Checked", Project, "DueDateEnabled");

            labelNumberOfTopicsValue.DataBindings.Add("Text", Project, "TotalCycleDocuments" );
            labelNumberOfReviewedTopicsValue.DataBindings.Add("Text", Project, "CompletedReviews");
            // Builds the origin text, for example "CMS: X" when an adapter name exists and "Local
            // disk" when there is none.
            labelProjectOriginValue.Text = (prj.FromCMS ? "CMS" : "Local disk") + (string.IsNullOrEmpty(prj.AdapterName) ? string.Empty : ": " + prj.AdapterName );
            // Dots in the reviewing type become spaces, so "A.B" shows as "A B".
            labelTypeName.Text =  Project.ReviewingType.Replace('.', ' ');

            if( Project.MainDocuments.Count > 1 ) {
                labelDoc.Text = "Main documents:";
            }
            string docNames = null;
            string docsToolTip = string.Empty;
            int c = 1;
            foreach (Document d in Project.MainDocuments)
            {
                // docNames joins titles with ", " for the label, e.g. "A, B", while docsToolTip
                // builds one line per document as "1. A [path]".
                docNames = string.IsNullOrEmpty(docNames) ? d.Title : docNames + ", " + d.Title;
                docsToolTip += (string.IsNullOrEmpty(docsToolTip) ? string.Empty : "\n") + c++ + ". " + d.Title + " [" + d.FullLocalName + "]";
            }
            // The label shows at most 45 characters plus "..."; the tooltip set below keeps the
            // full numbered list with local paths.
            if( docNames.Length > 45 ) {
                docNames = docNames.Substring(0, 45) + "...";
            }
            labelDocName.Text = docNames;
            toolTip1.SetToolTip(labelDocName, docsToolTip );
            String tocs = "Reviewable documents:";
            c = 1;
            foreach (Document d in Project.Documents)
            {
                // Each reviewable document adds an indented numbered line, such as "\n  1. Title",
                // under the heading.
                tocs += "\n  " + c++ + ". " + d.Title;
            }
            toolTip1.SetToolTip(labelNumberOfTopicsValue, tocs);

            // Overwriting local changes is offered only for projects that did not come from the
            // CMS.
            checkBoxOverwriteFiles.Enabled = !prj.FromCMS;

            updateAuthorsInfo();
            updateReviewersInfo();

            textBoxProjectName.SelectAll();
            textBoxProjectName.Focus();
        }

        private void updateAuthorsInfo()
        {
            // Only assignments with the Administrator role are listed as authors; the label keeps
            // 40 characters and the tooltip the full string.
            List<Assignment> administrators = Project.Assignments.FindAll(delegate(Assignment o)
            {
                return o.Role == Assignment.AssignmentRole.Administrator;
            });

            string authors = Controller.convertAssignmentsToString(administrators, ", " );

            labelAuthorsList.Text = (authors.Length > 40 ? authors.Substring(0, 40) + "..." : authors);
            toolTip1.SetToolTip(labelAuthorsList, authors);
        }

        private void updateReviewersInfo()
        {
            List<Assignment> requiredReviewers = Project.Assignments.FindAll(delegate(Assignment o)
            {
                return o.Role == Assignment.AssignmentRole.Reviewer &&
                    o.Type == Assignment.AssignmentType.Required;
            });
            string rReviewers = Controller.convertAssignmentsToString(requiredReviewers, ", " );
            // Each reviewer group is cut to 80 characters plus "..." for the label, while the
            // tooltip below uses the uncut strings.
            string required = rReviewers.Length > 80 ? rReviewers.Substring(0, 80) + "..." : rReviewers;

            List<Assignment> optionalReviewers = Project.Assignments.FindAll(delegate(Assignment o)
            {
                return o.Role == Assignment.AssignmentRole.Reviewer &&
                    o.Type == Assignment.AssignmentType.Optional;
            });
            string oReviewers = Controller.convertAssignmentsToString(optionalReviewers, ", " );
            string optional = oReviewers.Length > 80 ? oReviewers.Substring(0, 80) + "..." : oReviewers;

            labelReviewersList.Text =
                "Required:\n" + (string.IsNullOrEmpty(required) ? "<none>" : required) +
                "\n\nOptional:\n" + (string.IsNullOrEmpty(optional) ? "<none>" : optional);

            string tooltip =
                "Required:\n" + (string.IsNullOrEmpty(rReviewers) ? "<none>" : rReviewers) +
                "\n\nOptional:\n" + (string.IsNullOrEmpty(oReviewers) ? "<none>" : oReviewers);
            toolTip1.SetToolTip(labelReviewersList, tooltip);

            // Shows the counts as "required + optional", for example "3 + 1".
            labelReviewersNumber.Text = requiredReviewers.Count.ToString() + " + " + optionalReviewers.Count.ToString();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void buttonCreate_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            // The wait cursor stays while the Controller ends the review, and the dialog is passed
            // along with the other arguments.
            bool success = Controller.endReview(Project, NewDocument, checkBoxOverwriteFiles.Checked, this );
            // Only a successful call sets OK; on failure DialogResult is left as it was and the
            // dialog still closes.
            if (success)
            {
                DialogResult = DialogResult.OK;
            }

            Cursor = Cursors.Default;
            Close();
        }

        private void ReviewingStateDialog_Load(object sender, EventArgs e)
        {

        }

        private void linkLabelReviewer_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the project's management page with Internet Explorer and then closes the
            // dialog as cancelled.
            System.Diagnostics.Process.Start("IExplore", Project.ManagementUrl  );
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            Controller.showHelp(Topic.Reviewing);
        }
    }
}
