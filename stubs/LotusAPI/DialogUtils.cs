// Stand-in for LotusAPI's dialog helpers (outside library): real message boxes, file dialogs
// and a property dialog. For tests only, PreparedAnswers holds answers that a test's own call
// enqueues; while it has one, the next dialog takes it instead of showing. A cancelled file
// dialog gives "".
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LotusAPI
{
    public static class DialogUtils
    {
        /// <summary>Answers prepared by a test: bool for questions, string for file dialogs,
        /// an Action&lt;object&gt; (the user's edit) or bool for the property dialog, anything
        /// to acknowledge a message.</summary>
        public static readonly Queue<object> PreparedAnswers = new Queue<object>();

        /// <summary>The text of the last message or question shown.</summary>
        public static string LastMessage { get; private set; }

        static bool TakeAnswer(out object answer)
        {
            lock (PreparedAnswers)
            {
                answer = PreparedAnswers.Count > 0 ? PreparedAnswers.Dequeue() : null;
                return answer != null;
            }
        }

        static DialogResult Message(IWin32Window owner, string text, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            LastMessage = text;
            if (TakeAnswer(out var answer))
                return answer is bool yes ? (yes ? DialogResult.Yes : DialogResult.No) : DialogResult.OK;
            return MessageBox.Show(owner, text, Application.ProductName, buttons, icon);
        }

        public static void ShowErr(Exception ex, bool showStackTrace = false) =>
            ShowErrMsg(showStackTrace ? ex.Message + "\n\n" + ex.StackTrace : ex.Message);

        public static void ShowErrMsg(string msg) => Message(null, msg, MessageBoxButtons.OK, MessageBoxIcon.Error);

        public static void ShowInfoMsg(string msg) => Message(null, msg, MessageBoxButtons.OK, MessageBoxIcon.Information);

        public static bool AskForConfirmation(string msg) => AskForConfirmation(null, msg);

        public static bool AskForConfirmation(IWin32Window owner, string msg) =>
            Message(owner, msg, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;

        public static string ShowOpenJsonFileDialog(string title) => ShowOpenFileDialog(title, "JSON|*.json");

        public static string ShowSaveJsonFileDialog(string title) => ShowSaveFileDialog(title, "JSON|*.json");

        public static string ShowOpenFileDialog(string title, string filter) =>
            FileDialog(new OpenFileDialog { Title = title, Filter = filter });

        public static string ShowSaveFileDialog(string title, string filter) =>
            FileDialog(new SaveFileDialog { Title = title, Filter = filter });

        static string FileDialog(FileDialog dialog)
        {
            using (dialog)
            {
                if (TakeAnswer(out var answer)) return answer as string ?? "";
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : "";
            }
        }

        /// <summary>Shows the object in a property grid; edits apply to it directly.</summary>
        public static bool ShowObjectPropertyDialog(object obj, string title)
        {
            if (TakeAnswer(out var answer))
            {
                (answer as Action<object>)?.Invoke(obj);
                return !(answer is bool ok) || ok;
            }
            using (var form = new Form { Text = title, Width = 480, Height = 560, StartPosition = FormStartPosition.CenterParent })
            {
                form.Controls.Add(new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = obj });
                var close = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
                form.Controls.Add(close);
                form.AcceptButton = close;
                return form.ShowDialog() == DialogResult.OK;
            }
        }
    }
}
