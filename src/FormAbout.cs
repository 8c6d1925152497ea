/*
 * About dialog: its font is set before the designer layout runs, and its caption is copied from
 * the title label.
 */
using System.Windows.Forms;

namespace PinyinModel
{
    public partial class FormAbout : Form
    {
        public FormAbout()
        {
            this.Font = View.GetFont();
            InitializeComponent();
            this.Text = labelTitle.Text;
        }
    }
}
