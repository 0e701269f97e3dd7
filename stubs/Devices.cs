// Stand-in for the scanner and camera that the library's device readers acquire from: no device
// is driven; the picture is taken from the image file named in the device's settings
// (Options > Loader/Saver Defaults..., pads data/svd_scanner.cpinfo and data/svd_camera.cpinfo).
namespace SView5
{
    public static unsafe partial class Module1
    {
        /// <summary>Acquires an image from the device reader named device into the current slot:
        /// 0, 13 when no device (no image file) is set, or the loader's error code.</summary>
        public static uint SV_ReadDevice(string device)
        {
            string file = SV_GetCPString("svd_" + device.ToLowerInvariant(), "Image File", "");
            if (file.Length == 0) return 13;
            sbyte* name = _stringtochar(file);
            uint r = SV_Load(name, 1);
            _freechar(name);
            return r;
        }
    }
}
