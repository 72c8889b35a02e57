// Stand-in for LotusAPI.Robotics' robot pose (outside library): X, Y, Z in mm and Rx, Ry, Rz in
// degrees about fixed axes (R = Rz * Ry * Rx), with joint and auxiliary axis values.
using System.Globalization;
using System.Linq;
using LotusAPI.Math;
using Newtonsoft.Json;

namespace LotusAPI.Robotics
{
    public enum RobotCoordinate { World, Base, Tool, User, Joint }

    public class RobotPoseEx
    {
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }
        public double Rx { get; set; }
        public double Ry { get; set; }
        public double Rz { get; set; }
        public RobotCoordinate Coordinate { get; set; } = RobotCoordinate.World;
        public double[] JointAngles { get; set; }
        public double[] AuxAxis { get; set; } = new double[3];

        [JsonIgnore] public double AuxAxis7 => AuxAxis[0];
        [JsonIgnore] public double AuxAxis8 => AuxAxis[1];
        [JsonIgnore] public double AuxAxis9 => AuxAxis[2];

        [JsonIgnore] public Vector3d T => new Vector3d(X, Y, Z);

        [JsonIgnore] public Vector3d RxRyRzDeg => new Vector3d(Rx, Ry, Rz);

        [JsonIgnore] public Matrix33d R => Math.Utils.RotZ_Deg(Rz) * Math.Utils.RotY_Deg(Ry) * Math.Utils.RotX_Deg(Rx);

        [JsonIgnore]
        public Matrix44d Matrix
        {
            get => Math.Utils.Trans4(T) * R.Homogeneous();
            set
            {
                X = value[0, 3];
                Y = value[1, 3];
                Z = value[2, 3];
                const double deg = 180 / System.Math.PI;
                var cy = System.Math.Sqrt(value[0, 0] * value[0, 0] + value[1, 0] * value[1, 0]);
                Ry = System.Math.Atan2(-value[2, 0], cy) * deg;
                if (cy > 1e-9)
                {
                    Rx = System.Math.Atan2(value[2, 1], value[2, 2]) * deg;
                    Rz = System.Math.Atan2(value[1, 0], value[0, 0]) * deg;
                }
                else
                {
                    Rx = 0;
                    Rz = System.Math.Atan2(-value[0, 1], value[1, 1]) * deg;
                }
            }
        }

        public RobotPoseEx Clone()
        {
            var p = (RobotPoseEx)MemberwiseClone();
            p.JointAngles = JointAngles?.ToArray();
            p.AuxAxis = AuxAxis?.ToArray();
            return p;
        }

        public override string ToString() => string.Format(CultureInfo.InvariantCulture,
            "[{0}] X={1:F3} Y={2:F3} Z={3:F3} Rx={4:F3} Ry={5:F3} Rz={6:F3}", Coordinate, X, Y, Z, Rx, Ry, Rz);
    }
}
