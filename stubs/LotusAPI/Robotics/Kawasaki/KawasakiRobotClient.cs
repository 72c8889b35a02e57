// Stand-in for LotusAPI's Kawasaki client and its AS controller (device): programs by name,
// the TRANS, JOINTS (#name), INTEGER (@name), REALS and STRINGS ($name) tables, AS file
// parsing, and a terminal that answers LIST/P and DEL/P.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using LotusAPI.Controls;
using Newtonsoft.Json;

namespace LotusAPI.Robotics.Kawasaki
{
    public class KawasakiRobotClient : SimulatedRobotClient
    {
        public class MySetting : RobotSetting
        {
            public VarBool ForceNullTool { get; set; } = new VarBool("ForceNullTool", false);
        }

        /// <summary>The blocks of an AS file, in file order within each table.</summary>
        class AsData
        {
            public readonly List<KeyValuePair<string, string>> Programs = new List<KeyValuePair<string, string>>();
            public readonly List<KeyValuePair<string, List<double>>> Poses = new List<KeyValuePair<string, List<double>>>();
            public readonly List<KeyValuePair<string, int>> Ints = new List<KeyValuePair<string, int>>();
            public readonly List<KeyValuePair<string, double>> Reals = new List<KeyValuePair<string, double>>();
            public readonly List<KeyValuePair<string, string>> Strings = new List<KeyValuePair<string, string>>();
            public bool Any => Programs.Count + Poses.Count + Ints.Count + Reals.Count + Strings.Count > 0;
        }

        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        readonly object _lock = new object();
        readonly Dictionary<string, string> _programs = new Dictionary<string, string>();
        readonly Dictionary<string, List<double>> _poses = new Dictionary<string, List<double>>();
        readonly Dictionary<string, int> _ints = new Dictionary<string, int>();
        readonly Dictionary<string, double> _realTable = new Dictionary<string, double>();
        readonly Dictionary<string, string> _strings = new Dictionary<string, string>();
        readonly Queue<string> _reply = new Queue<string>();

        public KawasakiRobotClient() : base("Kawasaki") { Setting = new MySetting(); }

        /// <summary>Only the obsolete stream code names it; the simulated terminal has no socket.</summary>
        [JsonIgnore] public TcpClient Client { get; private set; }

        bool ForceNullTool => (Setting as MySetting)?.ForceNullTool?.Value is true;

        static AsData Parse(IEnumerable<string> lines, bool keepPrograms)
        {
            var data = new AsData();
            string block = null, program = null;
            var text = new StringBuilder();
            foreach (var raw in lines)
            {
                var line = raw.TrimEnd();
                var trimmed = line.Trim();
                if (block == null)
                {
                    if (!trimmed.StartsWith(".")) continue;
                    block = trimmed.Split(' ')[0].ToUpperInvariant();
                    if (block == ".PROGRAM" && keepPrograms)
                    {
                        program = trimmed.Substring(8).Trim().Split('(', ' ')[0];
                        text.Clear().Append(line).Append("\r\n");
                    }
                    continue;
                }
                if (trimmed == ".END")
                {
                    if (block == ".PROGRAM" && keepPrograms)
                        data.Programs.Add(new KeyValuePair<string, string>(program, text.Append(".END\r\n").ToString()));
                    block = null;
                    continue;
                }
                if (trimmed.Length == 0) continue;
                var eq = trimmed.IndexOf('=');
                var name = eq < 0 ? "" : trimmed.Substring(0, eq).Trim();
                var value = eq < 0 ? "" : trimmed.Substring(eq + 1).Trim();
                switch (block)
                {
                    case ".PROGRAM":
                        text.Append(line).Append("\r\n");
                        break;
                    case ".TRANS":
                    case ".JOINTS":
                        var parts = trimmed.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                        data.Poses.Add(new KeyValuePair<string, List<double>>(parts[0],
                            parts.Skip(1).Select(p => double.Parse(p, Inv)).ToList()));
                        break;
                    case ".INTEGER":
                        data.Ints.Add(new KeyValuePair<string, int>(name, int.Parse(value, Inv)));
                        break;
                    case ".REALS":
                        data.Reals.Add(new KeyValuePair<string, double>(name, double.Parse(value, Inv)));
                        break;
                    case ".STRINGS":
                        data.Strings.Add(new KeyValuePair<string, string>(name, value));
                        break;
                }
            }
            return data;
        }

        public static List<KeyValuePair<string, List<double>>> GetPoseList(List<string> lines) => Parse(lines, false).Poses;
        public static List<KeyValuePair<string, int>> GetIntList(List<string> lines) => Parse(lines, false).Ints;
        public static List<KeyValuePair<string, double>> GetRealList(List<string> lines) => Parse(lines, false).Reals;

