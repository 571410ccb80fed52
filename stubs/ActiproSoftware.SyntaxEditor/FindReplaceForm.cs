// Stand-in for the code editor's find/replace window and its options.
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace ActiproSoftware.SyntaxEditor
{
    /// <summary>What to find and replace.</summary>
    public class FindReplaceOptions
    {
        public string FindText { get; set; } = string.Empty;

        public string ReplaceText { get; set; } = string.Empty;

        public bool MatchCase { get; set; }
    }

    /// <summary>
    /// Non-modal window that finds and replaces text in the body of a <see cref="SyntaxEditor"/>.
    /// Searching wraps around at the end of the text.
    /// </summary>
    public class FindReplaceForm : Form
    {
        private readonly FindReplaceOptions options;
        private readonly TextBox findBox = new TextBox { Location = new Point(90, 8), Width = 200 };
        private readonly TextBox replaceBox = new TextBox { Location = new Point(90, 35), Width = 200 };
        private readonly CheckBox matchCase = new CheckBox { Location = new Point(90, 60), AutoSize = true, Text = "Match case" };
        private readonly Label status = new Label { Location = new Point(8, 92), Size = new Size(282, 20) };

        public FindReplaceForm(SyntaxEditor editor, FindReplaceOptions options)
        {
            SyntaxEditor = editor;
            this.options = options;
            Text = "Find and Replace";
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            ClientSize = new Size(398, 120);
            findBox.Text = options.FindText;
            replaceBox.Text = options.ReplaceText;
            matchCase.Checked = options.MatchCase;
            Controls.Add(new Label { Location = new Point(8, 11), AutoSize = true, Text = "Find what:" });
            Controls.Add(new Label { Location = new Point(8, 38), AutoSize = true, Text = "Replace with:" });
            Controls.AddRange(new Control[] { findBox, replaceBox, matchCase, status });
            AcceptButton = AddButton("Find Next", 7, (s, e) => FindNext());
            AddButton("Replace", 34, (s, e) => Replace());
            AddButton("Replace All", 61, (s, e) => ReplaceAll());
            CancelButton = AddButton("Close", 88, (s, e) => Close());
        }

        /// <summary>The editor searched; the IDE retargets it when another script is shown.</summary>
        public SyntaxEditor SyntaxEditor { get; set; }

        private Button AddButton(string text, int top, EventHandler click)
        {
            var button = new Button { Text = text, Location = new Point(300, top), Size = new Size(90, 23) };
            button.Click += click;
            Controls.Add(button);
            return button;
        }

        private StringComparison Comparison => options.MatchCase ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;

        /// <summary>Copies the window's fields into the options; false when there is nothing to find.</summary>
        private bool ReadOptions()
        {
            options.FindText = findBox.Text;
            options.ReplaceText = replaceBox.Text;
            options.MatchCase = matchCase.Checked;
            status.Text = string.Empty;
            return options.FindText.Length > 0 && SyntaxEditor != null;
        }

        /// <summary>Selects the next match after the selection, wrapping to the start.</summary>
        private void FindNext()
        {
            if (!ReadOptions()) return;
            TextBox box = SyntaxEditor.Box;
            string text = box.Text;
            int from = Math.Min(box.SelectionStart + box.SelectionLength, text.Length);
            int index = text.IndexOf(options.FindText, from, Comparison);
            if (index < 0) index = text.IndexOf(options.FindText, Comparison);
            if (index < 0)
            {
                status.Text = "The text was not found.";
                return;
            }
            box.Select(index, options.FindText.Length);
            box.ScrollToCaret();
        }

        /// <summary>Replaces the selection if it is a match, then finds the next one.</summary>
        private void Replace()
        {
            if (!ReadOptions()) return;
            TextBox box = SyntaxEditor.Box;
            if (string.Equals(box.SelectedText, options.FindText, Comparison))
                box.SelectedText = options.ReplaceText;
            FindNext();
        }

        private void ReplaceAll()
        {
            if (!ReadOptions()) return;
            string text = SyntaxEditor.Text;
            var result = new StringBuilder();
            int count = 0, from = 0, index;
            while ((index = text.IndexOf(options.FindText, from, Comparison)) >= 0)
            {
                result.Append(text, from, index - from).Append(options.ReplaceText);
                from = index + options.FindText.Length;
                count++;
            }
            if (count > 0) SyntaxEditor.Text = result.Append(text, from, text.Length - from).ToString();
            status.Text = string.Format("{0} occurrence(s) replaced.", count);
        }
    }
}
