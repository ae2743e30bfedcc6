/*
 * Static helpers that place points on the ground and test positions for a moving object. Most of
 * them cast a ray straight down against the RuntimeTerrain layer. When that ray misses, they fall
 * back to NavMesh.SamplePosition, first within a short radius and then within 1000, and cast again
 * from 5 above the sampled point. The only shared state is a gravity-ignore counter and the two
 * layer masks, and nothing needs to be called before the helpers.
 */
namespace LormeZa.Move
{
    using System;
    using UnityEngine;
    using LormeZa;

    public class MoveUtils
    {
        /// <summary>
        /// Counts outstanding requests to ignore gravity, so nested callers can each turn it on and
        /// off; for example true, true, false leaves 1 and IgnoreGravity stays true.
        /// </summary>
        private static int ignoreGravity = 0;

        /// <summary>
        /// Both masks are built from layer names once, when the class is first used. The tests
        /// below cast against groundMask, but RaycastPosition and GetGroundPos with a mask argument
        /// use the caller's mask, because their parameter hides this field.
        /// </summary>
        private static LayerMask groundMask = (LayerMask)LayerMask.GetMask(new string[] { "RuntimeTerrain" });
        /// <summary>
        /// Read only by IsPosWalkable.
        /// </summary>
        private static LayerMask obstacleMask = (LayerMask)LayerMask.GetMask(new string[] { "DynamicObstacle" });

        private static float centerOffset = 1f;

        public static void SetIgnoreGravity(bool ignore)
        {
            if (ignore)
            {
                ignoreGravity++;
            }
            else
            {
                ignoreGravity--;
            }

            // The clamp stops a surplus false call from pushing the count below zero, where a
            // later true call would leave IgnoreGravity false.
            if (ignoreGravity < 0)
            {
                ignoreGravity = 0;
            }
        }

        public static bool IgnoreGravity
        {
            get
            {
                return ignoreGravity > 0;
            }
        }

        /// <summary>
        /// The ray starts max(centerOffset, lastY - position.y + centerOffset) above position. For
        /// example, lastY 12, position.y 10 and offset 1 start it at y = 13, so ground up to there
        /// is found. The position is unchanged when nothing is hit.
        /// </summary>
        public static Vector3 RaycastPosition(Vector3 position, float lastY, int groundMask, float centerOffset)
        {
            float rayTraceHigher = position.y + Mathf.Max(centerOffset, (lastY - position.y + centerOffset));
            RaycastHit hit;
            // The ray has no length limit, so it finds the first ground below the start point
            // however far down it lies.
            if (Physics.Raycast(new Vector3(position.x, rayTraceHigher, position.z), Vector3.down, out hit, Mathf.Infinity, groundMask))
            {
                position = hit.point;
            }

            return position;
        }

        public static Vector3 GetGroundPos(Vector3 pos, int groundMask, float centerOffset = 1f)
        {
            RaycastHit hit;
            // The ray starts 5 above pos, so ground more than 5 above the point is not found. A y
            // of exactly 0 starts it at 3000 instead; for example pos (4, 0, 7) casts from (4,
            // 3000, 7).
            float rayTraceHigher = pos.y + 5;
            if (pos.y == 0f)
            {
                rayTraceHigher = 3000f;
            }

            if (Physics.Raycast(new Vector3(pos.x, rayTraceHigher, pos.z), Vector3.down, out hit, Mathf.Infinity, groundMask))
            {
                return hit.point;
            }
            else
            {
                bool bNavMesh = true;
                UnityEngine.AI.NavMeshHit navMeshHit;
                // Fall back to the nearest nav mesh point, trying radius 10 and then 1000, with
                // every area allowed (-1).
                if (!UnityEngine.AI.NavMesh.SamplePosition(pos, out navMeshHit, 10f, -1))
                {
                    if (!UnityEngine.AI.NavMesh.SamplePosition(pos, out navMeshHit, 1000f, -1))
                    {
                        bNavMesh = false;
                    }
                }

                if (bNavMesh)
                {
                    // Passing the sample's own y as lastY makes the ray start centerOffset above
                    // the sample.
                    return RaycastPosition(navMeshHit.position, navMeshHit.position.y, groundMask, centerOffset);
                }
            }

            // Reached only when the ray and both nav mesh samples all found nothing; the input
            // point comes back unchanged.
            return pos;
        }