        public List<KeyValuePair<string, List<double>>> GetPoseList() { lock (_lock) return _poses.ToList(); }
        public List<KeyValuePair<string, int>> GetIntList() { lock (_lock) return _ints.ToList(); }
        public List<KeyValuePair<string, double>> GetRealList() { lock (_lock) return _realTable.ToList(); }
        public List<string> GetProgramList() { lock (_lock) return _programs.Keys.OrderBy(n => n).ToList(); }

        /// <summary>Loads an AS file: stores its programs and applies its data blocks.</summary>
        public void UploadProgram(string name, string content)
        {
            var data = Parse(content.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None), true);
            if (!data.Any) throw new Exception($"'{name}.as' holds no program or data block");
            lock (_lock)
            {
                foreach (var p in data.Programs) _programs[p.Key] = p.Value;
                foreach (var p in data.Poses) _poses[p.Key] = p.Value;
                foreach (var p in data.Ints) _ints[p.Key] = p.Value;
                foreach (var p in data.Reals) _realTable[p.Key] = p.Value;
                foreach (var p in data.Strings) _strings[p.Key] = p.Value;
            }
        }

        public string DownloadProgram(string name)
        {
            lock (_lock)
            {
                if (!_programs.TryGetValue(name, out var text)) throw new Exception($"Program {name} does not exist");
                return text;
            }
        }

        static string Block<T>(string header, IEnumerable<KeyValuePair<string, T>> items, Func<KeyValuePair<string, T>, string> line) =>
            header + "\r\n" + string.Concat(items.Select(i => line(i) + "\r\n")) + ".END\r\n";

        string Poses(bool joints)
        {
            lock (_lock)
                return Block(joints ? ".JOINTS" : ".TRANS", _poses.Where(p => p.Key.StartsWith("#") == joints),
                    p => p.Key + " " + string.Join(" ", p.Value.Select(v => v.ToString("F3", Inv))));
        }

        public string DownloadTrans() => Poses(false);
        public string DownloadJoints() => Poses(true);

        public string DownloadReals()
        {
            lock (_lock) return Block(".REALS", _realTable, p => p.Key + " = " + p.Value.ToString(Inv));
        }

        public string DownloadStrings()
        {
            lock (_lock) return Block(".STRINGS", _strings, p => p.Key + " = " + p.Value);
        }

        string DownloadInts()
        {
            lock (_lock) return Block(".INTEGER", _ints, p => p.Key + " = " + p.Value.ToString(Inv));
        }

        public string DownloadBackup()
        {
            var sb = new StringBuilder();
            foreach (var name in GetProgramList()) sb.Append(DownloadProgram(name));
            return sb.Append(DownloadTrans()).Append(DownloadJoints()).Append(DownloadInts())
                .Append(DownloadReals()).Append(DownloadStrings()).ToString();
        }

        /// <summary>Sends a terminal command; its reply is read with ReadUntilPrompt.</summary>
        public void SendStr(string command)
        {
            var lines = command.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
            var words = lines[0].Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
            var name = words.Length > 1 ? words[1].Trim() : "";
            lock (_lock)
            {
                _reply.Clear();
                switch (words[0].ToUpperInvariant())
                {
                    case "LIST/P":
                        foreach (var l in DownloadProgram(name).Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries))
                            _reply.Enqueue(l);
                        break;
                    case "DEL/P":
                        if (!_programs.ContainsKey(name)) throw new Exception($"Program {name} does not exist");
                        if (lines.Length > 1 && lines[1].Trim() == "1") _programs.Remove(name);
                        break;
                    default:
                        throw new NotSupportedException("Unknown terminal command: " + lines[0]);
                }
            }
        }

        /// <summary>The reply lines of the last command, up to the '>' prompt.</summary>
        public List<string> ReadUntilPrompt()
        {
            lock (_lock)
            {
                var lines = _reply.ToList();
                _reply.Clear();
                return lines;
            }
        }

        public override string GenerateProgram(string name, List<RobotPoseEx> poses, double[] aux, string comment)
        {
            var sb = new StringBuilder().Append(".PROGRAM ").Append(name).Append("()\r\n");
            sb.Append("  ;").Append(comment).Append("\r\n");
            if (ForceNullTool) sb.Append("  TOOL NULL\r\n");
            foreach (var p in poses) sb.Append("  LMOVE TRANS(").Append(Values(p, aux)).Append(")\r\n");
            return sb.Append(".END\r\n").ToString();
        }
    }
}
