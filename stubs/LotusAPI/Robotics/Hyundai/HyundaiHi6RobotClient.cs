// Stand-in for LotusAPI's Hyundai Hi6 client and its controller (device): job files kept by
// name as text, the job header, and the variable and calibration nodes.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Newtonsoft.Json.Linq;

namespace LotusAPI.Robotics.Hyundai
{
    public class HyundaiHi6RobotClient : SimulatedRobotClient
    {
        readonly Dictionary<string, string> _files = new Dictionary<string, string>();

        public HyundaiHi6RobotClient() : base("Hyundai Hi6") { }

        public string RobotID { get; set; } = "100";
        public string RobotType { get; set; } = "SIM06";
        public int AuxAxisCount { get; set; }

        public string Header =>
            $"Hyundai Robot Job File; {{ version: 1.6, mech_type: \"{RobotID}({RobotType})\", total_axis: {6 + AuxAxisCount}, aux_axis: {AuxAxisCount} }}";

        public List<FileInfo> GetFiles()
        {
            lock (_files) return _files.Keys.Select(n => new FileInfo(n)).ToList();
        }

        public string ReadFile(string name)
        {
            lock (_files)
                return _files.TryGetValue(name, out var text) ? text : throw new Exception($"File {name} does not exist");
        }

        /// <summary>Stores a job under the name that its "#PROG=" first line gives.</summary>
        public void WriteFile(string content)
        {
            var first = content.Split('\n')[0].Trim();
            if (!first.StartsWith("#PROG=") || first.Length == 6) throw new Exception("The job has no #PROG=<name> first line");
            lock (_files) _files[first.Substring(6).Trim()] = content;
        }

        public Json ReadNode(string path)
        {
            var node = new JObject();
            switch (path)
            {
                case "/project/context/vars":
                    lock (_bytes) foreach (var v in _bytes) node["vb" + v.Key] = v.Value;
                    lock (_int16s) foreach (var v in _int16s) node["vs" + v.Key] = v.Value;
                    lock (_int32s) foreach (var v in _int32s) node["vi" + v.Key] = v.Value;
                    lock (_reals) foreach (var v in _reals) node["vf" + v.Key] = v.Value;
                    lock (_poseRegisters)
                        foreach (var p in _poseRegisters) node["p" + p.Key] = new JArray(p.Value.X, p.Value.Y, p.Value.Z, p.Value.Rx, p.Value.Ry, p.Value.Rz);
                    break;
                case "/project/robot/calibs":
                    node["mech_type"] = $"{RobotID}({RobotType})";
                    node["axis_offsets"] = new JArray(new double[6 + AuxAxisCount]);
                    break;
                default:
                    throw new Exception("Unknown node: " + path);
            }
            return Json.FromToken(node);
        }

        public override string GenerateProgram(string name, List<RobotPoseEx> poses, double[] aux, string comment)
        {
            var sb = new StringBuilder().Append("#PROG=").Append(name).Append(".JOB\r\n");
            sb.Append(Header).Append("\r\n# ").Append(comment).Append("\r\n");
            foreach (var p in poses) sb.Append("move SLIN,to=Pose(").Append(Values(p, aux)).Append(",\"base\")\r\n");
            return sb.Append("end\r\n").ToString();
        }
    }
}
