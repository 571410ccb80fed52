/*
 * Shows the valid line range, checks the typed number against it, then moves the caret and focus
 * to that line.
 */
using System;
using System.Windows.Forms;
using ActiproSoftware.SyntaxEditor;

namespace RENRITIA.ScriptEditor
{
    /// <summary>
    /// Asks a 1-based line number of the editor's body and moves the editor there.
    /// </summary>
    public partial class FormGotoLine : Form
    {
        private readonly SyntaxEditor _Editor;

        public FormGotoLine(SyntaxEditor editor)
        {
            InitializeComponent();
            _Editor = editor;
            labelLine.Text = string.Format("Line number (1 - {0}):", LineCount);
        }

        private int LineCount
        {
            // Counts lines by '\n', so "a\nb" gives 2, empty text gives 1, and a trailing newline
            // adds an empty last line.
            get { return _Editor.Document.Text.Split('\n').Length; }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            int line;
            // Invalid input keeps the dialog open with the text selected.
            if (!int.TryParse(textBoxLine.Text.Trim(), out line) || line < 1 || line > LineCount)
            {
                MessageBox.Show(this, string.Format("Enter a line number from 1 to {0}.", LineCount), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                textBoxLine.SelectAll();
                textBoxLine.Focus();
                return;
            }
            _Editor.SelectedView.GoToLine(line - 1);
            _Editor.Focus();
            DialogResult = DialogResult.OK;
        }
    }
}
