// Stand-in for LotusAPI's library start-up and its USB licence dongle (outside library and
// device). No dongle is ever found here, so both licence calls always throw.
using System;

namespace LotusAPI
{
    [Flags]
    public enum InitOptions
    {
        NONE = 0,
        MATH_VISION2D = 1
    }

    public static class Library
    {
        public static void Initialize(InitOptions options) => Logger.Info("LotusAPI initialized (" + options + ")");

        public static void Terminate() => Logger.Info("LotusAPI terminated");

        /// <summary>Looks for licence dongles; none is attached to this machine.</summary>
        public static void QuerySecureUSBDongles()
        {
            throw new InvalidOperationException("No secure USB dongle found");
        }

        public static void AssertVision2D()
        {
            throw new UnauthorizedAccessException("Vision2D is not licensed");
        }
    }
}
