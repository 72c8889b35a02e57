/*
 * Drives an editor window for a Kawasaki robot controller, with four tabs: program text, poses,
 * integer variables and real variables. Each tab can be reloaded from the robot, opened from or
 * saved to an .as file, or uploaded back. Worker tasks do the robot I/O through the
 * KawasakiRobotClient passed to the constructor and hand UI updates to the form thread through
 * BInvoke. The Get*Program methods turn the grids back into .TRANS/.JOINTS/.INTEGER/.REALS text
 * blocks and check names on the way. ShowProgress animates the status bar until the caller cancels
 * its token, which every long-running handler does before enabling the form again.
 */
using FastColoredTextBoxNS;
using LotusAPI;
using LotusAPI.Robotics.Kawasaki;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace RobotController {
    public partial class FormKawaEdit : Form {
        /// <summary>
        /// Robot connection shared by every reload, upload and listing call; it is set once in the
        /// constructor and never replaced.
        /// </summary>
        readonly KawasakiRobotClient _robot = null;

        // Program editor styles.
        private Style StyleNormal = new TextStyle(Brushes.Black, null, FontStyle.Regular);
        /// <summary>
        /// One style instance per token class; fctb_Program_TextChanged clears exactly this set
        /// before it reapplies them, so a new style must be added to both places.
        /// </summary>
        private Style StyleComment = new TextStyle(Brushes.Green, null, FontStyle.Italic);
        private Style StyleKeyword = new TextStyle(Brushes.Blue, null, FontStyle.Bold);
        private Style StyleBuiltin = new TextStyle(Brushes.Purple, null, FontStyle.Regular);
        private Style StyleString = new TextStyle(Brushes.Brown, null, FontStyle.Regular);
        private Style StyleOperator = new TextStyle(Brushes.Black, null, FontStyle.Bold);
        private Style StyleNumber = new TextStyle(Brushes.DarkRed, null, FontStyle.Regular);
        private Style StyleSignal = new TextStyle(Brushes.Red, null, FontStyle.Bold);
        private Style StyleEscape = new TextStyle(Brushes.Magenta, null, FontStyle.Regular);


        #region Program Editor: Text Changed Events
        /// <summary>
        /// Restyles only the edited range, not the whole document, so typing stays cheap on long
        /// programs. Clearing first matters: without it, text that stops matching a pattern would
        /// keep its old colour.
        /// </summary>
        private void fctb_Program_TextChanged(object sender, FastColoredTextBoxNS.TextChangedEventArgs e) {
            e.ChangedRange.ClearStyle(StyleNormal, StyleComment, StyleKeyword, StyleBuiltin, StyleString, StyleOperator, StyleNumber, StyleSignal, StyleEscape);
            // A semicolon starts a comment that runs to the end of the line, so `a = 1 ; note`
            // colours only `; note` green.
            e.ChangedRange.SetStyle(StyleComment, @";.*");
            e.ChangedRange.SetStyle(StyleEscape, @"\\n|\\t|\\r");
            // A quoted string followed by optional spaces and a colon is treated as a key and gets
            // the keyword style; plain quoted strings are handled on the next line.
            e.ChangedRange.SetStyle(StyleKeyword, @""".*""(?=\s*:)");
            e.ChangedRange.SetStyle(StyleString, @""".*""");
            // Matches integers, decimals and exponent forms such as `-1.5e3` or `.5`; digits
            // inside identifiers like `p1` also match, since there is no word boundary.
            e.ChangedRange.SetStyle(StyleNumber, @"[-+]?[0-9]*\.?[0-9]+([eE][-+]?[0-9]*)?");
            e.ChangedRange.SetStyle(StyleBuiltin, @"\b(true|false)\b");
            e.ChangedRange.SetStyle(StyleOperator, @"[\[\]\{\},]");
            // Keyword, builtin and signal lists match case-insensitively, so `LMOVE` and `lmove`
            // look the same.
            e.ChangedRange.SetStyle(StyleKeyword, @"\b(program|if|else|then|end|for|do|case|call|continue|break|return|goto)\b", RegexOptions.IgnoreCase);
            e.ChangedRange.SetStyle(StyleBuiltin, @"\b(lin2|bspeed|joint|linear|speed|delay|reset|send|print|setsio|protocol|receive|lmove|jmove|here|point|tradd|home|cir1|tool|qtool|accuracy|decompose|udp_sendto|udp_recvfrom)\b", RegexOptions.IgnoreCase);
            e.ChangedRange.SetStyle(StyleSignal, @"\b(sig|wait|stop|signal|swait|pulse|stop)\b", RegexOptions.IgnoreCase);
        }
        #endregion

        #region Program Editor: Helper functions
        /// <summary>
        /// ASCII-only checks; letters with accents or other Unicode digits count as invalid.
        /// </summary>
        private bool IsNumChar(char c) => c >= '0' && c <= '9';
        private bool IsAlphaChar(char c) => (c >= 'a' && c <= 'z') || ((c >= 'A' && c <= 'Z'));
        private bool IsValidNameChar(char c) => IsNumChar(c) || IsAlphaChar(c) || c == '.' || c == '_';
        /// <summary>
        /// Accepts a name that starts with a letter, followed by letters, digits, '.' or '_', with
        /// an optional trailing `[digits]` index. Example: `pos[3]` gives idx_start=3,
        /// idx_end=5=Length-1, checks `os`, then the index `3` is all digits, so it is valid; `a[]`
        /// fails on the empty index and `a[2]x` fails because ']' is not last.
        /// </summary>
        private bool ValidName(string var_name) {
            if (var_name == null || var_name == "") return false;
            if (!IsAlphaChar(var_name[0])) return false;
            // is array type?
            int idx_start = var_name.IndexOf('[');
            int idx_end = var_name.IndexOf(']');
            // A '[' with no ']' gives idx_end=-1, so it fails here. A ']' with no '[' fails in the
            // loop below, because ']' is not a valid name character.
            if (idx_start > 0 && idx_end != var_name.Length - 1) return false;
            var count = idx_start > 0 ? idx_start : var_name.Length;
            for (int i = 1; i < count; i++) {
                if (!IsValidNameChar(var_name[i])) return false;
            }
            if (idx_start > 0) {
                var s = var_name.Substring(idx_start + 1, idx_end - idx_start - 1);
                if (s.Length == 0) return false;
                for (int i = 0; i < s.Length; i++) {
                    if (!IsNumChar(s[i])) return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Prefix form used for integer ('@') and joint pose ('#') names: the first character must
        /// be the prefix, and at least one valid name character must follow. `#home` passes; `#`
        /// and `#p-1` fail. No array index is allowed here.
        /// </summary>
        private bool ValidName(string var_name, char match_first_char) {
            if (var_name == null || var_name == "") return false;
            if (var_name[0] != match_first_char) return false;
            if (var_name.Length == 1) return false;    // must be at least 2: #?
            for (int i = 1; i < var_name.Length; i++) {
                if (!IsValidNameChar(var_name[i])) return false;
            }
            return true;
        }
        private bool ValidIntName(string var_name) => ValidName(var_name, '@');
        private bool ValidJointPoseName(string var_name) => ValidName(var_name, '#');

        /// <summary>
        /// Handlers branch on these; exactly one is true at a time, so each action touches only the
        /// visible tab's data.
        /// </summary>
        private bool IsProgramTab => tabControl.SelectedTab == tabProgram;
        private bool IsPoseTab => tabControl.SelectedTab == tabPoses;
        private bool IsIntTab => tabControl.SelectedTab == tabInt;
        private bool IsRealTab => tabControl.SelectedTab == tabReal;

        /// <summary>
        /// Runs the action on the UI thread. From a worker thread it queues with BeginInvoke and
        /// returns at once, so the catch sees only errors from a direct call or from queuing;
        /// errors inside a queued action surface later on the UI thread.
        /// </summary>
        private void BInvoke(Action action) {
            try {
                if (InvokeRequired) {
                    this.BeginInvoke(action);
                } else action();
            }
            catch (Exception ex) {
                Logger.Error(ex.Message);
            }
        }
        #endregion

        #region Form Header
        /// <summary>
        /// Wires the highlighter after InitializeComponent, because the designer has already set
        /// ftb.Text and that initial text is not restyled.
        /// </summary>
        public FormKawaEdit(KawasakiRobotClient robot) {
            InitializeComponent();
            _robot = robot;
            ftb.TextChanged += fctb_Program_TextChanged;
        }
        #endregion

        #region Program List: Menu Event
        /// <summary>
        /// Clears the list, fetches program names off the UI thread, then fills the list. Both UI
        /// updates are queued in order, so Clear runs before AddRange. Failures are reported in a
        /// dialog and never reach the awaiting caller.
        /// </summary>
        private Task Reload_PROGRAMs() {
            return Task.Run(() => {
                try {
                    BInvoke(new Action(() => lb_Progs.Items.Clear()));
                    var progs = _robot.GetProgramList();
                    BInvoke(new Action(() => lb_Progs.Items.AddRange(progs.ToArray())));
                }
                catch (Exception e) {
                    BInvoke(new Action(() => DialogUtils.ShowErrMsg(e.Message)));
                }
            });
        }
        #endregion

        #region INT variable list: Menu event
        /// <summary>
        /// Builds a fresh two-column table (string name, int value) and swaps it in as the grid
        /// source, which discards any unsaved grid edits. It is called from worker tasks and from
        /// ReadIntFile on the UI thread; BInvoke covers both.
        /// </summary>
        private void LoadINTs(List<KeyValuePair<string, int>> vals) {
            var dt = new DataTable();
            dt.Columns.Add("NAME", typeof(string));
            dt.Columns.Add("VALUE", typeof(int));
            foreach (var v in vals) {
                dt.Rows.Add(v.Key, v.Value);
            }
            BInvoke(new Action(() => dgv_Int.DataSource = dt));
        }

        private Task Reload_INTs() {
            return Task.Run(() => {
                try {
                    LoadINTs(_robot.GetIntList());
                }
                catch (Exception e) {
                    BInvoke(new Action(() => DialogUtils.ShowErrMsg(e.Message)));
                }
            });
        }
        #endregion

        #region REAL value list: Menu Event
        /// <summary>
        /// Same pattern as LoadINTs, but the VALUE column is typed double.
        /// </summary>
        private void LoadREALs(List<KeyValuePair<string, double>> vals) {
            var dt = new DataTable();
            dt.Columns.Add("NAME", typeof(string));
            dt.Columns.Add("VALUE", typeof(double));
            foreach (var v in vals) {
                dt.Rows.Add(v.Key, v.Value);
            }
            BInvoke(new Action(() => dgv_Real.DataSource = dt));
        }

        private Task Reload_REALs() {
            return Task.Run(() => {
                try {
                    LoadREALs(_robot.GetRealList());
                }
                catch (Exception e) {
                    BInvoke(new Action(() => DialogUtils.ShowErrMsg(e.Message)));
                }
            });
        }
        #endregion

        #region POSE List: Menu event
        /// <summary>
        /// Splits poses into two tables. Names starting with '#' go to the joint table and all
        /// others to the transform table. The column layout comes from the first entry only: 6
        /// values give the base columns, and 7 to 9 values add AUX7 to AUX9 to both tables,
        /// untyped. Values fill columns 1 onward in order after the name. An empty list leaves both
        /// tables without columns.
        /// </summary>
        private void LoadPOSEs(List<KeyValuePair<string, List<double>>> poses) {
            var dt = new DataTable();
            var jdt = new DataTable();
            foreach (var kvp in poses) {
                var name = kvp.Key;
                var vals = kvp.Value;
                if (dt.Columns.Count == 0) {
                    dt.Columns.Add("Name", typeof(string));
                    dt.Columns.Add("X", typeof(double));
                    dt.Columns.Add("Y", typeof(double));
                    dt.Columns.Add("Z", typeof(double));
                    dt.Columns.Add("O", typeof(double));
                    dt.Columns.Add("A", typeof(double));
                    dt.Columns.Add("T", typeof(double));
                    if (vals.Count > 6) dt.Columns.Add("AUX7");
                    if (vals.Count > 7) dt.Columns.Add("AUX8");
                    if (vals.Count > 8) dt.Columns.Add("AUX9");

                    jdt.Columns.Add("Name", typeof(string));
                    jdt.Columns.Add("JT1", typeof(double));
                    jdt.Columns.Add("JT2", typeof(double));
                    jdt.Columns.Add("JT3", typeof(double));
                    jdt.Columns.Add("JT4", typeof(double));
                    jdt.Columns.Add("JT5", typeof(double));
                    jdt.Columns.Add("JT6", typeof(double));
                    if (vals.Count > 6) jdt.Columns.Add("AUX7");
                    if (vals.Count > 7) jdt.Columns.Add("AUX8");
                    if (vals.Count > 8) jdt.Columns.Add("AUX9");

                }
                // Example: `#home` with 6 values becomes a joint row `#home, JT1..JT6`.
                if (name.StartsWith("#")) {
                    var dr = jdt.NewRow();
                    dr[0] = name;
                    for (int i = 0; i < vals.Count; i++) dr[i + 1] = vals[i];
                    jdt.Rows.Add(dr);
                }
                else {
                    var dr = dt.NewRow();
                    dr[0] = name;
                    // The `tool` entry is dropped from the transform grid (exact, case-sensitive
                    // match). The row was created but never added, so nothing is left behind.
                    if (name == "tool") continue;
                    for (int i = 0; i < vals.Count; i++) dr[i + 1] = vals[i];
                    dt.Rows.Add(dr);
                }
            }
            BInvoke(new Action(() => {
                dgv_TransPoses.DataSource = dt;
                dgv_JointPoses.DataSource = jdt;
            }));
        }

        /// <summary>
        /// Fetches from the robot off the UI thread; a parse or connection error becomes a dialog,
        /// not an exception for the caller.
        /// </summary>
        private Task Reload_POSEs() {
            return Task.Run(() => {
                try {
                    LoadPOSEs(_robot.GetPoseList());
                }
                catch (Exception e) {
                    BInvoke(new Action(() => DialogUtils.ShowErrMsg(e.Message)));
                }
            });
        }
        #endregion

        #region Common Menu events

        /// <summary>
        /// Reloads only the selected tab. The whole form is disabled while waiting so no second
        /// request can start; the Reload tasks catch their own errors, so the cancel and re-enable
        /// steps below always run.
        /// </summary>
        private async void loadProgramsToolStripMenuItem_Click(object sender, EventArgs e) {
            Enabled = false;
            var cancel = new CancellationTokenSource();
            ShowProgress(cancel.Token);
            if (IsProgramTab) await Reload_PROGRAMs();
            if (IsPoseTab) await Reload_POSEs();
            if (IsIntTab) await Reload_INTs();
            if (IsRealTab) await Reload_REALs();
            cancel.Cancel();
            Enabled = true;
        }

        /// <summary>
        /// Writes the visible tab to the chosen file: raw editor text, or the text built from the
        /// grids. An empty path from the dialog returns without writing. Name validation errors
        /// thrown by the Get*Program methods appear as an error dialog and no file is written.
        /// </summary>
        private void saveProgramAs_Click(object sender, EventArgs e) {
            try {
                var file = DialogUtils.ShowSaveFileDialog("Save program", "AS|*.as");
                if (file == "")
                    return;
                if (IsProgramTab) File.WriteAllText(file, ftb.Text);
                // The poses tab saves both sections, .TRANS first and then .JOINTS, joined by a
                // CRLF, matching what ReadPoseFile accepts as a first line.
                if (IsPoseTab) File.WriteAllText(file, GetTransProgram() + "\r\n" + GetJointProgram());
                if (IsIntTab) File.WriteAllText(file, GetIntProgram());
                if (IsRealTab) File.WriteAllText(file, GetRealProgram());

            }
            catch (Exception ex) {
                DialogUtils.ShowErrMsg(ex.Message);
            }
        }

        /// <summary>
        /// Accepts only text that begins with `.PROGRAM` (no leading whitespace) and loads it
        /// unchanged into the editor, which triggers highlighting.
        /// </summary>
        private void ReadProgramFile(string file) {
            var contents = File.ReadAllText(file);
            if (!contents.StartsWith(".PROGRAM")) throw new Exception("Invalid program file: " + file);
            ftb.Text = contents;
        }

        /// <summary>
        /// The first line must start with `.TRANS` or `.JOINTS`. Parsing uses the client's static
        /// GetPoseList on the file lines, so no robot connection is needed.
        /// </summary>
        private void ReadPoseFile(string file) {
            var contents = File.ReadAllLines(file).ToList();
            if (contents.Count == 0 || (!contents[0].StartsWith(".TRANS") && !contents[0].StartsWith(".JOINTS"))) throw new Exception("Invalid pose file: " + file);
            LoadPOSEs(KawasakiRobotClient.GetPoseList(contents));
        }

        private void ReadIntFile(string file) {
            var contents = File.ReadAllLines(file).ToList();
            if (contents.Count == 0 || !contents[0].StartsWith(".INTEGER")) throw new Exception("Invalid integer variable file: " + file);
            LoadINTs(KawasakiRobotClient.GetIntList(contents));
        }

        private void ReadRealFile(string file) {
            var contents = File.ReadAllLines(file).ToList();
            if (contents.Count == 0 || !contents[0].StartsWith(".REALS")) throw new Exception("Invalid real variable file: " + file);
            LoadREALs(KawasakiRobotClient.GetRealList(contents));
        }

        /// <summary>
        /// Dispatches to the reader for the visible tab. Each reader throws on a wrong header, and
        /// the exception message becomes the error dialog, so a mismatched file leaves the current
        /// grid untouched.
        /// </summary>
        private void openProgram_Click(object sender, EventArgs e) {
            try {
                var file = DialogUtils.ShowOpenFileDialog("Open program", "AS|*.as");
                if (file == "") return;
                if (IsProgramTab) ReadProgramFile(file);
                if (IsPoseTab) ReadPoseFile(file);
                if (IsIntTab) ReadIntFile(file);
                if (IsRealTab) ReadRealFile(file);
            }
            catch (Exception ex) {
                DialogUtils.ShowErrMsg(ex.Message);
            }
        }

        /// <summary>
        /// Uploads one named block on a worker thread and reports success or failure itself. The
        /// returned task never faults, so a caller awaiting several uploads continues after a
        /// failed one.
        /// </summary>
        private Task Upload_Program(string name, string content) {
            return Task.Run(() => {
                try {
                    _robot.UploadProgram(name, content);
                    BInvoke(new Action(() => DialogUtils.ShowInfoMsg($"File '{name}.as' is loaded successfully!")));
                }
                catch (Exception e) {
                    BInvoke(new Action(() => DialogUtils.ShowErrMsg(e.Message)));
                }
            });
        }

        /// <summary>
        /// Serializes the transform grid as `.TRANS`, one line per row, then `.END`. Rows with an
        /// empty name (including the grid's new-row placeholder) and a row named `tool` in any case
        /// are skipped. Names must pass ValidName and be unique, or the method throws with the row
        /// index. It writes back into the grid: the trimmed name, and 0 for every blank cell.
        /// Example: p1 | 100 | | 300 | 0 | 90 | 0 gives `p1 100 0 300 0 90 0 ` with a trailing
        /// space.
        /// </summary>
        private string GetTransProgram() {
            var sb = new StringBuilder();
            var names = new HashSet<string>();
            sb.AppendLine(".TRANS");
            foreach(DataGridViewRow row in dgv_TransPoses.Rows) {
                if (row.Cells[0].Value == null) continue;
                var name = row.Cells[0].Value.ToString().Trim();
                if (name.Length == 0) continue;
                if (name.ToLower() == "tool") continue;
                if (!ValidName(name)) {
                    throw new Exception($"Pose name is not valid: '{name}', row={row.Index}");
                }
                if (names.Contains(name)) {
                    throw new Exception($"Duplicate pose name: '{name}', row={row.Index}");
                }
                names.Add(name);
                row.Cells[0].Value = name;
                foreach (DataGridViewCell cs in row.Cells) {
                    if (cs.Value == null || cs.Value.ToString().Trim().Length == 0) cs.Value = 0;
                    sb.Append(cs.Value.ToString()+" ");
                }
                sb.AppendLine();
            }
            sb.AppendLine(".END");
            return sb.ToString();
        }

        /// <summary>
        /// Like GetTransProgram, but it adds a missing '#' before validating. `home` becomes
        /// `#home`, so rows `home` and `#home` count as duplicates. The prefixed name is written
        /// back to the grid, and every row is kept, including `tool`.
        /// </summary>
        private string GetJointProgram() {
            var sb = new StringBuilder();
            var names = new HashSet<string>();
            sb.AppendLine(".JOINTS");
            names.Clear();
            foreach (DataGridViewRow row in dgv_JointPoses.Rows) {
                if (row.Cells[0].Value == null) continue;
                var name = row.Cells[0].Value.ToString().Trim();
                if (name.Length == 0) continue;
                if (!name.StartsWith("#")) name = "#" + name;
                if (!ValidJointPoseName(name)) {
                    throw new Exception($"Joint pose name is not valid: '{name}, row={row.Index}'");
                }
                else if (names.Contains(name)) {
                    throw new Exception($"Duplicate joint pose name: '{name}', row={row.Index}");
                }
                names.Add(name);
                row.Cells[0].Value = name;
                foreach (DataGridViewCell cs in row.Cells) {
                    if (cs.Value == null || cs.Value.ToString().Trim().Length == 0) cs.Value = 0;
                    sb.Append(cs.Value.ToString() + " ");
                }
                sb.AppendLine();
            }
            sb.AppendLine(".END");
            return sb.ToString();
        }


        private string GetIntProgram() {
            var sb = new StringBuilder();
            sb.AppendLine(".INTEGER");
            var names = new HashSet<string>();
            foreach (DataGridViewRow row in dgv_Int.Rows) {
                if (row.Cells[0].Value == null) continue;
                var name = row.Cells[0].Value.ToString().Trim();
                if (name.Length == 0) continue;
                if (!name.StartsWith("@")) name = "@" + name;
                if (!ValidIntName(name)) {
                    throw new Exception($"Integer name is not valid: '{name}, row={row.Index}'");
                }
                else if (names.Contains(name)) {
                    throw new Exception($"Duplicate integer name: '{name}', row={row.Index}");
                }
                names.Add(name);
                row.Cells[0].Value = name;
                if (row.Cells[1].Value == null || row.Cells[1].Value.ToString().Trim().Length == 0) {
                    row.Cells[1].Value = 0;
                }
                sb.Append(name + " = " + row.Cells[1].Value.ToString());
                sb.AppendLine();
            }
            sb.AppendLine(".END");
            return sb.ToString();
        }

        /// <summary>
        /// Same as GetIntProgram, but with no prefix. Names use the array-aware ValidName, so `r[2]
        /// = 1.5` is accepted.
        /// </summary>
        private string GetRealProgram() {
            var sb = new StringBuilder();
            sb.AppendLine(".REALS");
            var names = new HashSet<string>();
            foreach (DataGridViewRow row in dgv_Real.Rows) {
                if (row.Cells[0].Value == null) continue;
                var name = row.Cells[0].Value.ToString().Trim();
                if (name.Length == 0) continue;
                if(!ValidName(name)) {
                    throw new Exception($"Real value name is not valid: '{name}, row={row.Index}'");
                }
                else if (names.Contains(name)) {
                    throw new Exception($"Duplicate real value name: '{name}', row={row.Index}");
                }
                names.Add(name);
                row.Cells[0].Value = name;
                if (row.Cells[1].Value == null || row.Cells[1].Value.ToString().Trim().Length == 0) {
                    row.Cells[1].Value = 0;
                }
                sb.Append(name + " = " + row.Cells[1].Value.ToString());
                sb.AppendLine();
            }
            sb.AppendLine(".END");
            return sb.ToString();
        }

        /// <summary>
        /// Asks for confirmation, then uploads the visible tab. The Get*Program calls run on the UI
        /// thread before each upload, so a name error lands in this catch. On the poses tab the
        /// transform block is uploaded before the joint block is built, so a bad joint name throws
        /// after the transform upload has already run.
        /// </summary>
        private async void uploadProgram_Click(object sender, EventArgs e) {
            if (!DialogUtils.AskForConfirmation("Do you want to upload current program to robot?")) return;
            Enabled = false;
            var cancel = new CancellationTokenSource();
            ShowProgress(cancel.Token);
            try {
                if (tabControl.SelectedTab == tabProgram) {
                    await Upload_Program("program", ftb.Text);
                }
                if (tabControl.SelectedTab == tabPoses) {
                    await Upload_Program("trans_poses", GetTransProgram());
                    await Upload_Program("joint_poses", GetJointProgram());
                }
                if (tabControl.SelectedTab == tabInt) {
                    await Upload_Program("integer", GetIntProgram());
                }
                if (tabControl.SelectedTab == tabReal) {
                    await Upload_Program("real", GetRealProgram());
                }
            }
            catch (Exception ex) {
                DialogUtils.ShowErrMsg(ex.Message);
            }
            cancel.Cancel();
            Enabled = true;
        }
        #endregion

        #region Progress bar

        /// <summary>
        /// Sets the status-bar progress value from any thread.
        /// </summary>
        private void Progress(int v) => BInvoke(new Action(() => {
            progress.Value = v;
        }));

        /// <summary>
        /// Starts a fire-and-forget animation that steps the bar through 10, 20, ... 90, 0, 10
        /// every 50 ms until the token is cancelled, then resets it to 0 and shows READY. Each
        /// caller must cancel its own source, or the loop never ends.
        /// </summary>
        private void ShowProgress(CancellationToken cancel) {
            Task.Run(() => {
                BInvoke(new Action(() => status.Text = "Working..."));
                int count = 0;
                while (!cancel.IsCancellationRequested) {
                    count = (count + 10) % 100;
                    Progress(count);
                    Task.Delay(50).Wait();
                }
                Progress(0);
                BInvoke(new Action(() => status.Text = "READY"));
            });
        }
        #endregion

        #region Program List: Double clicked
        /// <summary>
        /// Asks the robot to list the selected program and puts the text between `.PROGRAM` and
        /// `.END` into the editor. Only the list is disabled while this runs, so the rest of the
        /// form stays usable.
        /// </summary>
        private async void lb_Progs_MouseDoubleClick(object sender, MouseEventArgs e) {
            if (lb_Progs.SelectedItem == null) return;
            lb_Progs.Enabled = false;
            var cancel = new CancellationTokenSource();
            ShowProgress(cancel.Token);
            var prog_name = lb_Progs.SelectedItem.ToString();
            try {
                await Task.Run(() => {
                    _robot.SendStr("LIST/P " + prog_name);
                    var sb = new StringBuilder();
                    var start = 0;
                    var started = false;
                    // The first line whose trimmed form starts with '>' ends the scan, so anything
                    // after that prompt is ignored.
                    var lines = _robot.ReadUntilPrompt();
                    foreach (var line in lines) {
                        var stripped = line.TrimStart(' ');
                        if (stripped.StartsWith(">")) {
                            break;
                        }
                        if (stripped.StartsWith(".PROGRAM")) {
                            // Records how far `.PROGRAM` is indented, and every later line is cut
                            // by the same count. Example: `   .PROGRAM main()` sets start=3, so `
                            // lmove p1` becomes `   lmove p1`. Eight-space runs are then halved to
                            // four.
                            start = line.Length - stripped.Length;
                            started = true;
                        }
                        // Lines shorter than the recorded indent are dropped. The `.END` line is
                        // still appended before capture stops, because the check for it comes
                        // after.
                        if (started && line.Length >= start) {
                            sb.AppendLine(line.Substring(start).Replace("        ", "    "));
                        }
                        if (stripped.StartsWith(".END")) {
                            started = false;
                        }
                    }

                    BInvoke(new Action(() => {
                        ftb.Text = sb.ToString();
                    }));
                });
            }
            catch (Exception ex) {
                DialogUtils.ShowErrMsg(ex.Message);
            }
            cancel.Cancel();
            lb_Progs.Enabled = true;
        }
        #endregion

        #region Read-Write Stream (Obsolete stuffs)
        /// <summary>
        /// Raw bytes are written as given, with no line ending added.
        /// </summary>
        private void _write(NetworkStream ns, params byte[] data) {
            ns.Write(data, 0, data.Length);
        }
        /// <summary>
        /// Adds CRLF when missing and encodes as ASCII, so non-ASCII characters do not go through
        /// as typed.
        /// </summary>
        private void _write(NetworkStream ns, string str) {
            if (!str.EndsWith("\r\n")) str += "\r\n";
            var data = Encoding.ASCII.GetBytes(str);
            ns.Write(data, 0, data.Length);
        }
        /// <summary>
        /// Blocks and discards bytes until the match byte arrives.
        /// </summary>
        private void _readUntil(NetworkStream ns, byte match) {
            var match_found = false;
            while (!match_found) {
                byte b = (byte)ns.ReadByte();
                if (b == match) {
                    match_found = true;
                    break;
                }
            }
        }

        /// <summary>
        /// Logs each received line and stops at a '&gt;' seen at the start of a line; a '&gt;' in
        /// the middle of a line is kept as text. NUL and CR bytes are skipped, and LF ends a line.
        /// </summary>
        private void _readUntilPrompt(NetworkStream ns) {
            var new_line = true;
            var done = false;
            StringBuilder sb_line = new StringBuilder();
            while (!done) {
                byte b = (byte)ns.ReadByte();
                if (new_line && b == (byte)'>') {
                    done = true;
                    break;
                }
                if (b == 0) continue;
                if (b == 13) continue;
                else if (b == 10) {
                    Logger.Log(sb_line.ToString());
                    sb_line = new StringBuilder();
                    new_line = true;
                    continue;
                }
                else {
                    sb_line.Append((char)b);
                    new_line = false;
                }
            }
        }

        /// <summary>
        /// Reads and logs exactly one line, consuming its LF.
        /// </summary>
        private void _readLine(NetworkStream ns) {
            var done = false;
            StringBuilder sb_line = new StringBuilder();
            while (!done) {
                byte b = (byte)ns.ReadByte();
                if (b == 0) continue;
                if (b == 13) continue;
                else if (b == 10) {
                    Logger.Log(sb_line.ToString());
                    break;
                }
                else sb_line.Append((char)b);
            }
        }

        /// <summary>
        /// Logs lines until byte 5 has been seen and an ESC (0x1B) byte follows. Any completed line
        /// starting with `SAVE/LOAD` is thrown as an exception carrying that line's text.
        /// </summary>
        private void _readENQ(NetworkStream ns) {
            var done = false;
            bool enq = false;
            StringBuilder sb_line = new StringBuilder();
            while (!done) {
                byte b = (byte)ns.ReadByte();
                if (b == 5) {
                    enq = true;
                }
                if (enq && b == 0x1B) {
                    done = true;
                    break;
                }
                if (b == 0) continue;
                if (b == 13) continue;
                else if (b == 10) {
                    var line = sb_line.ToString();
                    if (line.StartsWith("SAVE/LOAD")) throw new Exception(line);
                    Logger.Log(sb_line.ToString());
                    sb_line = new StringBuilder();
                }
                sb_line.Append((char)b);
            }
        }

        /// <summary>
        /// State machine over the stream. Byte 5 sets enq, then 0x02 sets stx. After stx, 'D' opens
        /// a data block whose bytes collect in the buffer until 0x1B closes it and resets the
        /// states. 'E' after stx marks the end, and the loop then waits for a final 0x1B. Bytes
        /// outside data blocks are logged as lines. The result is all data blocks concatenated.
        /// </summary>
        private string _readProgContent(NetworkStream ns) {
            var done = false;
            var enq = false;
            var stx = false;
            var end_marker = false;
            var transmission = false;
            var sb_BUF = new StringBuilder();
            var sb_LINE = new StringBuilder();
            while (!done) {
                byte b = (byte)ns.ReadByte();
                if (end_marker) {
                    if (b != 0x1B) continue;
                    done = true;
                    break;
                }

                if (b == 0x05) enq = true;
                else if (enq && b == 0x02) stx = true;
                else if (stx && b == (byte)'D') transmission = true;
                else if (stx && b == (byte)'E') end_marker = true;
                else if (transmission) {
                    if (b == 0x1B) {
                        enq = false;
                        stx = false;
                        transmission = false;
                    }
                    else sb_BUF.Append((char)b);
                    continue;
                }
                else {
                    if (b == 0) continue;
                    if (b == 13) continue;
                    else if (b == 10) {
                        Logger.Log(sb_LINE.ToString());
                        sb_LINE = new StringBuilder();
                    }
                    else sb_LINE.Append((char)b);
                }
            }
            return sb_BUF.ToString();
        }

        /// <summary>
        /// Runs a fixed exchange on the client's stream, and each read must match the reply the
        /// previous write produces, so the steps cannot be reordered. Any failure shows a dialog
        /// and returns an empty string. The using block disposes the stream obtained from the
        /// client when it finishes.
        /// </summary>
        private string DownloadProgram(string program_name) {
            try {
                using (var ns = _robot.Client.GetStream()) {
                    ns.FlushStream();
                    _write(ns, 0x1E);
                    _readUntil(ns, 62);
                    _write(ns, $"SAVE/P prog.as={program_name}");
                    _readLine(ns);
                    _readENQ(ns);
                    _write(ns, 2, (byte)'B', 20, 20, 20, 20, (byte)'0', 27);
                    _readLine(ns);
                    var prog = _readProgContent(ns);
                    _readUntilPrompt(ns);
                    return prog;
                }
            }
            catch (Exception e) {
                DialogUtils.ShowErrMsg(e.Message);
            }
            return "";
        }
        #endregion
    }
}
