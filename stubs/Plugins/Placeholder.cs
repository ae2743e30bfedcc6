// Stand-in for Unity-store plugins: filled in per plugin.
namespace Plugins { internal static class Placeholder { } }
