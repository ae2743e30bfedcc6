using System.Collections.Generic;

/// <summary>
/// Drives every registered update listener from SteinGameCore.FrameUpdate. Listeners run each frame;
/// low-frequency listeners (ILFUpdateListener) run every LF_FRAMES frames with the time gathered
/// since their last run. Adding or removing during an update takes effect from the next frame.
/// </summary>
public class SDevidedUpdater
{
    private const int LF_FRAMES = 3;

    private static SDevidedUpdater _instance;

    private readonly List<IUpdateListener> mListeners = new List<IUpdateListener>();
    private readonly List<ILFUpdateListener> mLFListeners = new List<ILFUpdateListener>();
    private int mFrame;
    private float mLFDeltaTime;

    private SDevidedUpdater()
    {
    }

    public static SDevidedUpdater GetInstance()
    {
        if (_instance == null)
            _instance = new SDevidedUpdater();
        return _instance;
    }

    /// <summary>
    /// Adding a listener twice keeps one entry.
    /// </summary>
    public static void AddUpdateListener(IUpdateListener listener)
    {
        if (listener == null)
            return;
        SDevidedUpdater updater = GetInstance();
        ILFUpdateListener lf = listener as ILFUpdateListener;
        if (lf != null)
        {
            if (!updater.mLFListeners.Contains(lf))
                updater.mLFListeners.Add(lf);
        }
        else if (!updater.mListeners.Contains(listener))
        {
            updater.mListeners.Add(listener);
        }
    }

    public static void RemoveUpdateListener(IUpdateListener listener)
    {
        if (listener == null)
            return;
        SDevidedUpdater updater = GetInstance();
        updater.mListeners.Remove(listener);
        ILFUpdateListener lf = listener as ILFUpdateListener;
        if (lf != null)
            updater.mLFListeners.Remove(lf);
    }

    public void DivideUpdate(float deltaTime)
    {
        foreach (IUpdateListener listener in mListeners.ToArray())
        {
            listener.FrameUpdate(deltaTime);
        }

        mLFDeltaTime += deltaTime;
        mFrame++;
        if (mFrame < LF_FRAMES)
            return;
        float lfDeltaTime = mLFDeltaTime;
        mFrame = 0;
        mLFDeltaTime = 0f;
        foreach (ILFUpdateListener listener in mLFListeners.ToArray())
        {
            listener.FrameUpdate(lfDeltaTime);
        }
    }
}
