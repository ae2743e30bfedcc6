/*
 * Sets a named bool property on each actor's component by reflection, using the runtime type of
 * the Behaviour field. Trigger writes propertyValue, and Reverse writes its negation rather than a
 * stored value. CacheState records each actor's current value as RevertInfo so the prior state can
 * be restored. Behaviour and propertyName must name a readable and writable bool property.
 */
namespace CinemaDirector
{
    using UnityEngine;
    using CinemaDirector.Helpers;
    using System.Collections.Generic;
    using System.Reflection;
    using JalraVex.Common;

    [CutsceneItem("Game Object", "SetBoolBehaviour", CutsceneItemGenre.ActorItem)]
    public class SetBoolBehaviour : CinemaActorEvent, IRevertable
    {
        /// <summary>
        /// Only its type is used; the component actually changed is the actor's own component of
        /// this same type.
        /// </summary>
        public Component Behaviour;
        public string propertyName;
        public bool propertyValue;
        
        [SerializeField]
        RevertMode editorRevertMode;
        [SerializeField]
        RevertMode runtimeRevertMode;
        
        public RevertInfo[] CacheState()
        {
            // Actors with no matching component are skipped, so the result can be shorter than the
            // actor list, or empty.
            List<Transform> actors = new List<Transform>(GetActors());
            List<RevertInfo> rInfo = new List<RevertInfo>();
            foreach (Transform actor in actors)
            {
                if (actor != null)
                {
                    Component actorBehaviour = actor.GetComponent(Behaviour.GetType());
                    if(actorBehaviour != null)
                    {
                        PropertyInfo property = ReflectionHelper.GetProperty(Behaviour.GetType(), propertyName);
                        bool previousBool = (bool)property.GetValue(actorBehaviour, null);
                        rInfo.Add(new RevertInfo(this, actorBehaviour, propertyName, previousBool));
                    }
                }
            }
            return rInfo.ToArray();
        }
        
        public override void Trigger(GameObject actor)
        {
            Component actorBehaviour = actor.GetComponent(Behaviour.GetType());
            if(actorBehaviour != null)
            {
                PropertyInfo property = ReflectionHelper.GetProperty(Behaviour.GetType(), propertyName);
                property.SetValue(actorBehaviour, propertyValue, null);
            }

        }
        
        public override void Reverse(GameObject actor)
        {
            Component actorBehaviour = actor.GetComponent(Behaviour.GetType());
            if(actorBehaviour != null)
            {
                PropertyInfo property = ReflectionHelper.GetProperty(Behaviour.GetType(), propertyName);
                // This assumes the property held the opposite value before Trigger; if it was
                // already true and propertyValue is true, Reverse leaves it false.
                property.SetValue(actorBehaviour, !propertyValue, null);
            }

        }
        
        public RevertMode EditorRevertMode
        {
            get
            {
                return editorRevertMode;
            }
            set
            {
                editorRevertMode = value;
            }
        }
        
        public RevertMode RuntimeRevertMode
        {
            get
            {
                return runtimeRevertMode;
            }
            set
            {
                runtimeRevertMode = value;
            }
        }
    }
}
