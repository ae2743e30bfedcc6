// Stands in for Cinema Director's CutsceneItemGenre: the kinds of track a cutscene item may sit on.
namespace CinemaDirector
{
    public enum CutsceneItemGenre { GenericItem, ActorItem, AudioClipItem, CameraShot, CurveClipItem, GlobalItem, MecanimItem, TransitionItem }
}
