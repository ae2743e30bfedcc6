// Stands in for the GCloud SDK's InitializeInfo: the game's id and key.
namespace GCloud
{
    public class InitializeInfo
    {
        public long GameId;
        public string GameKey;

        public InitializeInfo(long gameId, string gameKey) { GameId = gameId; GameKey = gameKey; }
    }
}
