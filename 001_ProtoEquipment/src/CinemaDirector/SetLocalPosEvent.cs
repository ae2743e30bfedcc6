using UnityEngine;

namespace CinemaDirector
{
    [CutsceneItem("Transform", "Set Local Pos", CutsceneItemGenre.ActorItem)]
    public class SetLocalPosEvent : CinemaActorEvent
    {
        //Nothing to cache with this class - 
        // too specific for any caching methods.	
        public Vector3 LocalPosition;
        
        public override void Trigger(GameObject actor)
        {
            if(actor != null)
            {
                // The position is relative to the parent; for an actor with no parent it is the
                // world position.
                actor.transform.localPosition = LocalPosition;
            }
        }
        
        public override void Reverse(GameObject actor)
        {
            //Nothing to reverse.		
        }
    }
}
