using System.Windows.Forms;

namespace TheBrain
{
    /// <summary>
    /// The About box: title, version and what the program is.
    /// </summary>
    public partial class frmAbout : Form
    {
        public frmAbout()
        {
            InitializeComponent();
            lblTitle.Text = Program.DialogTitle;
            lblVersion.Text = "Version " + Application.ProductVersion;
        }
    }
}
