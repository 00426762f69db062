// Stand-in for the Unity engine: Physics and colliders. There is no physics world here: colliders and
// rigidbodies keep their settings; a ray or line cast hits the enabled box colliders of the active
// objects on the mask's layers (the nearest within the distance).
namespace UnityEngine
{
    public struct Ray
    {
        Vector3 m_origin, m_direction;

        public Ray(Vector3 origin, Vector3 direction) { m_origin = origin; m_direction = direction.normalized; }

        public Vector3 origin { get { return m_origin; } set { m_origin = value; } }
        public Vector3 direction { get { return m_direction; } set { m_direction = value.normalized; } }
        public override string ToString() { return string.Format("Origin: {0}, Dir: {1}", m_origin, m_direction); }
    }

    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
        public Vector3 point { get; set; }
        public Vector3 normal { get; set; }
        public float distance { get; set; }
        public Transform transform { get { return collider == null ? null : collider.transform; } }
    }

    public static class Physics
    {
        public const int DefaultRaycastLayers = ~(1 << 2);

        public static bool Raycast(Ray ray, out RaycastHit hitInfo) { return Cast(ray, out hitInfo, float.PositiveInfinity, DefaultRaycastLayers); }
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) { return Cast(ray, out hitInfo, maxDistance, DefaultRaycastLayers); }
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask) { return Cast(ray, out hitInfo, maxDistance, layerMask); }
        public static bool Raycast(Ray ray, float maxDistance) { return Cast(ray, out _, maxDistance, DefaultRaycastLayers); }
        public static bool Raycast(Ray ray, float maxDistance, int layerMask) { return Cast(ray, out _, maxDistance, layerMask); }
        public static bool Raycast(Vector3 origin, Vector3 direction) { return Cast(new Ray(origin, direction), out _, float.PositiveInfinity, DefaultRaycastLayers); }
        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance) { return Cast(new Ray(origin, direction), out _, maxDistance, DefaultRaycastLayers); }
        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance, int layerMask) { return Cast(new Ray(origin, direction), out _, maxDistance, layerMask); }
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance) { return Cast(new Ray(origin, direction), out hitInfo, maxDistance, DefaultRaycastLayers); }
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask) { return Cast(new Ray(origin, direction), out hitInfo, maxDistance, layerMask); }
        public static bool Linecast(Vector3 start, Vector3 end) { return Linecast(start, end, out _, DefaultRaycastLayers); }
        public static bool Linecast(Vector3 start, Vector3 end, int layerMask) { return Linecast(start, end, out _, layerMask); }
        public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hitInfo) { return Linecast(start, end, out hitInfo, DefaultRaycastLayers); }
        public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hitInfo, int layerMask) { return Cast(new Ray(start, end - start), out hitInfo, (end - start).magnitude, layerMask); }

        // The nearest enabled box collider of an active object on the mask's layers that the ray
        // enters within maxDistance (the box in its object's space: its center and size, scaled and turned).
        static bool Cast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = default(RaycastHit);
            bool hit = false;
            // Only BoxCollider objects are tested here, so mesh and other colliders are never hit,
            // unlike Unity, which casts against every collider type.
            foreach (BoxCollider box in Object.FindObjectsOfType<BoxCollider>())
            {
                if (!box.enabled || box.gameObject.m_asset || (layerMask & (1 << box.gameObject.layer)) == 0) continue;
                Transform t = box.transform;
                Vector3 o = t.InverseTransformPoint(ray.origin) - box.center;
                Vector3 d = Quaternion.Inverse(t.rotation) * ray.direction;
                Vector3 s = t.lossyScale;
                d = new Vector3(d.x / s.x, d.y / s.y, d.z / s.z);
                // Starting near at zero makes a ray whose origin is inside a box hit it at
                // distance 0, unlike Unity, which does not detect a collider containing the
                // origin.
                float near = 0f, far = maxDistance;
                for (int i = 0; i < 3 && near <= far; i++)
                {
                    float half = box.size[i] * 0.5f;
                    if (Mathf.Abs(d[i]) < 1e-9f)
                    {
                        if (Mathf.Abs(o[i]) > half) near = float.PositiveInfinity;
                        continue;
                    }
                    float a = (-half - o[i]) / d[i], b = (half - o[i]) / d[i];
                    near = Mathf.Max(near, Mathf.Min(a, b));
                    far = Mathf.Min(far, Mathf.Max(a, b));
                }
                if (near > far || (hit && near >= hitInfo.distance)) continue;
                hit = true;
                // The hit's normal stays zero in this stub, unlike Unity, which gives the surface
                // normal at the point.
                hitInfo = new RaycastHit { collider = box, distance = near, point = ray.origin + ray.direction * near };
            }
            return hit;
        }
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        /// <summary>
        /// Gives a zero-size box at the object's position, unlike Unity, which gives the
        /// world-space box enclosing the collider.
        /// </summary>
        public Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;
    }

    public class MeshCollider : Collider
    {
        public Mesh sharedMesh { get; set; }
    }

    public class Rigidbody2D : Component
    {
        public float mass { get; set; } = 1f;
        internal Vector2 velocity { get; set; }

        // No physics step here: the force changes the velocity as an impulse would.
        public void AddForce(Vector2 force) { velocity += force / (mass == 0f ? 1f : mass) * Time.fixedDeltaTime; }
    }

    public struct LayerMask
    {
        static readonly string[] s_builtIn = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };
        static readonly System.Collections.Generic.List<string> s_user = new System.Collections.Generic.List<string>();
        int m_Mask;

        public int value { get { return m_Mask; } set { m_Mask = value; } }

        public static implicit operator int(LayerMask mask) { return mask.m_Mask; }
        public static implicit operator LayerMask(int intVal) { return new LayerMask { m_Mask = intVal }; }

        // The project's layer names live in its settings, which are not here: each name the game asks for
        // gets the next user layer (8 to 31) the first time, and keeps it.
        public static int NameToLayer(string layerName)
        {
            // Unknown names get a layer here, unlike Unity, which returns -1 for a name the
            // project does not define; after 24 names this stub also returns -1.
            if (string.IsNullOrEmpty(layerName)) return -1;
            int i = System.Array.IndexOf(s_builtIn, layerName);
            if (i >= 0) return i;
            lock (s_user)
            {
                i = s_user.IndexOf(layerName);
                if (i < 0 && s_user.Count < 24) { s_user.Add(layerName); i = s_user.Count - 1; }
                return i < 0 ? -1 : 8 + i;
            }
        }

        public static int GetMask(params string[] layerNames)
        {
            int mask = 0;
            foreach (string n in layerNames)
            {
                int l = NameToLayer(n);
                if (l >= 0) mask |= 1 << l;
            }
            return mask;
        }
    }
}
