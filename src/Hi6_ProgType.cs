namespace RobotController
{
    /// <summary>
    /// Programs generated for Hyundai Hi6 robots; the values match HyundaiRobot_ProgramType.
    /// </summary>
    public enum Hi6_ProgType
    {
        UF_RESET,
        UF
    }
}
