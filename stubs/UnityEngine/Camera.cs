// Stand-in for the Unity engine (not Unity itself): an orthographic camera and 2D ray casts
// against box colliders, computed plainly from their inputs.
using System.Linq;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public Rect rect = new Rect(0, 0, 1, 1);
        public float orthographicSize = 5f;

        private float HalfWidth
        {
            get { return orthographicSize * (Screen.width * rect.width) / (Screen.height * rect.height); }
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            // Only the camera's position is used. Unity also applies the camera's rotation, so
            // results match only for an unrotated camera looking along +z.
            Vector3 local = position - transform.position;
            float vx = local.x / (2 * HalfWidth) + 0.5f, vy = local.y / (2 * orthographicSize) + 0.5f;
            return new Vector3((rect.x + vx * rect.width) * Screen.width, (rect.y + vy * rect.height) * Screen.height, local.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float vx = (position.x / Screen.width - rect.x) / rect.width, vy = (position.y / Screen.height - rect.y) / rect.height;
            return transform.position + new Vector3((vx - 0.5f) * 2 * HalfWidth, (vy - 0.5f) * 2 * orthographicSize, position.z);
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            return new Ray(ScreenToWorldPoint(new Vector3(position.x, position.y, 0)), Vector3.forward);
        }
    }

    public class Collider2D : Behaviour
    {
        public virtual Bounds bounds
        {
            get { return new Bounds(transform.position, Vector3.zero); }
        }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);
        public Vector2 offset;

        public override Bounds bounds
        {
            get
            {
                Vector3 scale = transform.localScale;
                return new Bounds(transform.position + (Vector3)offset, new Vector3(size.x * scale.x, size.y * scale.y, 0));
            }
        }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;
        public Vector2 point;
        public float distance;
    }

    public static class Physics2D
    {
        /// <summary>The nearest enabled collider along the ray; a zero direction tests the origin point alone.</summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
        {
            var best = new RaycastHit2D { distance = float.MaxValue };
            foreach (Collider2D collider in EngineLoop.Live<Collider2D>().Where(c => c.isActiveAndEnabled))
            {
                // Box bounds ignore the collider's rotation. There is no layer mask or maximum
                // distance, which Unity's Raycast overloads take.
                Bounds bounds = collider.bounds;
                float near = 0, far = float.MaxValue;
                if (Slab(origin.x, direction.x, bounds.min.x, bounds.max.x, ref near, ref far)
                    && Slab(origin.y, direction.y, bounds.min.y, bounds.max.y, ref near, ref far) && near < best.distance)
                {
                    best = new RaycastHit2D { collider = collider, point = origin + direction * near, distance = near };
                }
            }
            return best.collider == null ? new RaycastHit2D() : best;
        }

        private static bool Slab(float origin, float direction, float min, float max, ref float near, ref float far)
        {
            if (direction == 0)
            {
                return origin >= min && origin <= max;
            }
            float t1 = (min - origin) / direction, t2 = (max - origin) / direction;
            near = Mathf.Max(near, Mathf.Min(t1, t2));
            far = Mathf.Min(far, Mathf.Max(t1, t2));
            return near <= far;
        }
    }
}
