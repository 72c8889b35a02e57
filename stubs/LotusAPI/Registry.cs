// Stand-in for LotusAPI's settings store (outside library): named values kept through
// Microsoft.Win32.Registry under HKCU\Software\RobotController.
namespace LotusAPI
{
    public static class Registry
    {
        public const string KeyPath = @"Software\RobotController";

        public static byte[] GetByteArrayValue(string name, byte[] defaultValue)
        {
            using (var key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(KeyPath))
                return key?.GetValue(name) as byte[] ?? defaultValue;
        }

        public static void SetValue(string name, byte[] value) => Set(name, value);

        public static void SetValue(string name, string value) => Set(name, value);

        static void Set(string name, object value)
        {
            using (var key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(KeyPath))
                key.SetValue(name, value);
        }
    }
}
