// Stand-in for LotusAPI.Robotics' robot controller interface (outside library).
using System.Collections.Generic;
using System.Threading.Tasks;

namespace LotusAPI.Robotics
{
    public interface IRobotController
    {
        string Name { get; }
        bool IsConnected { get; }
        bool Connect();
        void Disconnect();
        RobotPoseEx GetCurrentPose();
        Task AsyncMoveL(RobotPoseEx pose);
        Task AsyncMoveJ(RobotPoseEx pose);
        byte GetByteValue(int id);
        short GetInt16Value(int id);
        int GetInt32Value(int id);
        float GetRealValue(int id);
        void SetByteValue(int id, byte value);
        void SetInt16Value(int id, short value);
        void SetInt32Value(int id, int value);
        void SetRealValue(int id, float value);
        RobotPoseEx GetPoseValue(int id);
        void SetPoseValue(int id, RobotPoseEx pose);
        string GenerateProgram(string name, List<RobotPoseEx> poses, double[] aux, string comment);
    }
}
