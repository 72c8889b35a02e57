// Stand-in for LotusAPI's Fanuc client and its controller (device). Its programs live on the
// controller's FTP server, which fanuc_ftp_server.py beside this file stands in for.
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Newtonsoft.Json;

namespace LotusAPI.Robotics.Fanuc
{
    public class FanucRobotClient : SimulatedRobotClient
    {
        public FanucRobotClient() : base("Fanuc") { }

        [JsonIgnore] public string IP => Setting.IP;

        public override string GenerateProgram(string name, List<RobotPoseEx> poses, double[] aux, string comment)
        {
            var inv = CultureInfo.InvariantCulture;
            var sb = new StringBuilder($"/PROG  {name.ToUpperInvariant()}\r\n/ATTR\r\nCOMMENT = \"{comment}\";\r\n/MN\r\n");
            for (int i = 1; i <= poses.Count; i++) sb.Append($"{i,4}:L P[{i}] 100mm/sec FINE ;\r\n");
            sb.Append("/POS\r\n");
            for (int i = 1; i <= poses.Count; i++)
            {
                var p = poses[i - 1];
                sb.Append(string.Format(inv, "P[{0}]{{\r\n   GP1:\r\n\tUF : 0, UT : 1,\r\n\tX = {1:F3} mm, Y = {2:F3} mm, Z = {3:F3} mm,\r\n\tW = {4:F3} deg, P = {5:F3} deg, R = {6:F3} deg\r\n}};\r\n",
                    i, p.X, p.Y, p.Z, p.Rx, p.Ry, p.Rz));
            }
            return sb.Append("/END\r\n").ToString();
        }
    }
}
