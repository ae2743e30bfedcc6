// Stands in for Cinema Director's TimelineItem: an item placed at a firetime on a track of a cutscene.
using UnityEngine;

namespace CinemaDirector
{
    public abstract class TimelineItem : MonoBehaviour
    {
        [SerializeField] protected float firetime;

        public float Firetime { get { return firetime; } set { firetime = value; } }

        public Cutscene Cutscene { get { return GetComponentInParent<Cutscene>(); } }

        public virtual void Initialize() { }
        public virtual void Stop() { }
    }
}
