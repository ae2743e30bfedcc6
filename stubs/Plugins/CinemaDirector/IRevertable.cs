// Stands in for Cinema Director's IRevertable: an item that records the state it changes so the cutscene can put it back.
namespace CinemaDirector
{
    public interface IRevertable
    {
        RevertMode EditorRevertMode { get; set; }
        RevertMode RuntimeRevertMode { get; set; }
        Helpers.RevertInfo[] CacheState();
    }
}
