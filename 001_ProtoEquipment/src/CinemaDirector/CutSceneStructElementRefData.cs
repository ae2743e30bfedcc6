/*
 * Component of role flags and actor reference names for one cut-scene element; the string fields
 * default to empty rather than null.
 */
namespace CinemaDirector
{
    using UnityEngine;

    public class CutSceneStructElementRefData : MonoBehaviour
    {
        public bool isCamera;
        public bool isBgm;
        public bool isAudio;
        public bool isDialog;
        public string actorParentRefname = string.Empty;
        public string actorRefName = string.Empty;
        public string actorSetParent = string.Empty;
    }
}
