using System.Collections.Generic;

/// <summary>
/// Hands the game's frame update (SteinGameCore.FrameUpdate) on to the listeners added here, divided
/// by frequency: high-frequency and plain listeners every frame, low-frequency ones every
/// LF_FRAMES frames with the summed delta. Listeners may add or remove listeners while updating.
/// </summary>
public class SDevidedUpdater
{
    private const int LF_FRAMES = 5;

    private static SDevidedUpdater mInstance;

    private readonly List<IUpdateListener> mHFListeners = new List<IUpdateListener>();
    private readonly List<IUpdateListener> mListeners = new List<IUpdateListener>();
    private readonly List<IUpdateListener> mLFListeners = new List<IUpdateListener>();
    private readonly List<IUpdateListener> mRunning = new List<IUpdateListener>();
    private int mFrame;
    private float mLFDelta;

    public static SDevidedUpdater GetInstance()
    {
        if (mInstance == null)
        {
            mInstance = new SDevidedUpdater();
        }
        return mInstance;
    }

    public static void AddUpdateListener(IUpdateListener listener)
    {
        List<IUpdateListener> list = GetInstance().ListOf(listener);
        if (listener != null && !list.Contains(listener))
        {
            list.Add(listener);
        }
    }

    public static void RemoveUpdateListener(IUpdateListener listener)
    {
        GetInstance().ListOf(listener).Remove(listener);
    }

    public void DivideUpdate(float deltaTime)
    {
        Run(mHFListeners, deltaTime);
        Run(mListeners, deltaTime);
        mLFDelta += deltaTime;
        if (++mFrame % LF_FRAMES == 0)
        {
            float delta = mLFDelta;
            mLFDelta = 0f;
            Run(mLFListeners, delta);
        }
    }

    private List<IUpdateListener> ListOf(IUpdateListener listener)
    {
        if (listener is IHFUpdateListener)
        {
            return mHFListeners;
        }
        return listener is ILFUpdateListener ? mLFListeners : mListeners;
    }

    private void Run(List<IUpdateListener> list, float deltaTime)
    {
        mRunning.Clear();
        mRunning.AddRange(list);
        for (int i = 0; i < mRunning.Count; i++)
        {
            // One removed by an earlier listener in this frame is skipped.
            if (list.Contains(mRunning[i]))
            {
                mRunning[i].FrameUpdate(deltaTime);
            }
        }
    }
}
