/// <summary>
/// Battle-time system options: started when the battle state is entered and stopped when it is
/// left. The real-time quality it is given is kept in SettingsData.RealTimeQuality; on becoming
/// active again the application resumes at the quality the player chose.
/// </summary>
public class XBSystemOptManager
{
    private static XBSystemOptManager mInstance;
    private bool mRunning;

    public static XBSystemOptManager GetInstance()
    {
        if (mInstance == null)
        {
            mInstance = new XBSystemOptManager();
        }
        return mInstance;
    }

    public void StartUp()
    {
        mRunning = true;
    }

    public void Terminate()
    {
        mRunning = false;
    }

    public void OnApplicationActive()
    {
        if (mRunning)
        {
            SetRealTimeQuality(SettingsData.GetInstance().ScreenQuality);
        }
    }

    public void SetRealTimeQuality(int quality)
    {
        SettingsData.GetInstance().RealTimeQuality = quality;
    }
}
