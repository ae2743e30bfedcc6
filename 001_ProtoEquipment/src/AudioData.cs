/// <summary>
/// UI sound ids played through UIFuncAudioManager.Play.
/// </summary>
public static class AudioData
{
    public const int SOUND_GOLD_CHANGE = 203;
}
