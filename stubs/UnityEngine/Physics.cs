// Stand-in for the Unity engine's cameras and physics queries: an orthographic Camera that turns screen
// points into rays and back, sphere colliders, and Physics.RaycastAll over the active colliders.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public struct Ray
    {
        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction.normalized;
        }

        public Vector3 origin { get; }
        public Vector3 direction { get; }
    }

    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
        public Vector3 point { get; internal set; }
        public float distance { get; internal set; }
    }

    public struct Bounds
    {
        public Vector3 center;
        public Vector3 size;
    }

    public class Collider : Component
    {
        public bool enabled = true;

        internal virtual bool Hit(Ray ray, out float distance)
        {
            distance = 0;
            return false;
        }
    }

    public class SphereCollider : Collider
    {
        public Vector3 center;
        public float radius = 0.5f;

        internal override bool Hit(Ray ray, out float distance)
        {
            Vector3 toCenter = transform.position + center - ray.origin;
            distance = Vector3.Dot(toCenter, ray.direction);
            // The distance is to the ray's point nearest the sphere center, not to where the ray
            // enters the surface as in Unity, and the radius is not scaled by the transform.
            return distance >= 0 && (toCenter - ray.direction * distance).magnitude <= radius;
        }
    }

    public static class Physics
    {
        public static RaycastHit[] RaycastAll(Ray ray, float maxDistance)
        {
            var hits = new List<RaycastHit>();
            foreach (var collider in Engine.Objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<Collider>()))
                if (collider.enabled && collider.Hit(ray, out float distance) && distance <= maxDistance)
                    hits.Add(new RaycastHit { collider = collider, distance = distance, point = ray.origin + ray.direction * distance });
            return hits.ToArray();
        }
    }

    /// <summary>An orthographic camera looking along its transform's forward axis.</summary>
    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;

        private float UnitsPerPixel
        {
            get { return 2 * orthographicSize / Screen.height; }
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            var rotation = transform.rotation;
            Vector3 origin = transform.position
                             + rotation * Vector3.right * ((position.x - Screen.width / 2f) * UnitsPerPixel)
                             + rotation * Vector3.up * ((position.y - Screen.height / 2f) * UnitsPerPixel);
            return new Ray(origin, rotation * Vector3.forward);
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            var rotation = transform.rotation;
            Vector3 offset = position - transform.position;
            return new Vector3(Vector3.Dot(offset, rotation * Vector3.right) / UnitsPerPixel + Screen.width / 2f,
                Vector3.Dot(offset, rotation * Vector3.up) / UnitsPerPixel + Screen.height / 2f,
                Vector3.Dot(offset, rotation * Vector3.forward));
        }
    }
}
