// Stand-in for the robot controllers that LotusAPI.Robotics' clients talk to (devices): one
// in-memory simulated controller that every brand's client builds on. Its arm is a gantry
// whose joints [X, Y, Z, Rx, Ry, Rz] are the flange pose.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace LotusAPI.Robotics
{
    /// <summary>Connection settings of a robot client.</summary>
    [TypeConverter(typeof(ExpandableObjectConverter)), JsonObject]
    public class RobotSetting
    {
        public string IP { get; set; } = "127.0.0.1";

        public override string ToString() => IP;
    }

    public abstract class SimulatedRobotClient : IRobotController
    {
        const int MoveSteps = 20;
        readonly object _lock = new object();
        RobotPoseEx _flange = new RobotPoseEx { X = 500, Y = 0, Z = 400, Rx = 180 };
        volatile bool _stop;

        protected readonly Dictionary<int, byte> _bytes = new Dictionary<int, byte>();
        protected readonly Dictionary<int, short> _int16s = new Dictionary<int, short>();
        protected readonly Dictionary<int, int> _int32s = new Dictionary<int, int>();
        protected readonly Dictionary<int, float> _reals = new Dictionary<int, float>();
        protected readonly Dictionary<int, RobotPoseEx> _poseRegisters = new Dictionary<int, RobotPoseEx>();

        protected SimulatedRobotClient(string name) { Name = name; }

        public RobotSetting Setting { get; set; } = new RobotSetting();

        [JsonIgnore] public string Name { get; }

        [JsonIgnore] public bool IsConnected { get; private set; }

        public bool Connect() => IsConnected = !string.IsNullOrEmpty(Setting?.IP);

        public void Disconnect() => IsConnected = false;

        public RobotPoseEx GetCurrentPose()
        {
            if (!IsConnected) throw new InvalidOperationException(Name + " robot is not connected");
            lock (_lock)
            {
                var pose = _flange.Clone();
                pose.JointAngles = new[] { pose.X, pose.Y, pose.Z, pose.Rx, pose.Ry, pose.Rz };
                pose.AuxAxis = new double[3];
                return pose;
            }
        }

        public Task AsyncMoveL(RobotPoseEx pose) => Move(new[] { pose.X, pose.Y, pose.Z, pose.Rx, pose.Ry, pose.Rz });

        /// <summary>Moves in joint space, to the pose's joints when it has them.</summary>
        public Task AsyncMoveJ(RobotPoseEx pose) =>
            pose.JointAngles != null && pose.JointAngles.Length >= 6 ? Move(pose.JointAngles.Take(6).ToArray()) : AsyncMoveL(pose);

        /// <summary>Moves the gantry joints to the target in small steps over a short time.</summary>
        Task Move(double[] target)
        {
            var start = GetCurrentPose().JointAngles;
            _stop = false;
            return Task.Run(() =>
            {
                for (int step = 1; step <= MoveSteps && !_stop; step++)
                {
                    var j = start.Select((s, i) => s + (target[i] - s) * step / MoveSteps).ToArray();
                    lock (_lock) _flange = new RobotPoseEx { X = j[0], Y = j[1], Z = j[2], Rx = j[3], Ry = j[4], Rz = j[5] };
                    Thread.Sleep(10);
                }
            });
        }

        /// <summary>Ends a move in flight where it is.</summary>
        protected void StopMove() => _stop = true;

        static T Read<T>(Dictionary<int, T> values, int id)
        {
            lock (values) return values.TryGetValue(id, out var v) ? v : default(T);
        }

        static void Write<T>(Dictionary<int, T> values, int id, T value)
        {
            lock (values) values[id] = value;
        }

        public byte GetByteValue(int id) => Read(_bytes, id);
        public short GetInt16Value(int id) => Read(_int16s, id);
        public int GetInt32Value(int id) => Read(_int32s, id);
        public float GetRealValue(int id) => Read(_reals, id);
        public void SetByteValue(int id, byte value) => Write(_bytes, id, value);
        public void SetInt16Value(int id, short value) => Write(_int16s, id, value);
        public void SetInt32Value(int id, int value) => Write(_int32s, id, value);
        public void SetRealValue(int id, float value) => Write(_reals, id, value);
        public RobotPoseEx GetPoseValue(int id) => (Read(_poseRegisters, id) ?? new RobotPoseEx()).Clone();
        public void SetPoseValue(int id, RobotPoseEx pose) => Write(_poseRegisters, id, pose.Clone());

        public virtual string GenerateProgram(string name, List<RobotPoseEx> poses, double[] aux, string comment) =>
            throw new NotSupportedException(Name + " robots have no program generator");

        /// <summary>The pose values, then the auxiliary axis values, as "x,y,z,rx,ry,rz[,aux..]".</summary>
        protected static string Values(RobotPoseEx p, double[] aux) => string.Join(",",
            new[] { p.X, p.Y, p.Z, p.Rx, p.Ry, p.Rz }.Concat(aux ?? new double[0]).Select(v => v.ToString("F3", CultureInfo.InvariantCulture)));

        public override string ToString() => Name + " (" + Setting + ")";
    }
}
