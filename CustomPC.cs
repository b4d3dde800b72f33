/*
 * Modal dialog asking for one computer name; the caller gets the trimmed text, and a blank entry
 * returns the same empty string as a cancel.
 */
using System.Windows.Forms;

namespace CheReAd
{
    public partial class CustomPC : Form
    {
        public CustomPC()
        {
            InitializeComponent();
        }

        // возвращает введённое имя ПК или "" при отмене
        public string ShowDlg()
        {
            if (ShowDialog() != DialogResult.OK)
            {
                return "";
            }
            return tbxPCName.Text.Trim();
        }
    }
}
