/*
 * Serializable description of one cut-scene element: whether it starts active, its resource type
 * (default Prefab), two resource names and a controller name.
 */
namespace CinemaDirector
{
    using System;
    using UnityEngine;

    [Serializable]
    public class CutSceneStructElementData
    {
        public bool activeBegin;
        public CutSceneElementResType meshType = CutSceneElementResType.Prefab;
        public string resName = string.Empty;
        public string resName1 = string.Empty;
        public string controllerName = string.Empty;
    }
}
