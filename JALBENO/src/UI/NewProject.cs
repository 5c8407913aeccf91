using System.Windows.Forms;


namespace JALBENO.UI
{
    public partial class NewProject : Form
    {

    }
}
