// Stand-in for LotusAPI's Hyundai Hi5 RPC client and its controller (device): job files kept
// by name as raw bytes.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace LotusAPI.Robotics.Hyundai
{
    /// <summary>A file on a Hyundai controller.</summary>
    public class FileInfo
    {
        public FileInfo(string name) { Name = name; }

        public string Name { get; }

        public override string ToString() => Name;
    }

    public class HyundaiRobotRPCClient : SimulatedRobotClient
    {
        readonly Dictionary<string, byte[]> _files = new Dictionary<string, byte[]>();

        public HyundaiRobotRPCClient() : base("Hyundai Hi5") { }

        public List<FileInfo> GetFiles()
        {
            lock (_files) return _files.Keys.Select(n => new FileInfo(n)).ToList();
        }

        public byte[] ReadFileRaw(string name)
        {
            lock (_files)
                return _files.TryGetValue(name, out var data) ? data.ToArray() : throw new Exception($"File {name} does not exist");
        }

        public void WriteFileRaw(string name, byte[] data)
        {
            lock (_files) _files[name] = data.ToArray();
        }

        public override string GenerateProgram(string name, List<RobotPoseEx> poses, double[] aux, string comment)
        {
            int auxCount = aux?.Length ?? 0;
            var sb = new StringBuilder().Append("#PROG=").Append(name).Append(".JOB\r\n");
            sb.Append($"Program File Format Version : 1.6  MechType: 0  TotalAxis: {6 + auxCount}  AuxAxis: {auxCount}\r\n");
            sb.Append("'").Append(comment).Append("\r\n");
            foreach (var p in poses) sb.Append(" MOVE L,P=(").Append(Values(p, aux)).Append("),S=100,A=0,T=0\r\n");
            return sb.Append("END\r\n").ToString();
        }
    }
}
