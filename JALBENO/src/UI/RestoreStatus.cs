namespace JALBENO.UI
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using JALBENO.Connector;

   /// <summary>
   /// Lists the documents restored to the repository and marks those the host reported as
   /// failed. Its answer is not read.
   /// </summary>
   public partial class RestoreStatus : Form
   {
      /// <summary>
      /// Constructor. idErrorDocArray holds the DocIds that failed and may be null or empty.
      /// </summary>
      public RestoreStatus(Manifest restored, string[] idErrorDocArray)
      {
         InitializeComponent();

         this.listViewItems.BeginUpdate();
         foreach (Item item in restored.Items)
         {
            bool failed = idErrorDocArray != null && Array.IndexOf(idErrorDocArray, item.DocId) >= 0;

            ListViewItem lvi = new ListViewItem(new string[] {
               (item.Title ?? string.Empty).Replace('\n', ' ').Replace('\r', ' '),
               item.FileName,
               string.IsNullOrEmpty(item.DstFilePath) ? "-" : item.DstFilePath,
               failed ? "Error" : "Restored" });
            if (failed)
            {
               lvi.ForeColor = Color.Red;
            }
            this.listViewItems.Items.Add(lvi);
         }
         this.listViewItems.EndUpdate();
      }
   }
}
