// Stands in for Cinema Director's TrackGroup: a group of tracks in a cutscene, ordered in its timeline.
using UnityEngine;

namespace CinemaDirector
{
    public abstract class TrackGroup : MonoBehaviour
    {
        [SerializeField] int ordinal = -1;

        public int Ordinal { get { return ordinal; } set { ordinal = value; } }

        public Cutscene Cutscene { get { return GetComponentInParent<Cutscene>(); } }
    }
}