        public static Quaternion RotateTowards(Quaternion curRotation, Vector3 targetDir, float TurnningSpeed)
        {
            // A zero direction returns early because LookRotation needs a non-zero vector.
            if (targetDir == Vector3.zero)
                return curRotation;
            var rotation = Quaternion.LookRotation(targetDir);

            // The fraction turned per frame is TurnningSpeed * deltaTime, so speed 10 at 0.02
            // seconds covers 0.2 of the remaining angle. Values of 1 or more snap straight to the
            // target.
            curRotation = Quaternion.Slerp(curRotation, rotation, TurnningSpeed * Time.deltaTime);
            Vector3 roation = curRotation.eulerAngles;

            // Only yaw is kept, so the object turns about the vertical axis and never pitches or
            // rolls toward a target above or below it.
            roation.z = 0;
            roation.x = 0;
            curRotation = Quaternion.Euler(roation);

            return curRotation;
        }

        public static Boolean IsPosWalkable(Vector3 pos)
        {
            float rayTraceHigher = pos.y + 5;
            if (pos.y == 0f)
            {
                rayTraceHigher = 3000f;
            }

            // First require ground under the point, using the same 5-above or 3000 start as
            // elsewhere; there is no nav mesh fallback here.
            var ret = Physics.Raycast(new Vector3(pos.x, rayTraceHigher, pos.z), Vector3.down, Mathf.Infinity, (int)groundMask);
            if (!ret)
            {
                return false;
            }

            // Then the vertical line through the point, from 3000 down, must cross no
            // DynamicObstacle collider.
            return !Physics.Raycast(new Vector3(pos.x, 3000, pos.z), Vector3.down, Mathf.Infinity, obstacleMask);
        }


        public static Boolean IsPosFlyAble(Vector3 pos)
        {
            RaycastHit hit;
            float rayTraceHigher = pos.y + 5;
            if (pos.y == 0f)
            {
                rayTraceHigher = 3000f;
            }

            var ret = Physics.Raycast(new Vector3(pos.x, rayTraceHigher, pos.z), Vector3.down, out hit, Mathf.Infinity, (int)groundMask);

            if (ret)
            {
                // The ray can hit ground up to 5 above pos, because it starts there; such points
                // count as not flyable, as do points with no ground below. Ground exactly at pos.y
                // counts as flyable.
                if (hit.point.y <= pos.y)
                {
                    return true;
                }
            }

            return false;


        }

        /// <summary>
        /// Uses the same start rule as the other ground tests and has no nav mesh fallback; on a
        /// miss the position comes back unchanged.
        /// </summary>
        public static Vector3 RaycastPosition(Vector3 position, float lasty)
        {
            RaycastHit hit;
            float rayTraceHigher = position.y + 5;
            if (position.y == 0f)
            {
                rayTraceHigher = 3000f;
            }

            var ret = Physics.Raycast(new Vector3(position.x, rayTraceHigher, position.z), Vector3.down, out hit, Mathf.Infinity, (int)groundMask);
            if (ret)
            {
                return hit.point;
            }
            else
            {
                return position;
            }
        }
        public static Vector3 RaycastPositionAndKeepY(Vector3 position)
        {
            RaycastHit hit;
            float rayTraceHigher = position.y + 5;
            if (position.y == 0f)
            {
                rayTraceHigher = 3000f;
            }

            var ret = Physics.Raycast(new Vector3(position.x, rayTraceHigher, position.z), Vector3.down, out hit, Mathf.Infinity, (int)groundMask);
            if (ret)
            {
                // Y is only raised to the ground, never lowered: over ground at 10, a point at y
                // 13 keeps 13 while one at 8 becomes 10.
                if (position.y < hit.point.y)
                {
                    position.y = hit.point.y;
                }
                return position;
            }
            else
            {
                UnityEngine.AI.NavMeshHit navMeshHit;
                var bNavMesh = true;
                // With no ground below, x and z move to the ground found under the nearest nav
                // mesh point, and y again is only raised.
                if (!UnityEngine.AI.NavMesh.SamplePosition(position, out navMeshHit, 10f, -1))
                {
                    if (!UnityEngine.AI.NavMesh.SamplePosition(position, out navMeshHit, 1000f, -1))
                    {
                        bNavMesh = false;
                    }
                }
                if (bNavMesh)
                {
                    if (Physics.Raycast(new Vector3(navMeshHit.position.x, navMeshHit.position.y + 5, navMeshHit.position.z), Vector3.down, out hit, Mathf.Infinity, (int)groundMask))
                    {
                        if (position.y < hit.point.y)
                        {
                            position.y = hit.point.y;
                        }
                        position.x = hit.point.x;
                        position.z = hit.point.z;
                    }
                }
                return position;
            }


        }

