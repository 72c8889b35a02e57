using System.Drawing;

namespace RobotController.Properties
{
    /// <summary>
    /// The program's images. The logo art is missing, so lotus_32 is a blank placeholder.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap lotus_32 => new Bitmap(32, 32);
    }
}
