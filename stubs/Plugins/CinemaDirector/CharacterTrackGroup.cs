// Stands in for Cinema Director's CharacterTrackGroup: the tracks that act on one animated character.
namespace CinemaDirector
{
    public class CharacterTrackGroup : ActorTrackGroup { }
}
