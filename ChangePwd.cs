/*
 * Modal dialog that asks for a new password in a masked text box and hands the typed text back to
 * the caller.
 */
using System.Windows.Forms;

namespace CheReAd
{
    public partial class ChangePwd : Form
    {
        public ChangePwd()
        {
            InitializeComponent();
        }

        // возвращает новый пароль или ".canceled." при отмене
        public string ShowMyDialog()
        {
            if (ShowDialog() != DialogResult.OK)
            {
                return ".canceled.";
            }
            return tbxNewPwd.Text;
        }
    }
}