        /// <summary>
        /// Height is ignored, and the result is squared so callers can compare distances without a
        /// square root.
        /// </summary>
        public static float SqrDistanceXZ(Vector3 from, Vector3 to)
        {
            Vector3 sub = to - from;
            sub.y = 0;
            return sub.sqrMagnitude;
        }

        /// <summary>
        /// Returns true only when ground lies directly below. Otherwise groudPos may still move to
        /// a nav mesh point while the result is false.
        /// </summary>
        public static Boolean GetFallingPos(Vector3 position, out Vector3 groudPos)
        {
            groudPos = position;
            RaycastHit hit;
            float rayTraceHigher = position.y + 5;
            if (position.y == 0f)
            {
                rayTraceHigher = 3000f;
            }

            var ret = Physics.Raycast(new Vector3(position.x, rayTraceHigher, position.z), Vector3.down, out hit, Mathf.Infinity, (int)groundMask);
            if (ret)
            {
                groudPos = hit.point;
                return true;
            }
            UnityEngine.AI.NavMeshHit navMeshHit;
            UnityEngine.AI.NavMeshHit terrainHit;
            Vector3 navMeshStart;
            Vector3 terrainStart;
            var bNavMeshStart = true;
            var bTerrainStart = true;

            // First candidate: the nav mesh point nearest the position itself, within 100 and then
            // 1000.
            if (!UnityEngine.AI.NavMesh.SamplePosition(position, out navMeshHit, 100f, -1))
            {
                if (!UnityEngine.AI.NavMesh.SamplePosition(position, out navMeshHit, 1000f, -1))
                {
                    bNavMeshStart = false;
                }
            }
            navMeshStart = navMeshHit.position;


            // Second candidate: the nav mesh point nearest a spot 30 below the position, which can
            // differ from the first.
            if (!UnityEngine.AI.NavMesh.SamplePosition(position + Vector3.down * 30, out terrainHit, 100f, -1))
            {
                if (!UnityEngine.AI.NavMesh.SamplePosition(position + Vector3.down * 30, out terrainHit, 1000f, -1))
                {
                    bTerrainStart = false;
                }
            }
            terrainStart = terrainHit.position;

            if (bNavMeshStart && (!bTerrainStart))
            {
                groudPos = navMeshStart;
            }
            else if ((!bNavMeshStart) && bTerrainStart)
            {
                groudPos = terrainStart;
            }
            else if (!bNavMeshStart && (!bTerrainStart))
            {
                return false;
            }
            else
            {
                // When both samples succeed, the one closer in XZ wins; on a tie the sample taken
                // from 30 below is used.
                if (SqrDistanceXZ(position, navMeshStart) < SqrDistanceXZ(position, terrainStart))
                {
                    groudPos = navMeshStart;
                }
                else
                {
                    groudPos = terrainStart;
                }
            }
            // Snap the chosen point to ground found from 5 above it; if there is none, the nav
            // mesh point stays.
            if (Physics.Raycast(new Vector3(groudPos.x, groudPos.y + 5, groudPos.z), Vector3.down, out hit, Mathf.Infinity, (int)groundMask))
            {
                groudPos = hit.point;
            }
            return false;
        }

        public static Boolean IsInNavMesh(Vector3 position, out Vector3 groudPos)
        {
            groudPos = position;
            RaycastHit hit;
            float rayTraceHigher = position.y + 5;
            if (position.y == 0f)
            {
                rayTraceHigher = 3000f;
            }

            var ret = Physics.Raycast(new Vector3(position.x, rayTraceHigher, position.z), Vector3.down, out hit, Mathf.Infinity, (int)groundMask);
            if (ret)
            {
                groudPos = hit.point;
                return true;
            }

            UnityEngine.AI.NavMeshHit navMeshHit;

            bool bAgentStart = true;
            if (!UnityEngine.AI.NavMesh.SamplePosition(position, out navMeshHit, 10f, -1))
            {
                if (!UnityEngine.AI.NavMesh.SamplePosition(position, out navMeshHit, 1000f, -1))
                {
                    bAgentStart = false;
                }
            }

            // True only when ground is also found from 5 above the sampled nav mesh point;
            // groudPos then holds that ground point.
            if (bAgentStart)
            {
                if (Physics.Raycast(new Vector3(navMeshHit.position.x, navMeshHit.position.y + 5, navMeshHit.position.z), Vector3.down, out hit, Mathf.Infinity, (int)groundMask))
                {
                    groudPos = hit.point;
                    return true;
                }
            }

            return false;
        }

