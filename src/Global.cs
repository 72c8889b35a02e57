using System;
using System.Collections.Generic;
using System.ComponentModel;
using LotusAPI.Math;
using LotusAPI.Robotics;
using LotusAPI.Robotics.Doosan;
using LotusAPI.Robotics.Fanuc;
using LotusAPI.Robotics.Hyundai;
using LotusAPI.Robotics.Kawasaki;

namespace RobotController
{
    /// <summary>
    /// State shared by the forms: the robot list, the selected robot and its client, the last
    /// pose read, and the jog settings.
    /// </summary>
    public static class Global
    {
        public enum RobotType
        {
            Kawasaki,
            HyundaiHi5,
            HyundaiHi6,
            Fanuc,
            Doosan
        }

        /// <summary>
        /// One entry of the robot list, stored in the registry and edited in FormConnect.
        /// </summary>
        public class RobotInfo
        {
            public string Name { get; set; } = "Robot";
            public RobotType Type { get; set; } = RobotType.Kawasaki;
            [TypeConverter(typeof(ExpandableObjectConverter))]
            public IRobotController Robot { get; set; }
            public string ArmModelFile { get; set; } = "";
            public Point3d CalibTCP { get; set; } = new Point3d();
            public int AuxAxis { get; set; } = 0;
            public string Topic { get; set; } = "robot_pose";

            public override string ToString() => Name;
        }

        /// <summary>
        /// Jog steps, edited in the Settings dialog.
        /// </summary>
        public class AppSettings
        {
            [Description("Linear jog step (mm)")]
            public double LinearStep { get; set; } = 1.0;
            [Description("Angle jog step (deg)")]
            public double AngleStep { get; set; } = 1.0;
        }

        public static IRobotController RobotClient { get; set; }
        public static RobotPoseEx CurrentPose { get; set; }
        public static RobotInfo CrrRobotInfo { get; set; }
        public static List<RobotInfo> Robots { get; set; } = new List<RobotInfo>();
        public static AppSettings Settings { get; } = new AppSettings();

        public static IRobotController CreateRobot(RobotType type)
        {
            switch (type)
            {
                case RobotType.Kawasaki: return new KawasakiRobotClient();
                case RobotType.HyundaiHi5: return new HyundaiRobotRPCClient();
                case RobotType.HyundaiHi6: return new HyundaiHi6RobotClient();
                case RobotType.Fanuc: return new FanucRobotClient();
                case RobotType.Doosan: return new DoosanRobotClient();
                default: throw new NotSupportedException("Unknown robot type: " + type);
            }
        }

        /// <summary>
        /// Applies a jog key such as "X+", "Z--" or "RY++" to a copy of the pose: one sign moves
        /// one step, two signs ten steps. X, Y, Z use the linear step; RX, RY, RZ the angle step.
        /// </summary>
        public static RobotPoseEx AdjustPose(RobotPoseEx pose, string key)
        {
            var axis = key.TrimEnd('+', '-');
            var signs = key.Substring(axis.Length);
            if (signs.Length == 0 || signs.Length > 2 || signs.Trim(signs[0]).Length > 0)
                throw new ArgumentException("Unknown jog key: " + key);
            var steps = (signs.Length == 2 ? 10 : 1) * (signs[0] == '+' ? 1 : -1);

            var p = pose.Clone();
            switch (axis)
            {
                case "X": p.X += steps * Settings.LinearStep; break;
                case "Y": p.Y += steps * Settings.LinearStep; break;
                case "Z": p.Z += steps * Settings.LinearStep; break;
                case "RX": p.Rx += steps * Settings.AngleStep; break;
                case "RY": p.Ry += steps * Settings.AngleStep; break;
                case "RZ": p.Rz += steps * Settings.AngleStep; break;
                default: throw new ArgumentException("Unknown jog key: " + key);
            }
            return p;
        }
    }
}
