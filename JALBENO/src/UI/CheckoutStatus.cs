namespace JALBENO.UI
{
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using JALBENO.Connector;

   /// <summary>
   /// Shows, before upload, which manifest items will be sent and which will be skipped.
   /// Continue answers OK; Cancel and closing the window answer Cancel.
   /// </summary>
   public partial class CheckoutStatus : Form
   {
      /// <summary>
      /// Constructor for a single manifest
      /// </summary>
      public CheckoutStatus(Manifest manifest) : this(new Manifest[] { manifest })
      {
      }

      /// <summary>
      /// Constructor for several manifests; their items are listed one after the other.
      /// </summary>
      public CheckoutStatus(IEnumerable<Manifest> manifests)
      {
         InitializeComponent();

         this.listViewItems.BeginUpdate();
         foreach (Manifest manifest in manifests)
         {
            foreach (Item item in manifest.Items)
            {
               // A reviewable item from the repository is skipped unless the user holds its
               // lock. MyLock is always true for items that are not from the repository.
               bool skipped = item.Reviewable && !item.MyLock;

               string name = string.IsNullOrEmpty(item.Title) ? item.FileName : item.Title.Replace('\n', ' ').Replace('\r', ' ');
               string lockStatus = !item.FromCMS ? "-" : (item.MyLock ? "Locked by you" : "Not locked by you");

               ListViewItem lvi = new ListViewItem(new string[] {
                  name,
                  item.Reviewable ? "Yes" : "No",
                  lockStatus,
                  skipped ? "Skip" : "Send" });
               lvi.ToolTipText = item.AbsPath + item.FileName;
               if (skipped)
               {
                  lvi.ForeColor = SystemColors.GrayText;
               }
               this.listViewItems.Items.Add(lvi);
            }
         }
         this.listViewItems.EndUpdate();
      }
   }
}
