/*
 * Shows reviewer projects in a read-only grid and lets the user pick one to open or end one they
 * own. The constructor turns each Project into a DataTable row, with a CanOpen flag and the
 * Project object in hidden columns, and binds a sorted view to the grid. Load then enables each
 * row's End button from that flag and sets the Open button's state. The Open button, Enter and a
 * cell double-click all go through buttonOpen_Click, which sets SelectedProject and closes with
 * OK. The event handlers share fixed cell indexes: 0 for End, 5 for State, 7 for CanOpen and 8 for
 * the Project.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using JALBENO.Common;
using JALBENO.Connector;
using JALBENO.Operations;

namespace JALBENO.UI
{
    /// <summary>
    /// Dialog listing reviewer projects; only rows whose project is unified and owned by the user
    /// can be opened or ended. SelectedProject is set only when Open succeeds.
    /// </summary>
    public class ProjectChooser : System.Windows.Forms.Form
	{
		private Button buttonOpen;
		private Button buttonCancel;
		private DataGridView dataGridViewProjects;
        private Button buttonHelp;
		private DataGridViewDisableButtonColumn dataGridViewDisableButtonColumn1;
		private DataGridViewImageColumn ProjectIcon;
		private DataGridViewTextBoxColumn ProjectName;
		private DataGridViewTextBoxColumn ProjectType;
		private DataGridViewTextBoxColumn ProjectCycle;
		private DataGridViewTextBoxColumn ProjectState;
		private DataGridViewTextBoxColumn ProjectOrigin;
		/// <summary>
		/// Hidden columns bound to CanOpen and Project. Their positions 7 and 8 in the AddRange
		/// list below are the indexes the handlers read.
		/// </summary>
		private DataGridViewTextBoxColumn ProjectCanOpen;
		private DataGridViewTextBoxColumn ProjectObject;
		/// <summary>
		/// Added first to the grid's columns, so it sits at index 0. The Load, CellContentClick and
		/// CellFormatting handlers cast the cell at that index to a disable-button cell.
		/// </summary>
		private DataGridViewDisableButtonColumn End;
		private IContainer components;

		/// <summary>
		/// Chooses the dialog title in the constructor and the help topic in buttonHelp_Click.
		/// </summary>
		public enum Type
		{
			MyProjects = 0,
			RelatedProjects = 1
		}

        /// <summary>
        /// Read by the caller after the dialog closes. It stays null unless Open succeeded, since
        /// Load clears it.
        /// </summary>
        public Project SelectedProject { get; set; }

        /// <summary>
        /// Gives access to the data provider for ending projects and to the help display.
        /// </summary>
        private Controller Controller { get; set; }
        private Type ChooserType { get; set; }

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout. The AddRange order sets the column indexes: End 0, Icon 1, Name 2,
		/// Type 3, Cycle 4, State 5, Origin 6, CanOpen 7, Project 8. The Open button is the
		/// AcceptButton and Cancel is the CancelButton, so Enter and Escape reach them.
		/// </summary>
		private void InitializeComponent()
		{
			DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
			this.buttonOpen = new Button();
			this.buttonCancel = new Button();
			this.dataGridViewProjects = new DataGridView();
			this.buttonHelp = new Button();
			this.dataGridViewDisableButtonColumn1 = new DataGridViewDisableButtonColumn();
			this.ProjectIcon = new DataGridViewImageColumn();
			this.ProjectName = new DataGridViewTextBoxColumn();
			this.ProjectType = new DataGridViewTextBoxColumn();
			this.ProjectCycle = new DataGridViewTextBoxColumn();
			this.ProjectState = new DataGridViewTextBoxColumn();
			this.ProjectOrigin = new DataGridViewTextBoxColumn();
			this.ProjectCanOpen = new DataGridViewTextBoxColumn();
			this.ProjectObject = new DataGridViewTextBoxColumn();
			this.End = new DataGridViewDisableButtonColumn();
			((ISupportInitialize)(this.dataGridViewProjects)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonOpen
			// 
			this.buttonOpen.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.buttonOpen.Location = new Point(461, 378);
			this.buttonOpen.Name = "buttonOpen";
			this.buttonOpen.Size = new Size(75, 23);
			this.buttonOpen.TabIndex = 1;
			this.buttonOpen.Text = "Open";
			this.buttonOpen.UseVisualStyleBackColor = true;
			this.buttonOpen.Click += new EventHandler(this.buttonOpen_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Location = new Point(542, 378);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new Size(75, 23);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
			// 
			// dataGridViewProjects
			// 
			this.dataGridViewProjects.AllowUserToAddRows = false;
			this.dataGridViewProjects.AllowUserToOrderColumns = true;
			this.dataGridViewProjects.AllowUserToResizeRows = false;
			this.dataGridViewProjects.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)));
			this.dataGridViewProjects.BackgroundColor = SystemColors.ControlLightLight;
			dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = SystemColors.Control;
			dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
			this.dataGridViewProjects.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dataGridViewProjects.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewProjects.Columns.AddRange(new DataGridViewColumn[] {
				this.End,
				this.ProjectIcon,
				this.ProjectName,
				this.ProjectType,
				this.ProjectCycle,
				this.ProjectState,
				this.ProjectOrigin,
				this.ProjectCanOpen,
				this.ProjectObject});
			dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = SystemColors.Window;
			dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
			this.dataGridViewProjects.DefaultCellStyle = dataGridViewCellStyle2;
			this.dataGridViewProjects.GridColor = SystemColors.ControlLightLight;
			this.dataGridViewProjects.Location = new Point(12, 12);
			this.dataGridViewProjects.MultiSelect = false;
			this.dataGridViewProjects.Name = "dataGridViewProjects";
			this.dataGridViewProjects.ReadOnly = true;
			dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = SystemColors.Control;
			dataGridViewCellStyle3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
			this.dataGridViewProjects.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
			this.dataGridViewProjects.RowHeadersVisible = false;
			this.dataGridViewProjects.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.dataGridViewProjects.Size = new Size(605, 360);
			this.dataGridViewProjects.TabIndex = 4;
			this.dataGridViewProjects.CellContentClick += new DataGridViewCellEventHandler(this.dataGridViewProjects_CellContentClick);
			this.dataGridViewProjects.CellFormatting += new DataGridViewCellFormattingEventHandler(this.dataGridViewProjects_CellFormatting);
			this.dataGridViewProjects.CurrentCellChanged += new EventHandler(this.dataGridViewProjects_CurrentCellChanged);
			this.dataGridViewProjects.MouseDoubleClick += new MouseEventHandler(this.dataGridViewProjects_DoubleClick);
			// 
			// buttonHelp
			// 
			this.buttonHelp.Location = new Point(12, 378);
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.Size = new Size(75, 23);
			this.buttonHelp.TabIndex = 26;
			this.buttonHelp.Text = "Help";
			this.buttonHelp.UseVisualStyleBackColor = true;
			this.buttonHelp.Click += new EventHandler(this.buttonHelp_Click);
			// 
			// dataGridViewDisableButtonColumn1
			// 
			dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle4.BackColor = Color.White;
			dataGridViewCellStyle4.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle4.ForeColor = Color.Red;
			dataGridViewCellStyle4.Padding = new Padding(10, 0, 10, 0);
			dataGridViewCellStyle4.SelectionBackColor = Color.White;
			dataGridViewCellStyle4.SelectionForeColor = Color.Red;
			this.dataGridViewDisableButtonColumn1.DefaultCellStyle = dataGridViewCellStyle4;
			this.dataGridViewDisableButtonColumn1.HeaderText = "End";
			this.dataGridViewDisableButtonColumn1.MinimumWidth = 40;
			this.dataGridViewDisableButtonColumn1.Name = "dataGridViewDisableButtonColumn1";
			this.dataGridViewDisableButtonColumn1.Resizable = DataGridViewTriState.False;
			this.dataGridViewDisableButtonColumn1.Text = "X";
			this.dataGridViewDisableButtonColumn1.UseColumnTextForButtonValue = true;
			this.dataGridViewDisableButtonColumn1.Width = 40;
			// 
			// ProjectIcon
			// 
			this.ProjectIcon.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			this.ProjectIcon.DataPropertyName = "Icon";
			this.ProjectIcon.HeaderText = "";
			this.ProjectIcon.MinimumWidth = 20;
			this.ProjectIcon.Name = "ProjectIcon";
			this.ProjectIcon.ReadOnly = true;
			this.ProjectIcon.Resizable = DataGridViewTriState.False;
			this.ProjectIcon.SortMode = DataGridViewColumnSortMode.Automatic;
			this.ProjectIcon.Width = 20;
			// 
			// ProjectName
			// 
			this.ProjectName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.ProjectName.DataPropertyName = "Name";
			dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleLeft;
			this.ProjectName.DefaultCellStyle = dataGridViewCellStyle5;
			this.ProjectName.HeaderText = "Project Name";
			this.ProjectName.MinimumWidth = 75;
			this.ProjectName.Name = "ProjectName";
			this.ProjectName.ReadOnly = true;
			// 
			// ProjectType
			// 
			this.ProjectType.DataPropertyName = "Type";
			dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.ProjectType.DefaultCellStyle = dataGridViewCellStyle6;
			this.ProjectType.FillWeight = 110F;
			this.ProjectType.HeaderText = "Type";
			this.ProjectType.MinimumWidth = 40;
			this.ProjectType.Name = "ProjectType";
			this.ProjectType.ReadOnly = true;
			this.ProjectType.Width = 70;
			// 
			// ProjectCycle
			// 
			this.ProjectCycle.DataPropertyName = "Cycle";
			dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle7.Format = "N0";
			dataGridViewCellStyle7.NullValue = "0";
			this.ProjectCycle.DefaultCellStyle = dataGridViewCellStyle7;
			this.ProjectCycle.HeaderText = "Cycle";
			this.ProjectCycle.MinimumWidth = 15;
			this.ProjectCycle.Name = "ProjectCycle";
			this.ProjectCycle.ReadOnly = true;
			this.ProjectCycle.Width = 60;
			// 
			// ProjectState
			// 
			this.ProjectState.DataPropertyName = "State";
			dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.ProjectState.DefaultCellStyle = dataGridViewCellStyle8;
			this.ProjectState.HeaderText = "State";
			this.ProjectState.MinimumWidth = 25;
			this.ProjectState.Name = "ProjectState";
			this.ProjectState.ReadOnly = true;
			this.ProjectState.Width = 70;
			// 
			// ProjectOrigin
			// 
			this.ProjectOrigin.DataPropertyName = "Origin";
			dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.ProjectOrigin.DefaultCellStyle = dataGridViewCellStyle9;
			this.ProjectOrigin.HeaderText = "Origin";
			this.ProjectOrigin.MinimumWidth = 25;
			this.ProjectOrigin.Name = "ProjectOrigin";
			this.ProjectOrigin.ReadOnly = true;
			this.ProjectOrigin.Width = 70;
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
			// End
			// 
			dataGridViewCellStyle10.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle10.BackColor = Color.White;
			dataGridViewCellStyle10.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle10.ForeColor = Color.Red;
			dataGridViewCellStyle10.Padding = new Padding(10, 0, 10, 0);
			dataGridViewCellStyle10.SelectionBackColor = Color.White;
			dataGridViewCellStyle10.SelectionForeColor = Color.Red;
			this.End.DefaultCellStyle = dataGridViewCellStyle10;
			this.End.HeaderText = "End";
			this.End.MinimumWidth = 40;
			this.End.Name = "End";
			this.End.ReadOnly = true;
			this.End.Resizable = DataGridViewTriState.False;
			this.End.Text = "X";
			this.End.UseColumnTextForButtonValue = true;
			this.End.Width = 40;
			// 
			// ProjectChooser
			// 
			this.AcceptButton = this.buttonOpen;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new Size(629, 407);
			this.Controls.Add(this.buttonHelp);
			this.Controls.Add(this.dataGridViewProjects);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOpen);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ProjectChooser";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Reviewer Projects";
			this.Load += new EventHandler(this.ProjectChooser_Load);
			((ISupportInitialize)(this.dataGridViewProjects)).EndInit();
			this.ResumeLayout(false);
		}

        /// <summary>
        /// Rows are sorted openable first, then by name, so the grid row order differs from the
        /// order of projectList.
        /// </summary>
        internal ProjectChooser(List<Project> projectList, Type chooserType, string buttonText, Controller ctrl)
		{
			// Must run first, because the lines below set Text and buttonOpen.Text, and those
			// controls exist only once the designer code has created them.
			InitializeComponent();
            Controller = ctrl;
            ChooserType = chooserType;

			string title = string.Empty;
			switch (chooserType)
			{
				case Type.MyProjects:
					title = "My Reviewer Projects";
					break;
				case Type.RelatedProjects:
					title = "Related Reviewer Projects";
					break;
			}
			// An unknown chooser type leaves the designer title in place.
			if (!string.IsNullOrEmpty(title))
            {
				Text = title;
            }

            // A null or empty buttonText keeps the default "Open" caption.
            if (!string.IsNullOrEmpty(buttonText))
            {
                buttonOpen.Text = buttonText;
            }

            // The column names here must match the DataPropertyName of each grid column, or the
            // cells stay empty.
            DataTable dataTable = new DataTable();
			// Icon holds a Bitmap for the image column, and Cycle holds an int so that the N0
			// format of the Cycle column applies.
			dataTable.Columns.Add("Icon", typeof(System.Drawing.Bitmap));
			dataTable.Columns.Add("Name", typeof(string));
			dataTable.Columns.Add("Type", typeof(string));
			dataTable.Columns.Add("Cycle", typeof(int));
			dataTable.Columns.Add("State", typeof(string));
			dataTable.Columns.Add("Origin", typeof(string));
			dataTable.Columns.Add("CanOpen", typeof(bool));
			dataTable.Columns.Add("Project", typeof(Project));
			foreach (Project p in projectList)
			{
				DataRow newRow = dataTable.NewRow();
				newRow["Icon"] = getProjectIcon(p);
                newRow["Name"] = p.Name;
				// A project without a reviewing type shows "Unknown"; dots in the type name become
				// spaces.
				newRow["Type"] = (p.Unified ? p.ReviewingType.Replace('.', ' ') : "Unknown");
				newRow["Cycle"] = p.CycleNumber;
				newRow["State"] = p.State.ToString();
				newRow["Origin"] = p.FromCMS ? "CMS" : "Local disk";
				// This flag drives the icon, the Open button, the End button and the row colours;
				// it must stay in step with the check in getProjectIcon.
				newRow["CanOpen"] = (p.Unified && p.MyRole == Project.UserRole.Owner);
				// Storing the Project itself lets the handlers get it back from hidden cell 8,
				// even after sorting has changed the row order.
				newRow["Project"] = p;
				dataTable.Rows.Add(newRow);
			}
            DataView dv = new DataView(dataTable);
            // DESC puts true before false. For example, an openable "Zeta" lists above a
            // non-openable "Alpha", and two openable rows sort by name.
            dv.Sort = "CanOpen DESC, Name ASC";
            dataGridViewProjects.DataSource = dv;
        }

		/// <summary>
		/// Projects the user cannot open always get the plain icon, whatever their state. Ended has
		/// no case of its own and falls to the warning icon.
		/// </summary>
		private Bitmap getProjectIcon(Project prj)
		{
			if (prj.Unified && prj.MyRole == Project.UserRole.Owner)
			{
				switch (prj.State)
				{
					case Project.ProjectState.New:
						return App.Images.NewProjectBitmap;
					case Project.ProjectState.Reviewing:
						return App.Images.ReviewingBitmap;
					case Project.ProjectState.Authoring:
						return App.Images.AuthoringBitmap;
					case Project.ProjectState.Preparing:
						return App.Images.PreparingBitmap;
					case Project.ProjectState.NotAvailable:
					default:
						return App.Images.WarningBitmap;
				}
			}
			return App.Images.OtherBitmap;
		}

		/// <summary>
		/// Checks CanOpen again, so a selected row that cannot be opened leaves the dialog open
		/// with SelectedProject unchanged.
		/// </summary>
		private void buttonOpen_Click(object sender, EventArgs e)
		{
			// Cells[7] is the hidden CanOpen column and Cells[8] the hidden Project column;
			// reordering the designer columns breaks these indexes.
			if (dataGridViewProjects.SelectedRows.Count > 0)
			{
				DataGridViewRow row = dataGridViewProjects.SelectedRows[0];
				if ((bool)(row.Cells[7]).Value)
				{
					SelectedProject = (Project)(row.Cells[8]).Value;
					DialogResult = DialogResult.OK;
					Close();
				}
			}    
		}

		/// <summary>
		/// Runs after the constructor bound the data, so every row already has its CanOpen value.
		/// </summary>
		private void ProjectChooser_Load(object sender, EventArgs e)
		{
			// Cleared on each load so that only an Open during this showing sets it.
			SelectedProject = null;

			foreach (DataGridViewRow row in dataGridViewProjects.Rows)
			{
				// Cells[0] is cast to the disable-button cell type; if the End column's position
				// changes, this cast fails.
				DataGridViewDisableButtonCell cell = (DataGridViewDisableButtonCell)(row.Cells[0]);
				// Owned unified rows get a working End button, and the End buttons of all other
				// rows are disabled.
				cell.Enabled = (bool)row.Cells[7].Value;
			}

			// Called with nulls to set the Open button's state for the first current row; the
			// handler ignores its arguments.
			dataGridViewProjects_CurrentCellChanged(null, null);
		}

		private void dataGridViewProjects_DoubleClick(object sender, MouseEventArgs e)
		{
			// Only the left button counts, so a right double-click does nothing.
			if (e.Button == MouseButtons.Left && e.Clicks == 2)
			{
				DataGridView.HitTestInfo hit = dataGridViewProjects.HitTest(e.X, e.Y);
				// Double-clicks on headers or empty space are ignored; only a click on a cell
				// opens the project.
				if (hit.Type == DataGridViewHitTestType.Cell && hit.RowIndex != -1)
				{
					// buttonOpen_Click ignores these arguments and works on the selected row, with
					// its usual CanOpen check.
					buttonOpen_Click(sender, e);
				}
			}
		}


		private void dataGridViewProjects_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
			// Column 0 is taken as the End button column here and in CellFormatting.
			if (e.ColumnIndex == 0 && e.RowIndex != -1)
			{
				// Rows that cannot be opened do nothing here. For the others, the user must
				// confirm with Yes before the project is ended.
				if ((bool)(dataGridViewProjects.Rows[e.RowIndex].Cells[7]).Value)
				{
					Project project = (Project)((dataGridViewProjects.Rows[e.RowIndex].Cells[8])).Value;
					DialogResult res = MessageBox.Show(this, 
						"This operation will end the project '" + project.Name + "'.\nThe project will no longer appear in your list of Reviewer projects.\n\nDo you want to continue?", 
						"End Reviewer Project", 
						MessageBoxButtons.YesNo);
					if (res == DialogResult.Yes)
					{
						// OPERATION - END REVIEWER PROJECT
						Controller.DataProvider.endProject(project);

						// The row is removed only after endProject returns. If that call throws,
						// the row stays in the list.
						dataGridViewProjects.Rows.Remove(dataGridViewProjects.Rows[e.RowIndex]);
					}
				}
			}
        }

		/// <summary>
		/// Runs when the current cell moves and once from Load. On an empty grid CurrentRow is
		/// null, so Open is disabled.
		/// </summary>
		private void dataGridViewProjects_CurrentCellChanged(object sender, EventArgs e)
        {
			// Open stays disabled when there is no current row or the row cannot be opened.
			buttonOpen.Enabled = (
				dataGridViewProjects.CurrentRow != null && 
				dataGridViewProjects.CurrentRow.Index != -1 &&
				(bool)(dataGridViewProjects.CurrentRow.Cells[7]).Value);
        }

        private void buttonCancel_Click(object sender, EventArgs e)
		{
			// Sets Cancel explicitly, which leaves SelectedProject at null.
			DialogResult = DialogResult.Cancel;
			Close();
		}

		/// <summary>
		/// Column 0 only gets a tooltip and red text. The other columns are coloured by state for
		/// openable rows, and the last opened project's colours are applied last so they win.
		/// </summary>
		private void dataGridViewProjects_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			// Cells with a null value get neither the state colours nor the last-project styling.
			if (e.Value != null)
			{
				if (e.ColumnIndex == 0)
				{
					DataGridViewDisableButtonCell cell = (DataGridViewDisableButtonCell)dataGridViewProjects.Rows[e.RowIndex].Cells[e.ColumnIndex];

					if (!(bool)(dataGridViewProjects.Rows[e.RowIndex].Cells[7].Value))
					{
						cell.ToolTipText = "You cannot end this project because you are not one of its authors";
					}
					else
					{
						cell.ToolTipText = "End Project";
						cell.Style.ForeColor = System.Drawing.Color.Red;
						cell.Style.SelectionForeColor = System.Drawing.Color.Red;
					}
					// Returning here means the End column never takes the last-project colours
					// applied below.
					return;
				}
				else
				{
					if (!(bool)(dataGridViewProjects.Rows[e.RowIndex].Cells[7].Value))
					{
						e.CellStyle.ForeColor = JALBENO.Operations.App.Colors.Chooser.Other.Foreground;
						e.CellStyle.BackColor = JALBENO.Operations.App.Colors.Chooser.Other.Background;
					}
					else
					{
						// Cells[5] is taken as the State column; states other than the three
						// listed keep the default colours.
						switch (dataGridViewProjects.Rows[e.RowIndex].Cells[5].Value.ToString().ToLower())
						{
							case "reviewing":
								e.CellStyle.ForeColor = JALBENO.Operations.App.Colors.Chooser.Reviewing.Foreground;
								e.CellStyle.BackColor = JALBENO.Operations.App.Colors.Chooser.Reviewing.Background;
								break;
							case "authoring":
								e.CellStyle.ForeColor = JALBENO.Operations.App.Colors.Chooser.Authoring.Foreground;
								e.CellStyle.BackColor = JALBENO.Operations.App.Colors.Chooser.Authoring.Background;
								break;
							case "preparing":
								e.CellStyle.ForeColor = JALBENO.Operations.App.Colors.Chooser.Preparing.Foreground;
								e.CellStyle.BackColor = JALBENO.Operations.App.Colors.Chooser.Preparing.Background;
								break;
						}
					}
				}
			}
			// Runs after the state colours, so the last-project colours override them on openable
			// and non-openable rows alike.
			if (e.Value != null)
			{
				// Rows for the last opened project are matched by Id, taken from the project URL.
				if (App.LastProjectId != null && 
					((Project)dataGridViewProjects.Rows[e.RowIndex].Cells[8].Value).Id == App.LastProjectId)
				{
					// Bold is used only when the setting reads "true", in any letter case.
					if (App.Settings.Styling.LastProject.Bold.value.Equals("true", StringComparison.CurrentCultureIgnoreCase))
					{
						e.CellStyle.Font = new Font(e.CellStyle.Font, FontStyle.Bold);
					}
					e.CellStyle.ForeColor = JALBENO.Operations.App.Colors.Chooser.Last.Foreground;
					e.CellStyle.BackColor = JALBENO.Operations.App.Colors.Chooser.Last.Background;
				}
			}
		}

		private void dataGridViewProjects_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			if (e.ColumnIndex == -1 || e.RowIndex == -1) return;
		}

		private void dataGridViewProjects_Paint(object sender, PaintEventArgs e)
		{
			
		}

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            // Other chooser types show no help.
            switch (ChooserType)
            {
                case Type.MyProjects:
                    Controller.showHelp(JALBENO.Connector.Help.Topic.MyProjects);
                    break;
                case Type.RelatedProjects:
                    Controller.showHelp(JALBENO.Connector.Help.Topic.RelatedProjects);
                    break;
            }
        }
    }
}
