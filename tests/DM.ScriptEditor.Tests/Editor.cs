using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DM.Library.DataAccess;
using DM.Library.DataAccess.Adapter;
using DM.Library.Domain;
using DM.Library.Domain.Configuration;
using RENRITIA.ScriptEditor;
using Xunit;

namespace DM.ScriptEditor.Tests
{
    /// <summary>
    /// The editor as the program starts it: a project on a fresh database made from the shipped
    /// Schema.sql is applied through Program.ApplyProjectSettings, then the IDE form is shown and
    /// its start-up finishes. Dialogs a job opens are answered by the handlers queued with Answer,
    /// in order; a message box with no handler queued fails the test.
    /// </summary>
    public sealed class Editor : IDisposable
    {
        public FormScriptEditorIDE Form { get; private set; }
        public ServerDefinition Project { get; private set; }
        public List<string> Messages { get; } = new List<string>();

        private readonly Queue<Func<Form, bool>> _answers = new Queue<Func<Form, bool>>();
        private readonly Timer _timer = new Timer { Interval = 50 };
        private readonly HashSet<Form> _seen = new HashSet<Form>();

        public Editor()
        {
            Project = NewProject();
            Program.ApplyProjectSettings(Project);
            _timer.Tick += (s, e) => AnswerDialog();
            _timer.Start();
        }

        /// <summary>Shows the IDE and waits until its start-up has loaded the scripts.</summary>
        public Editor Start()
        {
            Form = new FormScriptEditorIDE();
            Form.Show();
            Pump(() => Form.Enabled && Application.OpenForms.OfType<FormDelayScreen>().All(f => !f.Visible));
            return this;
        }

        /// <summary>A project whose database is a new file made from the shipped schema.</summary>
        public static ServerDefinition NewProject()
        {
            string db = Path.Combine(Path.GetTempPath(), "dmeditor-" + Guid.NewGuid().ToString("N") + ".sdf");
            File.WriteAllBytes(db, new byte[0]);
            var project = new ServerDefinition
            {
                Name = "Test Project",
                Connection = new ServerConnection { AilConnectionString = "Data Source=" + db, SchemaUser = "dbo", ConnectionType = DbHelper.DatabaseConnectionTypeEnum.SqlServerCompact, AilNode = "" },
                ScriptNamespaces = "System.Text"
            };
            using (DbConnection conn = DbHelper.GetConnection(project.Connection.GetConnectionString(), project.Connection.ConnectionType))
            {
                conn.Open();
                DbCommand command = conn.CreateCommand();
                command.CommandText = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Schema.sql"));
                command.ExecuteNonQuery();
            }
            return project;
        }

        /// <summary>Saves a script as New Script does, optionally published.</summary>
        public static DispatchMessageType AddScript(string name, MessageTypeEnum type, string script, ScriptLanguageEnum language = ScriptLanguageEnum.CSharp, bool publish = false, long? packageId = null)
        {
            var properties = type == MessageTypeEnum.Task || type == MessageTypeEnum.TaskModule ? new TaskScriptProperties() : new EventProperties();
            properties.Language = language;
            var msgType = new DispatchMessageType
            {
                Name = name, Description = name, MessageType = type.ToString(), Script = script, Version = 1, Active = true, PackageId = packageId,
                Configuration = Newtonsoft.Json.JsonConvert.SerializeObject(properties)
            };
            DispatchMessageTypeAdapter.Save(msgType);
            if (publish) DispatchMessageTypeAdapter.Publish(msgType);
            return DispatchMessageTypeAdapter.Get(name);
        }

        /// <summary>Queues a handler for the next dialog; it returns true once it has closed it.</summary>
        public void Answer(Func<Form, bool> handler)
        {
            _answers.Enqueue(handler);
        }

        /// <summary>Queues a click on the message box button with that text; the message is kept in Messages.</summary>
        public void AnswerMessage(string button)
        {
            Answer(f =>
            {
                Messages.Add(MessageText(f));
                return Click(f, button);
            });
        }

        public static string MessageText(Form box)
        {
            FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return text == null ? box.Text : (string)text.GetValue(box);
        }

        /// <summary>Clicks the button of a form whose text (without the mnemonic) is given.</summary>
        public static bool Click(Form form, string button)
        {
            Button b = All(form).OfType<Button>().First(c => c.Text.Replace("&", "") == button);
            b.PerformClick();
            return true;
        }

        public static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control child in All(c)) yield return child;
            }
        }

        private void AnswerDialog()
        {
            Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !_seen.Contains(f));
            if (dialog == null) return;
            if (_answers.Count == 0)
            {
                if (dialog.GetType().Name != "MessageBoxForm") return;
                Messages.Add("Unexpected: " + MessageText(dialog));
                dialog.DialogResult = DialogResult.Cancel;
                return;
            }
            _seen.Add(dialog);
            if (!_answers.Dequeue()(dialog)) _seen.Remove(dialog);
        }

        /// <summary>Runs the form's handler of that name, as its menu item or button does.</summary>
        public void Run(string handler, object sender = null)
        {
            MethodInfo method = typeof(FormScriptEditorIDE).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance);
            method.Invoke(Form, new object[] { sender ?? Form, EventArgs.Empty });
            Pump(() => _answers.Count == 0);
        }

        /// <summary>Processes window messages until the condition holds.</summary>
        public static void Pump(Func<bool> condition, int timeoutMs = 30000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out waiting for the editor");
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        public T Field<T>(string name)
        {
            return Field<T>(Form, name);
        }

        /// <summary>A private field of a form or control, such as a designer's control.</summary>
        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>Opens the script by choosing it in the script combo, as the user does.</summary>
        public ScriptEditorControl Open(string name)
        {
            ComboBoxItem scripts = Field<ComboBoxItem>("cmbScriptList");
            scripts.SelectedItem = scripts.Items.Cast<DispatchMessageType>().Single(s => s.Name == name);
            return Form.Model.SelectedDocument;
        }

        public void Dispose()
        {
            _timer.Stop();
            // The dialogs go first: finalized later, Mono would lay out their disposed owner.
            foreach (Form dialog in _seen.Concat(Form?.OwnedForms ?? new Form[0]).ToList()) dialog.Dispose();
            Form?.Dispose();
            // Undisposed fonts are finalized now, while no window is drawing: libgdiplus frees
            // them through fontconfig, which a finalizer racing a paint can corrupt.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Assert.DoesNotContain(Messages, m => m.StartsWith("Unexpected: "));
        }
    }
}
