using System.Drawing;
using System.Windows.Forms;

namespace RENRITIA.ScriptEditor
{
    /// <summary>
    /// A small borderless box at a screen position where a name is typed: Enter accepts, Esc cancels.
    /// </summary>
    public partial class FormPopupEditor : Form
    {
        public const int DefaultWidth = 200;

        public FormPopupEditor(int x, int y)
        {
            InitializeComponent();
            Location = new Point(x, y);
        }

        public string EnteredText
        {
            get { return textBoxText.Text; }
        }

        private void textBoxText_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                DialogResult = DialogResult.OK;
            else if (e.KeyCode == Keys.Escape)
                DialogResult = DialogResult.Cancel;
            else
                return;
            e.SuppressKeyPress = true;
        }
    }
}
