// Stands in for the DragonBones skeletal-animation plugin: a plain stand-in; no armature is built, so the factory caches nothing.
namespace DragonBones
{
    /// <summary>The shared factory that parses and caches DragonBones data for building armatures.</summary>
    public class UnityFactory
    {
        public static readonly UnityFactory factory = new UnityFactory();

        /// <summary>Drops the cached data and textures; nothing is ever cached here.</summary>
        public void Clear() { }
    }
}
