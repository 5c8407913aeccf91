/*
 * Lets the user pick one project from a read-only grid and add the current document to it through
 * the Controller. The constructor fills a DataTable from two project lists, marking rows as not
 * yet related or already related, then sorts it through a DataView and binds it to the grid. On
 * load, and whenever the current row changes, the Add button and the navigational-PDF checkbox are
 * enabled from that row's cells. Cell formatting colours each row by state and by the last-used
 * project. Add, Enter and a cell double-click all run one handler, which stores SelectedProject
 * and closes with OK only if the add succeeds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using JALBENO.Connector;
using JALBENO.Operations;

namespace JALBENO.UI
{
    public class AddToProjectDialog : Form
    {
        #region VS Components
        /// <summary>
        /// Owns toolTip1, so disposing this container in Dispose also disposes the tooltip.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button buttonOpen;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.DataGridView dataGridViewProjects;
        private System.Windows.Forms.CheckBox checkBoxUpdateNavigationalDoc;
        private System.Windows.Forms.Label labelDocument;
        private System.Windows.Forms.Label labelProjects;
        private System.Windows.Forms.Label labelDocumentName;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label labelDocumentOriginValue;
        private System.Windows.Forms.Label labelDocumentOrigin;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DataGridViewImageColumn ProjectIcon;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProjectName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProjectType;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProjectCycle;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProjectState;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProjectOrigin;
        private System.Windows.Forms.DataGridViewTextBoxColumn Action;
        /// <summary>
        /// CanOpen and ProjectObject are invisible but still hold row data that the handlers read
        /// by cell index.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn ProjectCanOpen;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProjectObject;
        private System.Windows.Forms.Button buttonHelp;

        /// <summary>
        /// Disposes the designer container before letting the base form release its own controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides layout, this sets AcceptButton to Add and CancelButton to Cancel, so Enter and
        /// Esc map to those handlers. It also sets the grid to single, full-row, read-only
        /// selection, which the Add handler relies on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            this.buttonOpen = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.dataGridViewProjects = new System.Windows.Forms.DataGridView();
            this.ProjectIcon = new System.Windows.Forms.DataGridViewImageColumn();
            this.ProjectName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProjectType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProjectCycle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProjectState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProjectOrigin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Action = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProjectCanOpen = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProjectObject = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.checkBoxUpdateNavigationalDoc = new System.Windows.Forms.CheckBox();
            this.labelDocument = new System.Windows.Forms.Label();
            this.labelProjects = new System.Windows.Forms.Label();
            this.labelDocumentName = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.labelDocumentOriginValue = new System.Windows.Forms.Label();
            this.labelDocumentOrigin = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.buttonHelp = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewProjects)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOpen
            // 
            this.buttonOpen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonOpen.Location = new System.Drawing.Point(540, 481);
            this.buttonOpen.Name = "buttonOpen";
            this.buttonOpen.Size = new System.Drawing.Size(75, 23);
            this.buttonOpen.TabIndex = 1;
            this.buttonOpen.Text = "Add";
            this.buttonOpen.UseVisualStyleBackColor = true;
            this.buttonOpen.Click += new System.EventHandler(this.buttonOpen_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(621, 481);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // dataGridViewProjects
            // 
            this.dataGridViewProjects.AllowUserToAddRows = false;
            this.dataGridViewProjects.AllowUserToDeleteRows = false;
            this.dataGridViewProjects.AllowUserToOrderColumns = true;
            this.dataGridViewProjects.AllowUserToResizeRows = false;
            this.dataGridViewProjects.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewProjects.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewProjects.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewProjects.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ProjectIcon,
            this.ProjectName,
            this.ProjectType,
            this.ProjectCycle,
            this.ProjectState,
            this.ProjectOrigin,
            this.ProjectCanOpen,
            this.ProjectObject,
            this.Action});
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewProjects.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewProjects.GridColor = System.Drawing.SystemColors.ControlLightLight;
            this.dataGridViewProjects.Location = new System.Drawing.Point(12, 92);
            this.dataGridViewProjects.MultiSelect = false;
            this.dataGridViewProjects.Name = "dataGridViewProjects";
            this.dataGridViewProjects.ReadOnly = true;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewProjects.RowHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridViewProjects.RowHeadersVisible = false;
            this.dataGridViewProjects.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewProjects.Size = new System.Drawing.Size(684, 360);
            this.dataGridViewProjects.TabIndex = 4;
            this.dataGridViewProjects.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dataGridViewProjects_DoubleClick);
            this.dataGridViewProjects.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridViewProjects_CellFormatting);
            this.dataGridViewProjects.CurrentCellChanged += new System.EventHandler(this.dataGridViewProjects_CurrentCellChanged);
            // 
            // ProjectIcon
            // 
            this.ProjectIcon.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ProjectIcon.DataPropertyName = "Icon";
            this.ProjectIcon.HeaderText = "";
            this.ProjectIcon.MinimumWidth = 20;
            this.ProjectIcon.Name = "ProjectIcon";
            this.ProjectIcon.ReadOnly = true;
            this.ProjectIcon.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ProjectIcon.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.ProjectIcon.Width = 20;
            // 
            // ProjectName
            // 
            this.ProjectName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ProjectName.DataPropertyName = "Name";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.ProjectName.DefaultCellStyle = dataGridViewCellStyle11;
            this.ProjectName.HeaderText = "Name";
            this.ProjectName.MinimumWidth = 75;
            this.ProjectName.Name = "ProjectName";
            this.ProjectName.ReadOnly = true;
            // 
            // ProjectType
            // 
            this.ProjectType.DataPropertyName = "Type";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ProjectType.DefaultCellStyle = dataGridViewCellStyle15;
            this.ProjectType.HeaderText = "Type";
            this.ProjectType.MinimumWidth = 30;
            this.ProjectType.Name = "ProjectType";
            this.ProjectType.ReadOnly = true;
            this.ProjectType.Width = 70;
            // 
            // ProjectCycle
            // 
            this.ProjectCycle.DataPropertyName = "Cycle";
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle16.Format = "N0";
            dataGridViewCellStyle16.NullValue = "0";
            this.ProjectCycle.DefaultCellStyle = dataGridViewCellStyle16;
            this.ProjectCycle.HeaderText = "Cycle";
            this.ProjectCycle.MinimumWidth = 25;
            this.ProjectCycle.Name = "ProjectCycle";
            this.ProjectCycle.ReadOnly = true;
            this.ProjectCycle.Width = 60;
            // 
            // ProjectState
            // 
            this.ProjectState.DataPropertyName = "State";
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ProjectState.DefaultCellStyle = dataGridViewCellStyle17;
            this.ProjectState.HeaderText = "State";
            this.ProjectState.MinimumWidth = 25;
            this.ProjectState.Name = "ProjectState";
            this.ProjectState.ReadOnly = true;
            this.ProjectState.Width = 70;
            // 
            // ProjectOrigin
            // 
            this.ProjectOrigin.DataPropertyName = "Origin";
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ProjectOrigin.DefaultCellStyle = dataGridViewCellStyle21;
            this.ProjectOrigin.HeaderText = "Origin";
            this.ProjectOrigin.MinimumWidth = 25;
            this.ProjectOrigin.Name = "ProjectOrigin";
            this.ProjectOrigin.ReadOnly = true;
            this.ProjectOrigin.Width = 70;
            // 
            // Action
            // 
            this.Action.DataPropertyName = "Related";
            dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Action.DefaultCellStyle = dataGridViewCellStyle27;
            this.Action.HeaderText = "Related to the Document";
            this.Action.MinimumWidth = 75;
            this.Action.Name = "Action";
            this.Action.ReadOnly = true;
            this.Action.Width = 150;
            // 
            // ProjectCanOpen
            // 
            this.ProjectCanOpen.DataPropertyName = "CanOpen";
            this.ProjectCanOpen.HeaderText = "Can Open";
            this.ProjectCanOpen.Name = "ProjectCanOpen";
            this.ProjectCanOpen.ReadOnly = true;
            this.ProjectCanOpen.Visible = false;
            // 
            // ProjectObject
            // 
            this.ProjectObject.DataPropertyName = "Project";
            this.ProjectObject.HeaderText = "Project Object";
            this.ProjectObject.Name = "ProjectObject";
            this.ProjectObject.ReadOnly = true;
            this.ProjectObject.Visible = false;
            // 
            // checkBoxUpdateNavigationalDoc
            // 
            this.checkBoxUpdateNavigationalDoc.AutoSize = true;
            this.checkBoxUpdateNavigationalDoc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxUpdateNavigationalDoc.Location = new System.Drawing.Point(12, 458);
            this.checkBoxUpdateNavigationalDoc.Name = "checkBoxUpdateNavigationalDoc";
            this.checkBoxUpdateNavigationalDoc.Size = new System.Drawing.Size(190, 17);
            this.checkBoxUpdateNavigationalDoc.TabIndex = 5;
            this.checkBoxUpdateNavigationalDoc.Text = "Update the navigational PDF";
            this.checkBoxUpdateNavigationalDoc.UseVisualStyleBackColor = true;
            // 
            // labelDocument
            // 
            this.labelDocument.AutoSize = true;
            this.labelDocument.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDocument.Location = new System.Drawing.Point(6, 16);
            this.labelDocument.Name = "labelDocument";
            this.labelDocument.Size = new System.Drawing.Size(36, 13);
            this.labelDocument.TabIndex = 6;
            this.labelDocument.Text = "Title:";
            // 
            // labelProjects
            // 
            this.labelProjects.AutoSize = true;
            this.labelProjects.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelProjects.Location = new System.Drawing.Point(9, 74);
            this.labelProjects.Name = "labelProjects";
            this.labelProjects.Size = new System.Drawing.Size(57, 13);
            this.labelProjects.TabIndex = 7;
            this.labelProjects.Text = "Projects:";
            // 
            // labelDocumentName
            // 
            this.labelDocumentName.AutoSize = true;
            this.labelDocumentName.Location = new System.Drawing.Point(68, 16);
            this.labelDocumentName.Name = "labelDocumentName";
            this.labelDocumentName.Size = new System.Drawing.Size(53, 13);
            this.labelDocumentName.TabIndex = 8;
            this.labelDocumentName.Text = "Unknown";
            // 
            // labelDocumentOriginValue
            // 
            this.labelDocumentOriginValue.AutoSize = true;
            this.labelDocumentOriginValue.Location = new System.Drawing.Point(68, 35);
            this.labelDocumentOriginValue.Name = "labelDocumentOriginValue";
            this.labelDocumentOriginValue.Size = new System.Drawing.Size(53, 13);
            this.labelDocumentOriginValue.TabIndex = 23;
            this.labelDocumentOriginValue.Text = "Unknown";
            // 
            // labelDocumentOrigin
            // 
            this.labelDocumentOrigin.AutoSize = true;
            this.labelDocumentOrigin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDocumentOrigin.Location = new System.Drawing.Point(6, 35);
            this.labelDocumentOrigin.Name = "labelDocumentOrigin";
            this.labelDocumentOrigin.Size = new System.Drawing.Size(44, 13);
            this.labelDocumentOrigin.TabIndex = 22;
            this.labelDocumentOrigin.Text = "Origin:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelDocument);
            this.groupBox1.Controls.Add(this.labelDocumentOriginValue);
            this.groupBox1.Controls.Add(this.labelDocumentName);
            this.groupBox1.Controls.Add(this.labelDocumentOrigin);
            this.groupBox1.Location = new System.Drawing.Point(12, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(684, 55);
            this.groupBox1.TabIndex = 24;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Document";
            // 
            // buttonHelp
            // 
            this.buttonHelp.Location = new System.Drawing.Point(12, 481);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(75, 23);
            this.buttonHelp.TabIndex = 25;
            this.buttonHelp.Text = "Help";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // AddToProjectDialog
            // 
            this.AcceptButton = this.buttonOpen;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(708, 515);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.labelProjects);
            this.Controls.Add(this.checkBoxUpdateNavigationalDoc);
            this.Controls.Add(this.dataGridViewProjects);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOpen);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddToProjectDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add Document to Existing Project";
            this.Load += new System.EventHandler(this.AddToProjectDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewProjects)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Property Accessors
        /// <summary>
        /// Set only when Add reaches an openable row and cleared on Load; it keeps the last project
        /// tried even when the add fails.
        /// </summary>
        public Project SelectedProject { get; set; }
        public Connector.Document CurrentDocument { get; set; }
        /// <summary>
        /// Written by the checkbox binding and passed to addDocumentToProject on Add.
        /// </summary>
        public bool UpdateNavigationalDocument { get; set; }

        private Controller Controller { get; set; }
        #endregion

        #region Constructors
        internal AddToProjectDialog(Controller controller, List<Project> addProjectList, List<Project> updateProjectList, JALBENO.Connector.Document doc)
        {
            // Must run first, because the bindings and grid set up below use controls created
            // here.
            InitializeComponent();

            Controller = controller;
            CurrentDocument = doc;
            // Set before the checkbox is bound, so the checkbox starts unchecked.
            UpdateNavigationalDocument = false;

            // UI bindings
            checkBoxUpdateNavigationalDoc.DataBindings.Add("Checked", this, "UpdateNavigationalDocument");
            // The title label follows the document through data binding; the tooltip gives the
            // name, which may differ from the title.
            labelDocumentName.DataBindings.Add("Text", CurrentDocument, "Title");
            // Set once and not bound, so it does not follow later changes to the document name.
            toolTip1.SetToolTip(labelDocumentName, CurrentDocument.Name);
            // The adapter name comes from the controller callback for the document's instance id,
            // with null as the second argument.
            string adapterName = controller.callbackGetAdapterName(doc.CRInstanceId, null);
            // Shows "CMS" or "Local disk", with ": adapter" appended only when the callback
            // returns a non-empty adapter name.
            labelDocumentOriginValue.Text = (doc.FromCMS ? "CMS" : "Local disk") + (string.IsNullOrEmpty(adapterName) ? string.Empty : ": " + adapterName);

            // add projects to grid
            DataTable dt = new DataTable();
            // Each column name must equal a designer column's DataPropertyName (Icon, Name, Type,
            // Cycle, State, Origin, CanOpen, Project, Related), or that grid column stays empty.
            dt.Columns.Add("Icon", typeof(Bitmap));
            dt.Columns.Add("Name", typeof(string));
            dt.Columns.Add("Type", typeof(string));
            // Typed as int so the Cycle column's N0 format applies; for example 1234 shows as
            // "1,234" under an English culture.
            dt.Columns.Add("Cycle", typeof(int));
            dt.Columns.Add("State", typeof(string));
            dt.Columns.Add("Origin", typeof(string));
            dt.Columns.Add("CanOpen", typeof(bool));
            dt.Columns.Add("Project", typeof(Project));
            dt.Columns.Add("Related", typeof(string));
            
            // Either list may be null and both may be empty, leaving an empty grid with Add
            // disabled.
            if (addProjectList != null)
            {
                // project document can be added
                foreach (Project project in addProjectList)
                {
                    DataRow row = dt.NewRow();
                    // Uses the same owner-and-unified test as CanOpen, so openable rows get state
                    // icons and the rest get the generic icon.
                    row["Icon"] = getProjectIcon(project);
                    row["Name"] = project.Name;
                    // Dots in the reviewing type are shown as spaces, e.g. "Tech.Review" becomes
                    // "Tech Review"; non-unified projects have no usable type and show "Unknown".
                    row["Type"] = project.Unified ? project.ReviewingType.Replace('.', ' ') : "Unknown";
                    row["Cycle"] = project.CycleNumber;
                    // The enum name, such as "Reviewing", is what CellFormatting lowercases and
                    // matches to pick row colours.
                    row["State"] = project.State.ToString();
                    row["Origin"] = project.FromCMS ? "CMS" : "Local disk";
                    // Only unified projects the user owns can be opened; this value drives the Add
                    // button, double-click and row colouring.
                    row["CanOpen"] = project.Unified && project.MyRole == Project.UserRole.Owner;
                    // Stores the Project object itself, so Add can read it back from Cells[7]
                    // rather than looking it up by name.
                    row["Project"] = project;
                    row["Related"] = "No";

                    dt.Rows.Add(row);
                }
            }

            // Projects in this list already relate to the document; the "Yes" value is passed on
            // as the related flag when adding.
            if (updateProjectList != null)
            {
                // project document can be updated
                foreach (Project project in updateProjectList)
                {
                    // Same row layout as the add list except Related; a project present in both
                    // lists gets two rows.
                    DataRow row = dt.NewRow();
                    row["Icon"] = getProjectIcon(project);
                    row["Name"] = project.Name;
                    row["Type"] = project.Unified ? project.ReviewingType.Replace('.', ' ') : "Unknown";
                    row["Cycle"] = project.CycleNumber;
                    row["State"] = project.State.ToString();
                    row["Origin"] = project.FromCMS ? "CMS" : "Local disk";
                    row["CanOpen"] = project.Unified && project.MyRole == Project.UserRole.Owner;
                    row["Project"] = project;
                    row["Related"] = "Yes";

                    dt.Rows.Add(row);
                }
            }

            // Sorting the view leaves the table's row order unchanged; the grid shows the view's
            // order.
            DataView dv = dt.DefaultView;
            // "No" sorts before "Yes", so projects the document can be added to are listed above
            // projects that already hold it, each group by name.
            dv.Sort = "Related ASC, Name ASC";
            // The BindingSource wraps the sorted view, so the grid shows rows in the view's sorted
            // order.
            BindingSource bs = new BindingSource();
            bs.DataSource = dv;
            dataGridViewProjects.DataSource = bs;
        }

        /// <summary>
        /// Returns the icon for a project row. For example, a unified project the user owns in
        /// Reviewing gets ReviewingBitmap.
        /// </summary>
        private Bitmap getProjectIcon(Project prj)
        {
            // Projects the user cannot open get the generic icon whatever their state.
            if (!prj.Unified || prj.MyRole != Project.UserRole.Owner)
                return App.Images.OtherBitmap;

            switch (prj.State)
            {
                case Project.ProjectState.New: return App.Images.NewProjectBitmap;
                case Project.ProjectState.Reviewing: return App.Images.ReviewingBitmap;
                case Project.ProjectState.Authoring: return App.Images.AuthoringBitmap;
                case Project.ProjectState.Preparing: return App.Images.PreparingBitmap;
                // NotAvailable and any state without its own image fall through to the warning
                // icon.
                case Project.ProjectState.NotAvailable:
                default: return App.Images.WarningBitmap;
            }
        }
        #endregion

        #region Form Events
        private void buttonOpen_Click(object sender, EventArgs e)
        {
            // With MultiSelect off and full-row selection, at most one row is selected.
            if (dataGridViewProjects.SelectedRows.Count > 0)
            {
                // Row 0 of SelectedRows is the only candidate, since the grid allows one selected
                // row.
                DataGridViewRow row = dataGridViewProjects.SelectedRows[0];
                // Cells[6] is the hidden CanOpen column; cells are looked up by grid column
                // position, which follows the DataTable column order.
                if ((bool)row.Cells[6].Value == false) return;

                // Cells[7] is the hidden "Project" column; the designer column order is Icon,
                // Name, Type, Cycle, State, Origin, CanOpen, ProjectObject, Action.
                SelectedProject = (Project)row.Cells[7].Value;
                // Cells[8] is the hidden "Action" column bound to "Related" ("yes" or "no").
                string relatedText = (string)row.Cells[8].Value;
                // The match ignores case, so "Yes" from the update list counts as related and "No"
                // does not.
                bool related = relatedText.Equals("yes", StringComparison.CurrentCultureIgnoreCase);
                // The wait cursor is not restored here; on success the dialog closes, otherwise it
                // stays until the cursor is reset elsewhere.
                this.Cursor = Cursors.WaitCursor;
                Controller.handleProject(SelectedProject, CurrentDocument, false);
                // Checkout mode is set after handleProject and before addDocumentToProject, so the
                // add runs in adding-document mode.
                SelectedProject.CheckoutMode = (int)Project.SendForReviewMode.AddingDocument;
                // The dialog closes with OK only when the add succeeds; on failure it stays open
                // so another project can be chosen.
                if (Controller.addDocumentToProject(SelectedProject, CurrentDocument, UpdateNavigationalDocument, related, this))
                {
                    // Setting DialogResult before Close lets the ShowDialog caller see OK and then
                    // read SelectedProject.
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
        }

        /// <summary>
        /// Runs after the constructor has bound the grid, so the first row's values are available
        /// to the enable check.
        /// </summary>
        private void AddToProjectDialog_Load(object sender, EventArgs e)
        {
            // Clears any value, so a caller sees a project only after a successful Add path has
            // set one.
            SelectedProject = null;
            // Called once at load to set the Add button and checkbox for whatever row the grid
            // selected first; sender and args are unused.
            dataGridViewProjects_CurrentCellChanged(null, null);
        }

        /// <summary>
        /// Handles MouseDoubleClick, so e.Clicks is 2 for a real double-click; the button test
        /// ignores right-button double-clicks.
        /// </summary>
        private void dataGridViewProjects_DoubleClick(object sender, MouseEventArgs e)
        {
            // Hit-testing drops double-clicks on headers or empty grid space, so only a
            // double-click on a cell acts like Add.
            if (e.Button == MouseButtons.Left && e.Clicks == 2)
            {
                DataGridView.HitTestInfo hit = dataGridViewProjects.HitTest(e.X, e.Y);
                if (hit.Type == DataGridViewHitTestType.Cell && hit.RowIndex != -1)
                {
                    // buttonOpen_Click ignores its arguments and re-checks CanOpen, so
                    // double-clicking a non-openable row does nothing.
                    buttonOpen_Click(sender, e);
                }
            }
        }

        /// <summary>
        /// The &amp;&amp; chains short-circuit, so no cell is read when there is no current row.
        /// Both controls are then disabled.
        /// </summary>
        private void dataGridViewProjects_CurrentCellChanged(object sender, EventArgs e)
        {
            // The navigational PDF option only applies when the current project's reviewing type
            // is an index document.
            checkBoxUpdateNavigationalDoc.Enabled = dataGridViewProjects.CurrentRow != null &&
                dataGridViewProjects.CurrentRow.Index != -1 && Controller.isIndexDocument(((Project)dataGridViewProjects.CurrentRow.Cells[7].Value).ReviewingType);
            // For example, a row whose CanOpen is false disables Add, while the checkbox can still
            // be enabled when that project's type is an index document.
            buttonOpen.Enabled = dataGridViewProjects.CurrentRow != null &&
                dataGridViewProjects.CurrentRow.Index != -1 && (bool)dataGridViewProjects.CurrentRow.Cells[6].Value == true;
        }

        /// <summary>
        /// The button already carries DialogResult.Cancel; setting it again and closing gives the
        /// same result when this handler is called directly.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Color the rows according to the project state and highlight the last opened project according to the settings
        /// </summary>
        private void dataGridViewProjects_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Null cell values are left unstyled, including any row the formatter would otherwise
            // colour.
            if (e.Value == null) return;

            // Openable projects are coloured by their state text; all others get the "Other"
            // colours.
            if ((bool)dataGridViewProjects.Rows[e.RowIndex].Cells[6].Value == true)
            {
                // State names are matched in lower case; states without a case keep the default
                // grid colours.
                switch (dataGridViewProjects.Rows[e.RowIndex].Cells[4].Value.ToString().ToLower())
                {
                    // For example, State "Reviewing" becomes "reviewing" and takes the Reviewing
                    // colours; "New" has no case and keeps the grid defaults. ToLower uses the
                    // current culture.
                    case "reviewing":
                        e.CellStyle.ForeColor = App.Colors.Chooser.Reviewing.Foreground;
                        e.CellStyle.BackColor = App.Colors.Chooser.Reviewing.Background;
                        break;

                    case "authoring":
                        e.CellStyle.ForeColor = App.Colors.Chooser.Authoring.Foreground;
                        e.CellStyle.BackColor = App.Colors.Chooser.Authoring.Background;
                        break;

                    case "preparing":
                        e.CellStyle.ForeColor = App.Colors.Chooser.Preparing.Foreground;
                        e.CellStyle.BackColor = App.Colors.Chooser.Preparing.Background;
                        break;

                    default: break;
                }

            }
            else
            {
                // Applies to every row whose CanOpen is false, whatever its state.
                e.CellStyle.ForeColor = App.Colors.Chooser.Other.Foreground;
                e.CellStyle.BackColor = App.Colors.Chooser.Other.Background;
            }

            // The last-used project overrides every state colour, and is bold only when the
            // setting is "true" in any case.
            if (e.Value != null && App.LastProjectId != null && ((Project)dataGridViewProjects.Rows[e.RowIndex].Cells[7].Value).Id == App.LastProjectId)
            {
                // The setting is compared without regard to case, so "TRUE" also makes the row
                // bold.
                if (App.Settings.Styling.LastProject.Bold.value.Equals("true", StringComparison.CurrentCultureIgnoreCase))
                {
                    // A new Font is built from the current one on every formatting call for this
                    // row.
                    e.CellStyle.Font = new Font(e.CellStyle.Font, FontStyle.Bold);
                }

                // always override the above color settings
                e.CellStyle.ForeColor = App.Colors.Chooser.Last.Foreground;
                // Last-project colours are assigned after the state colours, so they replace them
                // for that row.
                e.CellStyle.BackColor = App.Colors.Chooser.Last.Background;
            }
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            // Opens the help topic for this dialog through the controller.
            Controller.showHelp(Connector.Help.Topic.AddToProject);
        }
        #endregion
    }
}
