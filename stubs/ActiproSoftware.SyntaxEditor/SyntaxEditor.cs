// Stand-in for the code editor control: a plain monospaced text box for the document body, with the
// read-only header and footer shown above and below it and an optional line-number margin.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ActiproSoftware.SyntaxEditor
{
    /// <summary>
    /// Edits the body of a <see cref="Document"/>. <see cref="Text"/> is the body only; TextChanged is
    /// raised whenever the body changes, by typing or by setting the document's text.
    /// </summary>
    public class SyntaxEditor : UserControl
    {
        private static readonly Font EditorFont = new Font(FontFamily.GenericMonospace, 9.75f);

        private readonly TextBox box = NewBox(false);
        private readonly TextBox header = NewBox(true);
        private readonly TextBox footer = NewBox(true);
        private readonly LineMargin margin = new LineMargin { Dock = DockStyle.Left, BackColor = SystemColors.Control };
        private Document document = new Document();
        private bool updatingBox;
        private int lineCount = 1, marginTop = int.MinValue, marginLineCount;

        public SyntaxEditor()
        {
            SelectedView = new EditorView(this);
            margin.Paint += (s, e) => PaintMargin(e.Graphics);
            box.TextChanged += (s, e) => { if (!updatingBox) document.Text = box.Text; };
            box.GotFocus += (s, e) => OnGotFocus(e);
            footer.Dock = DockStyle.Bottom;
            Controls.Add(box);
            Controls.Add(margin);
            Controls.Add(header);
            Controls.Add(footer);
            Document = document;
        }

        public Document Document
        {
            get { return document; }
            set
            {
                document.TextChanged -= Document_TextChanged;
                document.FrameChanged -= Document_FrameChanged;
                document = value ?? new Document();
                document.TextChanged += Document_TextChanged;
                document.FrameChanged += Document_FrameChanged;
                Document_FrameChanged(this, EventArgs.Empty);
                if (box.Text != document.Text) Document_TextChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>The body text of the document.</summary>
        public override string Text
        {
            get { return document.Text; }
            set { document.Text = value; }
        }

        public bool LineNumberMarginVisible
        {
            get { return margin.Visible; }
            set { margin.Visible = value; }
        }

        public EditorView SelectedView { get; }

        /// <summary>The text box holding the body (used by the view and the find/replace form).</summary>
        internal TextBox Box => box;

        /// <summary>Puts the keyboard focus into the body.</summary>
        public new bool Focus()
        {
            return box.Focus();
        }

        private static TextBox NewBox(bool frame)
        {
            return new TextBox
            {
                Multiline = true, WordWrap = false, ScrollBars = ScrollBars.Both, Font = EditorFont,
                AcceptsReturn = true, AcceptsTab = true, HideSelection = false, ReadOnly = frame,
                Dock = frame ? DockStyle.Top : DockStyle.Fill, TabStop = !frame, Visible = !frame,
                BackColor = frame ? SystemColors.Control : SystemColors.Window
            };
        }

        private void Document_TextChanged(object sender, EventArgs e)
        {
            lineCount = document.Text.Split('\n').Length;
            if (box.Text != document.Text)
            {
                updatingBox = true;
                box.Text = document.Text;
                updatingBox = false;
            }
            OnTextChanged(EventArgs.Empty);
        }

        private void Document_FrameChanged(object sender, EventArgs e)
        {
            ShowFrame(header, document.HeaderText);
            ShowFrame(footer, document.FooterText);
            box.ReadOnly = document.ReadOnly;
        }

        /// <summary>Shows header or footer text in a read-only box of at most five lines.</summary>
        private static void ShowFrame(TextBox frame, string text)
        {
            frame.Text = text;
            int lines = Math.Min(5, text.TrimEnd('\r', '\n').Split('\n').Length);
            frame.Height = lines * EditorFont.Height + SystemInformation.HorizontalScrollBarHeight + 6;
            frame.Visible = text.Length > 0;
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            Application.Idle += Application_Idle;
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            Application.Idle -= Application_Idle;
            base.OnHandleDestroyed(e);
        }

        /// <summary>Repaints the margin once the body has scrolled or its line count changed.</summary>
        private void Application_Idle(object sender, EventArgs e)
        {
            if (!margin.Visible || !box.IsHandleCreated) return;
            int top = box.GetPositionFromCharIndex(0).Y;
            if (top == marginTop && lineCount == marginLineCount) return;
            marginTop = top;
            marginLineCount = lineCount;
            margin.Width = TextRenderer.MeasureText(lineCount.ToString(), EditorFont).Width + 8;
            margin.Invalidate();
        }

        /// <summary>Draws the body's 1-based line numbers level with its lines.</summary>
        private void PaintMargin(Graphics g)
        {
            int height = EditorFont.Height;
            // Pixels scrolled: the first character sits at y = 1 unscrolled; Mono reports the offset with the opposite sign.
            int scrolled = Math.Abs(box.GetPositionFromCharIndex(0).Y - 1);
            g.SetClip(new Rectangle(0, 0, margin.Width, margin.Height - SystemInformation.HorizontalScrollBarHeight));
            for (int line = scrolled / height; line < lineCount && 1 + line * height - scrolled < margin.Height; line++)
            {
                var bounds = new Rectangle(0, 1 + line * height - scrolled, margin.Width - 4, height);
                TextRenderer.DrawText(g, (line + 1).ToString(), EditorFont, bounds, SystemColors.GrayText, TextFormatFlags.Right);
            }
        }

        /// <summary>The line-number margin, painted by the editor.</summary>
        private class LineMargin : Control
        {
            public LineMargin()
            {
                SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            }
        }
    }

    /// <summary>The editor's view of its document: caret moves.</summary>
    public class EditorView
    {
        private readonly SyntaxEditor editor;

        internal EditorView(SyntaxEditor editor)
        {
            this.editor = editor;
        }

        /// <summary>Moves the caret to the given 0-based line of the body and selects it.</summary>
        public void GoToLine(int line)
        {
            string text = editor.Box.Text;
            int start = line < 0 ? -1 : 0;
            for (int i = 0; i < line && start >= 0; i++)
            {
                start = text.IndexOf('\n', start);
                if (start >= 0) start++;
            }
            if (start < 0)
                throw new ArgumentOutOfRangeException(nameof(line), line, string.Format("Line {0} is not in the document.", line + 1));
            int end = text.IndexOf('\n', start);
            if (end < 0) end = text.Length;
            if (end > start && text[end - 1] == '\r') end--;
            editor.Box.Select(start, end - start);
            editor.Box.ScrollToCaret();
        }
    }
}
