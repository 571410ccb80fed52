/*
 * Opens a modal, read-only syntax editor on the given script text and disposes it once it is
 * closed.
 */
using System.Windows.Forms;
using ActiproSoftware.SyntaxEditor.Addons.CSharp;
using ActiproSoftware.SyntaxEditor.Addons.VB;
using DM.Library.Domain;

namespace RENRITIA.ScriptEditor
{
    /// <summary>
    /// Shows the whole generated script (header, body and footer) read-only.
    /// </summary>
    public partial class FormScriptViewer : Form
    {
        public FormScriptViewer()
        {
            InitializeComponent();
        }

        public static void Show(ScriptLanguageEnum language, string text, IWin32Window owner)
        {
            using (var form = new FormScriptViewer())
            {
                // Any language other than CSharp is shown with VB highlighting.
                if (language == ScriptLanguageEnum.CSharp)
                    form.syntaxEditorScript.Document.Language = new CSharpSyntaxLanguage();
                else
                    form.syntaxEditorScript.Document.Language = new VBSyntaxLanguage();
                form.syntaxEditorScript.Document.Text = text;
                form.syntaxEditorScript.Document.ReadOnly = true;
                // Blocks until the user closes the viewer; the using block then disposes the form.
                form.ShowDialog(owner);
            }
        }
    }
}
