// Stand-in for the code editor's document: the editable body text between a read-only header and footer.
using System;

namespace ActiproSoftware.SyntaxEditor
{
    /// <summary>
    /// Text shown by a <see cref="SyntaxEditor"/>: <see cref="Text"/> is the editable body, framed by
    /// <see cref="HeaderText"/> and <see cref="FooterText"/>, which are shown but not edited.
    /// </summary>
    public class Document
    {
        private string text = string.Empty;
        private string headerText = string.Empty;
        private string footerText = string.Empty;
        private bool readOnly;

        /// <summary>Raised when the body text changes.</summary>
        internal event EventHandler TextChanged;

        /// <summary>Raised when the header, footer or read-only state changes.</summary>
        internal event EventHandler FrameChanged;

        public string Filename { get; set; }

        public SyntaxLanguage Language { get; set; }

        public object LanguageData { get; set; }

        public DocumentOutlining Outlining { get; } = new DocumentOutlining();

        public string Text
        {
            get { return text; }
            set
            {
                value = value ?? string.Empty;
                if (value == text) return;
                text = value;
                TextChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public string HeaderText
        {
            get { return headerText; }
            set { headerText = value ?? string.Empty; FrameChanged?.Invoke(this, EventArgs.Empty); }
        }

        public string FooterText
        {
            get { return footerText; }
            set { footerText = value ?? string.Empty; FrameChanged?.Invoke(this, EventArgs.Empty); }
        }

        /// <summary>When true the body cannot be edited in the editor.</summary>
        public bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; FrameChanged?.Invoke(this, EventArgs.Empty); }
        }

        /// <summary>Rebuilds language data; there is no syntax colouring here, so nothing to do.</summary>
        public void Reparse()
        {
        }
    }

    public enum OutliningMode
    {
        None,
        Automatic
    }

    /// <summary>Outlining settings of a <see cref="Document"/> (kept, not drawn).</summary>
    public class DocumentOutlining
    {
        public OutliningMode Mode { get; set; }
    }

    /// <summary>Base of the languages a <see cref="Document"/> can be set to.</summary>
    public class SyntaxLanguage
    {
    }
}

namespace ActiproSoftware.SyntaxEditor.Addons.CSharp
{
    public class CSharpSyntaxLanguage : SyntaxLanguage
    {
    }
}

namespace ActiproSoftware.SyntaxEditor.Addons.VB
{
    public class VBSyntaxLanguage : SyntaxLanguage
    {
    }
}
