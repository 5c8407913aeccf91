using System;
using System.Drawing;
using System.Windows.Forms;
using JALBENO.Connector;

namespace JALBENO.UI
{
	public partial class DetailsDialog : Form
	{
		internal void initMainPanel(string field1Name, string field1Value, string field2Name, string field2Value)
		{
			label1Name.Text = field1Name;
			label1Value.Text = field1Value;
			label2Name.Text = field2Name;
			label2Value.Text = field2Value;
		}

		/// <summary>
		/// Reveals the panel that the constructor hides, so the second pair of rows appears only
		/// for callers that call this method.
		/// </summary>
		internal void initOptionalPanel(string field1Name, string field1Value, string field2Name, string field2Value)
		{
			panelOptional.Show();
			label3Name.Text = field1Name;
			label3Value.Text = field1Value;
			label4Name.Text = field2Name;
			label4Value.Text = field2Value;
		}

		internal void initOtherPanel(string fieldName, object[] list)
		{
			label5Name.Text = fieldName;

			if(list != null)
			{
				listBoxDetails.Items.AddRange(list);
			}
			else
			{
				// Heights are read before the panels are hidden; with the designer sizes the
				// dialog loses 172 + 28 = 200 pixels.
				int removeHeight = panelList.Height + panelOther.Height;
				panelList.Hide();
				panelOther.Hide();
				this.Height -= removeHeight;
				this.Refresh();
			}
		}

		internal void initFirstFieldToolTip(string ttTitle, string ttText)
		{
			toolTip2.ToolTipTitle = ttTitle;
			toolTip2.SetToolTip(label1Value, ttText);
		}

		public DetailsDialog(string dialogTitle) : base()
		{
			InitializeComponent();
			this.Text = dialogTitle;
			this.panelOptional.Hide();
		}

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void listBox_OnListBoxMouseMove(object sender, MouseEventArgs e)
		{
			// MouseMove fires repeatedly, so comparing with the last point skips rebuilding the
			// tooltip while the position is unchanged.
			if(e.Location != prevLocation)
			{
				prevLocation = e.Location;

				string ttText = string.Empty;
				string ttTitle = string.Empty;
				int selIndex = listBoxDetails.IndexFromPoint(e.Location);
				// A point that is not over any item gives no valid index, which leaves the title
				// and text empty and clears the tooltip.
				if(selIndex >= 0 && selIndex < listBoxDetails.Items.Count)
				{
					Entity ent = (Entity) listBoxDetails.Items[selIndex];
					if(ent.GetType() == typeof(User))
					{
						User user = (User) ent;
						ttTitle = "User";
						ttText = "Name:\t\t" + user.FullName + 
								"\nDescription:\t" + user.Description + 
								"\nUsername:\t" + user.Id + 
								"\nEmail:\t\t" + user.Email;
					}
					else
					{
						Group grp = (Group) ent;
						ttTitle = "Group";
						ttText = "Name:\t\t" + grp.Id + 
								"\nDescription:\t" + grp.Description;
					}
				}

				toolTip1.ToolTipTitle = ttTitle;
				toolTip1.SetToolTip(listBoxDetails, ttText);
			}
		}

		// prevents unnecessary updates in listBox_OnListBoxMouseMove
		private Point prevLocation = Point.Empty;
	}
}
