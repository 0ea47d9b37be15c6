/*
 * Checks for Direct3D 11 hardware support by creating a hardware device at feature level 11_0 and
 * disposing of it straight away.
 */
namespace CheckEnv
{
    using SharpDX.Direct3D;
    using SharpDX.Direct3D11;

    public static class Direct3D11Test
    {
        public static bool Test()
        {
            try
            {
                using (new Device(DriverType.Hardware, DeviceCreationFlags.None, FeatureLevel.Level_11_0))
                    return true;
            }
            catch
            {
                // Any failure to create the device, whatever its cause, is reported as false.
                return false;
            }
        }
    }
}
