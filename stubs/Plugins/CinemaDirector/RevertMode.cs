// Stands in for Cinema Director's RevertMode: whether a cutscene puts back what its items changed.
namespace CinemaDirector
{
    public enum RevertMode { Revert, Finalize }
}
