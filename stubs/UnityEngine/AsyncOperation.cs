// Stand-in for the Unity engine (UnityEngine.AsyncOperation and its requests): finished by the stand-in's player loop.
using System;

namespace UnityEngine
{
    public class AsyncOperation : YieldInstruction
    {
        internal Func<bool> m_pending;
        internal bool m_done;
        internal float m_progress;
        Action<AsyncOperation> m_completed;

        public bool isDone { get { return m_done; } }
        public float progress { get { return m_done ? 1f : m_progress; } }
        public int priority { get; set; }
        public bool allowSceneActivation { get; set; } = true;

        public event Action<AsyncOperation> completed
        {
            add { if (m_done) value(this); else m_completed += value; }
            remove { m_completed -= value; }
        }

        // The work that finishes this operation: tried once a frame until it answers true.
        internal Func<bool> Pending
        {
            set
            {
                m_pending = value;
                Action poll = null;
                poll = () =>
                {
                    if (m_done || !m_pending()) return;
                    PlayerLoopRunner.RemoveEachFrame(poll);
                    Finish();
                };
                PlayerLoopRunner.EachFrame(poll);
            }
        }

        internal void Finish()
        {
            m_done = true;
            m_completed?.Invoke(this);
            m_completed = null;
        }

        // An operation whose work is done now; done for callers from the next frame on, as Unity reports it.
        internal static AsyncOperation Completed(AsyncOperation op)
        {
            op = op ?? new AsyncOperation();
            op.Pending = () => true;
            return op;
        }
    }

    public class ResourceRequest : AsyncOperation
    {
        internal Object m_asset;
        public Object asset { get { return m_asset; } }
    }

    public class AssetBundleCreateRequest : AsyncOperation
    {
        internal AssetBundle m_bundle;
        public AssetBundle assetBundle { get { return m_bundle; } }
    }

    public class AssetBundleRequest : AsyncOperation
    {
        internal Object m_asset;
        internal Object[] m_all;
        public Object asset { get { return m_asset; } }
        public Object[] allAssets { get { return m_all ?? (m_asset == null ? new Object[0] : new[] { m_asset }); } }
    }
}
