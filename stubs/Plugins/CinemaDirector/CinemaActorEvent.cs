// Stands in for Cinema Director's CinemaActorEvent: an event that acts on the actors of its track group when the timeline reaches it.
using System.Collections.Generic;
using UnityEngine;

namespace CinemaDirector
{
    public abstract class CinemaActorEvent : TimelineItem
    {
        public abstract void Trigger(GameObject actor);

        public virtual void Reverse(GameObject actor) { }

        /// <summary>The actors this event acts on: those named by the ActorTrackGroup above it, else its parent object's transform.</summary>
        public IEnumerable<Transform> GetActors()
        {
            var group = GetComponentInParent<ActorTrackGroup>();
            if (group != null) return group.Actors;
            return transform.parent != null ? new[] { transform.parent } : new Transform[0];
        }
    }
}
