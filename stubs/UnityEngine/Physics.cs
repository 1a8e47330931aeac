// Stand-in for Unity's engine (UnityEngine): the scene's camera and the ray casts against box colliders.
using System;

namespace UnityEngine
{
    public struct Ray
    {
        public Vector3 origin;
        public Vector3 direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction;
        }
    }

    public struct RaycastHit
    {
        public Collider collider;
    }

    public class Collider : Component
    {
    }

    // A box around its object's position.
    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = new Vector3(1, 1, 1);
    }

    // A perspective camera at its object's position looking along +z.
    public class Camera : Component
    {
        public float fieldOfView { get; set; } = 60;

        /// <summary>
        /// Returns the Camera of the first object in scene order that has one, without checking any
        /// tag. Unity's Camera.main instead requires the MainCamera tag.
        /// </summary>
        public static Camera main
        {
            get
            {
                foreach (GameObject o in GameObject.scene)
                {
                    Camera camera = o.GetComponent<Camera>();
                    if (camera != null)
                        return camera;
                }
                return null;
            }
        }

        // half the view's height and width at one unit in front of the camera
        private float HalfHeight { get { return (float)Math.Tan(fieldOfView * Math.PI / 360); } }
        private float HalfWidth { get { return HalfHeight * Screen.width / Screen.height; } }

        /// <summary>
        /// Ignores the camera's rotation, so the ray always centres on +z. Unity turns the ray with
        /// the camera's transform.
        /// </summary>
        public Ray ScreenPointToRay(Vector3 position)
        {
            float x = (2 * position.x / Screen.width - 1) * HalfWidth;
            float y = (2 * position.y / Screen.height - 1) * HalfHeight;
            float length = (float)Math.Sqrt(x * x + y * y + 1);
            return new Ray(transform.position, new Vector3(x / length, y / length, 1 / length));
        }

        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            float x = position.x - transform.position.x;
            float y = position.y - transform.position.y;
            float z = position.z - transform.position.z;
            return new Vector3((x / z / HalfWidth + 1) / 2, (y / z / HalfHeight + 1) / 2, z);
        }
    }

    public static class Physics
    {
        // The nearest box that the ray enters within maxDistance.
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            float nearest = maxDistance;

            foreach (GameObject o in GameObject.scene)
            {
                foreach (Component component in o.components)
                {
                    BoxCollider box = component as BoxCollider;
                    float distance;
                    if (box != null && Enters(ray, box, out distance) && distance <= nearest)
                    {
                        nearest = distance;
                        hitInfo.collider = box;
                    }
                }
            }

            return hitInfo.collider != null;
        }

        private static bool Enters(Ray ray, BoxCollider box, out float distance)
        {
            Vector3 p = box.transform.position;
            float[] origin = { ray.origin.x, ray.origin.y, ray.origin.z };
            float[] direction = { ray.direction.x, ray.direction.y, ray.direction.z };
            float[] center = { p.x + box.center.x, p.y + box.center.y, p.z + box.center.z };
            float[] half = { box.size.x / 2, box.size.y / 2, box.size.z / 2 };
            // Because enter starts at 0, a ray that starts inside a box hits it at distance 0.
            // Unity skips colliders that contain the ray's origin. The box also ignores its
            // object's rotation and scale, which Unity applies.
            float enter = 0, exit = float.MaxValue;
            distance = 0;

            for (int i = 0; i < 3; ++i)
            {
                float low = center[i] - half[i] - origin[i], high = center[i] + half[i] - origin[i];
                if (direction[i] == 0)
                {
                    if (low > 0 || high < 0)
                        return false;
                    continue;
                }
                float t1 = low / direction[i], t2 = high / direction[i];
                enter = Math.Max(enter, Math.Min(t1, t2));
                exit = Math.Min(exit, Math.Max(t1, t2));
            }

            distance = enter;
            return enter <= exit;
        }
    }
}
