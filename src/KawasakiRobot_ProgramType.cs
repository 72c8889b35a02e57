/*
 * Names three program kinds for the Kawasaki robot, numbered 0 to 2 in declaration order.
 */
namespace RobotController
{
    public enum KawasakiRobot_ProgramType
    {
        UF_RESET,
        UF_GAUGE,
        BASE_GAUGE
    }
}
