/*
 * Names three program kinds for the Hyundai robot, numbered 0 to 2 in declaration order.
 */
namespace RobotController
{
    public enum HyundaiRobot_ProgramType
    {
        UF_RESET,
        UF,
        CURRENT_POSE_VAR
    }
}
