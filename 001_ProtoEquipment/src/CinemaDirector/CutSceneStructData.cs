/*
 * Component holding the serialized list of element descriptions for a cut scene.
 */
namespace CinemaDirector
{
    using System.Collections.Generic;
    using UnityEngine;

    public class CutSceneStructData : MonoBehaviour
    {
        public List<CutSceneStructElementData> bodyElementStruct;
    }
}
