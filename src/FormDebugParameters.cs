using System;
using System.Windows.Forms;
using DM.Library.Domain;

namespace RENRITIA.ScriptEditor
{
    /// <summary>
    /// Edits the data a script run is given. OK writes it back into the message, Cancel leaves it.
    /// It may be shown from the worker thread that runs the script, so it touches no other form.
    /// </summary>
    public partial class FormDebugParameters : Form
    {
        private readonly DispatchMessage _Message;

        public FormDebugParameters(DispatchMessage message)
        {
            InitializeComponent();
            _Message = message;
            labelName.Text = "Message: " + message.Name;
            textBoxData.Text = message.Data;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            _Message.Data = textBoxData.Text;
        }
    }
}
