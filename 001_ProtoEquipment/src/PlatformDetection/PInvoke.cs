using System.Runtime.InteropServices;
using System.Text;

namespace PlatformDetection {
    /// <summary>
    /// Native calls that PlatformDetection makes on Windows CE devices (coredll). Where that
    /// library is missing the call throws, and PlatformDetection counts the device as real.
    /// </summary>
    static class PInvoke
    {
        private const uint SPI_GETOEMINFO = 258;

        [DllImport("coredll.dll", CharSet = CharSet.Unicode)]
        private static extern bool SystemParametersInfo(uint uiAction, uint uiParam, StringBuilder pvParam, uint fWinIni);

        public static string GetOemInfo()
        {
            StringBuilder oemInfo = new StringBuilder(128);
            if (SystemParametersInfo(SPI_GETOEMINFO, (uint)oemInfo.Capacity, oemInfo, 0))
            {
                return oemInfo.ToString();
            }
            return string.Empty;
        }
    }
}
