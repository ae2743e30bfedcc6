// Stands in for the GCloud SDK's TdirFactory: the directory service cannot be reached from here, so each tree query answers with an error on the next Update.
namespace GCloud
{
    public static class TdirFactory
    {
        public static ITdir CreateInstance() { return new Tdir(); }

        class Tdir : ITdir
        {
            public event QueryTreeHandler QueryTreeEvent;

            bool mInitialized;
            int mPendingArea = -1;

            public bool Initialize(TdirInitInfo info) { mInitialized = info != null; return mInitialized; }

            public bool IsConnected() { return mInitialized; }

            public bool QueryTree(int bigAreaId)
            {
                if (!mInitialized) return false;
                mPendingArea = bigAreaId;
                return true;
            }

            public void Update()
            {
                if (mPendingArea < 0) return;
                int area = mPendingArea;
                mPendingArea = -1;
                if (QueryTreeEvent != null) QueryTreeEvent(new Result(-1, "the server directory of area " + area + " is not reachable"), null);
            }
        }
    }
}
