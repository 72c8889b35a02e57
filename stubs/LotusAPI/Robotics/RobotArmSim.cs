// Stand-in for LotusAPI.Robotics' arm simulator (renderer: plain stand-in). Loading a model
// file gives a gantry model whose joints [X, Y, Z, Rx, Ry, Rz] are the flange pose.
using System.IO;
using LotusAPI.Controls;
using LotusAPI.Math;

namespace LotusAPI.Robotics
{
    public class GantryRobotModel
    {
        public Matrix44d ToolMatrix { get; set; } = Matrix44d.Identity();

        static Matrix44d Flange(double[] j) =>
            new RobotPoseEx { X = j[0], Y = j[1], Z = j[2], Rx = j[3], Ry = j[4], Rz = j[5] }.Matrix;

        /// <summary>The TCP of the joints: the flange pose times the tool.</summary>
        public Matrix44d Forward(double[] joints) => Flange(joints) * ToolMatrix;

        /// <summary>The joints that put the TCP at the pose; a gantry has one solution.</summary>
        public double[] Inverse(Matrix44d pose, double[] seedJoints)
        {
            var flange = new RobotPoseEx { Matrix = pose * ToolMatrix.Inv() };
            return new[] { flange.X, flange.Y, flange.Z, flange.Rx, flange.Ry, flange.Rz };
        }
    }

    public class RobotArmSim
    {
        string _name;

        public GantryRobotModel RobotModel { get; private set; }

        /// <summary>Reads the model file (a missing one throws); every model is a gantry here.</summary>
        public void Load(string modelFile)
        {
            File.ReadAllBytes(modelFile);
            RobotModel = new GantryRobotModel();
        }

        public void AddToScene(string name, SceneViewer sv)
        {
            _name = name;
            sv.Scene.Add(name);
        }

        /// <summary>Draws the arm's base and its TCP frame at the given joints.</summary>
        public void UpdateScene(SceneViewer sv, double[] jointAngles)
        {
            var node = sv.Scene.Add(_name);
            node.AddCoordinates("BASE", 300f, Matrix44d.Identity());
            node.AddCoordinates("TCP", 150f, RobotModel.Forward(jointAngles));
        }
    }
}