        public static Boolean IsGround(Vector3 position, out Vector3 groudPos)
        {
            groudPos = position;
            RaycastHit hit;
            float rayTraceHigher = position.y + 5;
            if (position.y == 0f)
            {
                rayTraceHigher = 3000f;
            }

            var ret = Physics.Raycast(new Vector3(position.x, rayTraceHigher, position.z), Vector3.down, out hit, Mathf.Infinity, (int)groundMask);
            if (ret)
            {
                groudPos = hit.point;
                // A point within 0.35 above ground, or below it, counts as grounded: y 10.2 over
                // ground at 10 gives 0.2 and true, while 10.5 gives false.
                if ((position - groudPos).y < 0.35)
                {
                    return true;
                }

                return false;
            }

            UnityEngine.AI.NavMeshHit navMeshHit;

            bool bAgentStart = true;
            if (!UnityEngine.AI.NavMesh.SamplePosition(position, out navMeshHit, 10f, -1))
            {
                if (!UnityEngine.AI.NavMesh.SamplePosition(position, out navMeshHit, 1000f, -1))
                {
                    bAgentStart = false;
                }
            }

            if (bAgentStart)
            {
                if (Physics.Raycast(new Vector3(navMeshHit.position.x, navMeshHit.position.y + 5, navMeshHit.position.z), Vector3.down, out hit, Mathf.Infinity, (int)groundMask))
                {
                    groudPos = hit.point;
                }
            }

            // If neither the ray nor a sample finds ground, groudPos still equals position, the
            // difference is 0 and the result is true.
            if ((position - groudPos).y < 0.35)
            {
                return true;
            }

            return false;
        }

        public static float GetCurrentHeight(Vector3 position)
        {
            RaycastHit hit;
            // The ray starts only 1 above the point, tighter than the 5 used elsewhere, so ground
            // more than 1 above the point is not seen.
            float rayTraceHigher = position.y + 1f;
            if (position.y == 0f)
            {
                rayTraceHigher = 3000f;
            }

            var ret = Physics.Raycast(new Vector3(position.x, rayTraceHigher, position.z), Vector3.down, out hit, Mathf.Infinity, (int)groundMask);
            if (ret)
            {
                Vector3 groudPos = hit.point;
                return position.y - groudPos.y;
            }


            UnityEngine.AI.NavMeshHit navMeshHit;

            bool bAgentStart = true;
            if (!UnityEngine.AI.NavMesh.SamplePosition(position, out navMeshHit, 10f, -1))
            {
                if (!UnityEngine.AI.NavMesh.SamplePosition(position, out navMeshHit, 1000f, -1))
                {
                    bAgentStart = false;
                }
            }

            if (bAgentStart)
            {
                if (Physics.Raycast(new Vector3(navMeshHit.position.x, navMeshHit.position.y + 5, navMeshHit.position.z), Vector3.down, out hit, Mathf.Infinity, (int)groundMask))
                {
                    Vector3 groudPos = hit.point;
                    return position.y - groudPos.y;
                }
            }

            // 100 is returned when no route finds ground.
            return 100f;


        }

        public static float GetCurrentHeightNotNavCheck(UnityEngine.Transform tf)
        {
            RaycastHit hit;
            Vector3 groudPos = Vector3.zero;
            float rayTraceHigher = tf.position.y + 5;
            if (tf.position.y == 0f)
            {
                rayTraceHigher = 3000f;
            }
            var ret = Physics.Raycast(new Vector3(tf.position.x, rayTraceHigher, tf.position.z), Vector3.down, out hit, Mathf.Infinity, (int)groundMask);
            if (ret)
            {
                groudPos = hit.point;
            }
            // With no hit groudPos stays zero, so the result is the height above y = 0; there is
            // no nav mesh fallback.
            return tf.position.y - groudPos.y;
        }


        public static Vector3 GetGroundPosition(float x, float z, float y)
        {
            RaycastHit hit;
            // The ray starts at a fixed 3000 whatever y is, so it returns the highest ground below
            // 3000 at x, z.
            if (Physics.Raycast(new Vector3(x, 3000, z), Vector3.down, out hit, Mathf.Infinity, (int)groundMask))
            {
                return hit.point;
            }
            else
            {
                UnityEngine.AI.NavMeshHit navMeshHit;

                Vector3 temp = new Vector3(x, 0, z);
                // The fallback samples from height 0 and can return a point whose x and z differ
                // from those requested; y is used only when this also fails.
                if (UnityEngine.AI.NavMesh.SamplePosition(temp, out navMeshHit, 1000f, -1))
                {
                    return navMeshHit.position;
                }
                else
                {
                    return new Vector3(x, y, z);
                }
            }
        }
    }
}
