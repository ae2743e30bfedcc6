using UnityEngine;

namespace CinemaDirector
{
	//Note that this does not handle continuousupdate IE - handleon enter/exit.

	[CutsceneItem("Transform", "Set Parent", CutsceneItemGenre.ActorItem)]
	public class SetParent : CinemaActorEvent
	{
		
		public GameObject parent;
		//Will initalize the parent, forgetting old position and rotation
		public bool parentPosInit;
		
		public override void Trigger(GameObject actor)
		{
			if(actor != null)
			{
				if(parent != null)
				{
					// Setting parent keeps the world position, so the local values change to match
					// the new parent.
					actor.transform.parent = parent.transform;
					if(parentPosInit)
					{
						// Zeroing both puts the actor on the parent's pivot with the parent's
						// rotation.
						actor.transform.localPosition = Vector3.zero;
						actor.transform.localRotation = Quaternion.Euler(Vector3.zero);
					}
				}
			}
			
		}
		
		public override void Reverse(GameObject actor)
		{
			//This is more of a 'pass' once event. No need to store anything for that.
		}
		
	}
}
