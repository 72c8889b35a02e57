// Stand-in for LotusAPI.Controls' input dialog (outside library): one editor per value (an
// enum gets a drop-down of its members, a bool a check box, numbers and text a text box).
// For tests only, PreparedAnswers holds answers that a test's own call enqueues: false
// cancels, true accepts the shown values, an object[] accepts these values in order.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace LotusAPI.Controls
{
    public class FormGetUserInput : Form
    {
        public static readonly Queue<object> PreparedAnswers = new Queue<object>();

        /// <summary>The named values of a dialog, in the order they were added.</summary>
        public class FormLayout
        {
            internal readonly List<Variable> Items = new List<Variable>();

            public void Add(string name, object defaultValue, bool readOnly) => Items.Add(new Variable(name, defaultValue, readOnly));
        }

        readonly List<Func<object>> _readers = new List<Func<object>>();

        FormGetUserInput(IEnumerable<Variable> vars)
        {
            Text = "Input";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoSize = true, Padding = new Padding(8) };
            foreach (var v in vars)
            {
                table.Controls.Add(new Label { Text = v.Name, AutoSize = true, Anchor = AnchorStyles.Left });
                var editor = Editor(v);
                editor.Enabled = !v.ReadOnly;
                editor.Width = 200;
                table.Controls.Add(editor);
            }
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
            Controls.Add(table);
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
            ClientSize = new System.Drawing.Size(340, 80 + 30 * vars.Count());
        }

        Control Editor(Variable v)
        {
            var value = v.Value;
            if (value is Enum)
            {
                var box = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
                box.Items.AddRange(Enum.GetValues(value.GetType()).Cast<object>().ToArray());
                box.SelectedItem = value;
                _readers.Add(() => box.SelectedItem);
                return box;
            }
            if (value is bool b)
            {
                var check = new CheckBox { Checked = b };
                _readers.Add(() => check.Checked);
                return check;
            }
            var text = new TextBox { Text = Convert.ToString(value, CultureInfo.InvariantCulture) };
            var type = value?.GetType() ?? typeof(string);
            _readers.Add(() => Convert.ChangeType(text.Text, type, CultureInfo.InvariantCulture));
            return text;
        }

        /// <summary>Asks for the values; on OK each variable's Value is updated.</summary>
        static bool Ask(IList<Variable> vars)
        {
            object answer = null;
            lock (PreparedAnswers) if (PreparedAnswers.Count > 0) answer = PreparedAnswers.Dequeue();
            if (answer is bool accepted) return accepted;
            if (answer is object[] values)
            {
                for (int i = 0; i < values.Length; i++) vars[i].Value = values[i];
                return true;
            }
            using (var form = new FormGetUserInput(vars))
            {
                if (((Form)form).ShowDialog() != DialogResult.OK) return false;
                for (int i = 0; i < vars.Count; i++) vars[i].Value = form._readers[i]();
                return true;
            }
        }

        public static bool ShowDialog(params Variable[] vars) => Ask(vars);

        public static bool ShowDialog(FormLayout layout, out Json results)
        {
            results = new Json();
            if (!Ask(layout.Items)) return false;
            foreach (var v in layout.Items) results[v.Name].Assign(Newtonsoft.Json.Linq.JToken.FromObject(v.Value));
            return true;
        }
    }
}
