// Stands in for the GCloud SDK's IGCloud: keeps the game's id and key; there is no GCloud service behind it.
namespace GCloud
{
    public class IGCloud
    {
        static IGCloud sInstance;

        public static IGCloud Instance { get { return sInstance ?? (sInstance = new IGCloud()); } }

        public InitializeInfo Info { get; private set; }

        public Result Initialize(InitializeInfo info)
        {
            Info = info;
            return new Result(0, "");
        }
    }
}
