/*
 * Turns a screen touch into an x target for an entity. It casts a ray from the main camera through
 * the touched pixel and draws a line through the entity parallel to the x axis. Both are flattened
 * to the x-z plane, and the x where they cross is returned.
 */
using UnityEngine;

namespace IxmeNo.Math
{
    public class LineIntersection
    {
        /// <summary>
        /// The x at which the ray from the camera through the touch crosses the line
        /// through the entity along the x axis, both taken in the x-z plane
        /// </summary>
        public static float GetEntityTargetLocationXAxis(GameObject entity, Vector3 touchPosition)
        {
            Ray ray = Camera.main.ScreenPointToRay(touchPosition);
            Vector3 position = entity.transform.position;

            Line2D touchLine = new Line2D();
            touchLine.StartPoint = ray.origin;
            // The y of 0 has no effect, because GetIntersection reads only x and z.
            touchLine.EndPoint = new Vector3(ray.origin.x + ray.direction.x, 0, ray.origin.z + ray.direction.z);

            Line2D entityLine = new Line2D();
            entityLine.StartPoint = position;
            entityLine.EndPoint = new Vector3(position.x + 1, 0, position.z);

            return GetIntersection(touchLine, entityLine).x;
        }

        private static Vector3 GetIntersection(Line2D first, Line2D second)
        {
            float firstX = first.EndPoint.x - first.StartPoint.x;
            float firstZ = first.EndPoint.z - first.StartPoint.z;
            float secondX = second.EndPoint.x - second.StartPoint.x;
            float secondZ = second.EndPoint.z - second.StartPoint.z;

            // along counts how many steps of first's direction lie between first's start and the
            // crossing. Example: with the camera at z -40, a straight-ahead ray (0,0,1) and an
            // entity at z 0, along is -40 / -1 = 40, giving x 0 and z 0. Parallel lines make the
            // denominator zero, and the float division then yields infinity or NaN.
            float along = ((second.StartPoint.x - first.StartPoint.x) * secondZ
                           - (second.StartPoint.z - first.StartPoint.z) * secondX)
                          / (firstX * secondZ - firstZ * secondX);

            return new Vector3(first.StartPoint.x + along * firstX, 0, first.StartPoint.z + along * firstZ);
        }
    }
}
