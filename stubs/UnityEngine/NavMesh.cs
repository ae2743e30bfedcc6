// Stand-in for the Unity engine (UnityEngine.AI): no navigation mesh is baked, so the whole world is one open walkable plane - a sample is the point itself, a path is the straight line.
namespace UnityEngine.AI
{
    public enum NavMeshPathStatus { PathComplete = 0, PathPartial = 1, PathInvalid = 2 }

    public struct NavMeshHit
    {
        public Vector3 position { get; set; }
        public Vector3 normal { get; set; }
        public float distance { get; set; }
        public int mask { get; set; }
        public bool hit { get; set; }
    }

    public sealed class NavMeshPath
    {
        internal Vector3[] m_corners = new Vector3[0];
        public Vector3[] corners { get { return (Vector3[])m_corners.Clone(); } }
        public NavMeshPathStatus status { get; internal set; } = NavMeshPathStatus.PathInvalid;
        public int GetCornersNonAlloc(Vector3[] results)
        {
            int n = System.Math.Min(results.Length, m_corners.Length);
            System.Array.Copy(m_corners, results, n);
            return n;
        }
        public void ClearCorners() { m_corners = new Vector3[0]; status = NavMeshPathStatus.PathInvalid; }
    }

    public static class NavMesh
    {
        public const int AllAreas = -1;

        public static bool SamplePosition(Vector3 sourcePosition, out NavMeshHit hit, float maxDistance, int areaMask)
        {
            // maxDistance and areaMask are ignored, so every sample succeeds. Unity returns false
            // when no navigation mesh of the masked areas lies within maxDistance.
            hit = new NavMeshHit { position = sourcePosition, normal = Vector3.up, distance = 0f, mask = 1, hit = true };
            return true;
        }
        public static bool CalculatePath(Vector3 sourcePosition, Vector3 targetPosition, int areaMask, NavMeshPath path)
        {
            path.m_corners = new[] { sourcePosition, targetPosition };
            path.status = NavMeshPathStatus.PathComplete;
            return true;
        }
        public static bool Raycast(Vector3 sourcePosition, Vector3 targetPosition, out NavMeshHit hit, int areaMask)
        {
            hit = new NavMeshHit { position = targetPosition, normal = Vector3.up, distance = Vector3.Distance(sourcePosition, targetPosition) };
            return false;
        }
        /// <summary>
        /// Only "Walkable" is known here. Unity's built-in "Not Walkable" and "Jump" areas (1 and
        /// 2) give -1 in this stub.
        /// </summary>
        public static int GetAreaFromName(string areaName) { return areaName == "Walkable" ? 0 : -1; }
    }

    public class NavMeshAgent : Behaviour
    {
        Vector3 m_destination;
        public float speed { get; set; } = 3.5f;
        public float angularSpeed { get; set; } = 120f;
        public float acceleration { get; set; } = 8f;
        public float stoppingDistance { get; set; }
        public float radius { get; set; } = 0.5f;
        public float height { get; set; } = 2f;
        public bool updatePosition { get; set; } = true;
        public bool updateRotation { get; set; } = true;
        public bool isStopped { get; set; }
        public int areaMask { get; set; } = NavMesh.AllAreas;
        public bool isOnNavMesh { get { return true; } }
        public bool hasPath { get; private set; }
        public Vector3 destination { get { return m_destination; } set { SetDestination(value); } }
        public float remainingDistance { get { return Vector3.Distance(transform.position, m_destination); } }
        public Vector3 velocity { get; set; }
        public bool SetDestination(Vector3 target) { m_destination = target; hasPath = true; return true; }
        public void ResetPath() { hasPath = false; }
        public bool Warp(Vector3 newPosition) { transform.position = newPosition; return true; }
        public void Stop() { isStopped = true; }
        public void Resume() { isStopped = false; }
    }
}
