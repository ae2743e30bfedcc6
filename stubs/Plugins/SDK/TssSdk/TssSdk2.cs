// Stands in for the second interface of the TSS anti-cheat SDK (emulator detection): a plain stand-in with no detection engine; the game runs on no emulator here.
public static class TssSdk2
{
    /// <summary>The emulator the game runs in, or null when none is detected; none ever is here.</summary>
    public static string Tp2GetEmulatorName(bool refresh) { return null; }
}
