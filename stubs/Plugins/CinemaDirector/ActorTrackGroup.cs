// Stands in for Cinema Director's ActorTrackGroup: the group of tracks that act on one actor.
using System.Collections.Generic;
using UnityEngine;

namespace CinemaDirector
{
    public class ActorTrackGroup : TrackGroup
    {
        [SerializeField] Transform actor;

        public Transform Actor { get { return actor; } set { actor = value; } }

        public virtual IEnumerable<Transform> Actors { get { return actor != null ? new[] { actor } : new Transform[0]; } }
    }
}
