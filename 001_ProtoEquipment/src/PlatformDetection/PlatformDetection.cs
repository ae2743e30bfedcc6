/*
 * Reports whether the device is an emulator by comparing the OEM info string from
 * PInvoke.GetOemInfo with a fixed constant; any exception is logged and treated as not an
 * emulator.
 */
using UnityEngine;

namespace PlatformDetection {
    class PlatformDetection
    {
        private const string MicrosoftEmulatorOemValue = "Microsoft DeviceEmulator";
        public static bool IsEmulator()
        {
            try
            {
               var version= PInvoke.GetOemInfo();

               return version == MicrosoftEmulatorOemValue;
            }
            catch (System.Exception ex)
            {
               Debug.LogError(ex);
                return false; 
            }
        }
    }
}
