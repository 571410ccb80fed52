using System.Windows.Forms;

namespace RENRITIA.ScriptEditor
{
    /// <summary>
    /// The start-up splash. It is shown, updated and hidden on the UI thread only; the IDE marshals
    /// the worker's progress messages through Invoke.
    /// </summary>
    public partial class FormDelayScreen : Form
    {
        private static FormDelayScreen _Instance;

        public FormDelayScreen()
        {
            InitializeComponent();
        }

        public static void ShowWindow()
        {
            if (_Instance == null)
            {
                _Instance = new FormDelayScreen();
            }
            _Instance.Show();
            _Instance.Refresh();
        }

        public static void ShowFeedbackMessage(string message)
        {
            if (_Instance == null) return;
            // Shown before the IDE, which then covers it where TopMost has no effect (X without a window manager).
            _Instance.BringToFront();
            _Instance.labelMessage.Text = message;
            _Instance.labelMessage.Refresh();
        }

        /// <summary>Closes the splash; a second call finds nothing to close.</summary>
        public static void HideWindow()
        {
            if (_Instance == null) return;
            _Instance.Close();
            _Instance = null;
        }
    }
}
