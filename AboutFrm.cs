/*
 * Shows a fixed-size about box whose two labels are filled from the application's product name and
 * version.
 */
using System.Windows.Forms;

namespace CheReAd
{
    public partial class AboutFrm : Form
    {
        public AboutFrm()
        {
            InitializeComponent();
            lblName.Text = Application.ProductName;
            lblVersion.Text = "Version " + Application.ProductVersion;
        }
    }
}
