// Plain stand-in for the game engine (UnityEngine, 4.x API): the built-in components. No drawing,
// no sound output and no physics simulation: they hold their values for the scripts and the host.
using System.Linq;

namespace UnityEngine
{
    /// <summary>An orthographic camera looking along z, mapping screen pixels onto the world.</summary>
    public class Camera : Behaviour
    {
        public float orthographicSize = 5;

        public static Camera main
        {
            get
            {
                // Ignores whether the camera is enabled, unlike Unity, which returns the first
                // enabled camera tagged MainCamera.
                var holder = Host.objects.FirstOrDefault(o => o.tag == "MainCamera");
                return holder == null ? null : holder.GetComponent<Camera>();
            }
        }

        float pixelsPerUnit { get { return Screen.height / (2 * orthographicSize); } }

        public Vector3 ScreenToWorldPoint(Vector3 point)
        {
            var at = transform.position;
            return new Vector3(at.x + (point.x - Screen.width / 2f) / pixelsPerUnit, at.y + (point.y - Screen.height / 2f) / pixelsPerUnit, at.z + point.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 point)
        {
            var at = transform.position;
            return new Vector3((point.x - at.x) * pixelsPerUnit + Screen.width / 2f, (point.y - at.y) * pixelsPerUnit + Screen.height / 2f, point.z - at.z);
        }

        public Ray ScreenPointToRay(Vector3 point)
        {
            return new Ray(ScreenToWorldPoint(new Vector3(point.x, point.y, 0)), new Vector3(0, 0, 1));
        }
    }

    public class Renderer : Component
    {
        public int sortingOrder;
        public Bounds bounds { get { return transform.box; } }
    }

    public class LineRenderer : Renderer
    {
        public readonly Vector3[] positions = new Vector3[2];
        public void SetPosition(int index, Vector3 position) { positions[index] = position; }
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            // Nothing sounds, and isPlaying stays true until Stop; in Unity it turns false when
            // the clip ends.
            isPlaying = true;
            Host.Log("sound " + name);
        }

        public void Stop() { isPlaying = false; }
    }

    [RequireComponent(typeof(Renderer))]
    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            Host.Log("particles " + name);
        }

        public void Stop() { isPlaying = false; }
    }

    public class Collider : Behaviour { }

    /// <summary>Its box is the transform's place and scale.</summary>
    public class BoxCollider : Collider { }

    public class Collider2D : Behaviour { }
    public class CircleCollider2D : Collider2D { }
    public class PolygonCollider2D : Collider2D { }
    public class SpringJoint2D : Behaviour { }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity { get; set; }
        public bool isKinematic { get; set; }
    }

    public struct JointMotor2D
    {
        public float motorSpeed, maxMotorTorque;
    }

    public class WheelJoint2D : Behaviour
    {
        public bool useMotor { get; set; }
        public JointMotor2D motor { get; set; }
    }

    public class Collision2D
    {
        public GameObject gameObject;
    }

    public static class Physics
    {
        /// <summary>The nearest enabled BoxCollider under the ray, which runs along z.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = new RaycastHit();
            // Tests only BoxColliders, each as the unit box of its transform, and ignores the
            // ray's direction; Unity casts along the ray against every 3D collider's own shape.
            foreach (var box in Host.objects.SelectMany(o => o.components).OfType<BoxCollider>())
            {
                var bounds = box.transform.box;
                bool under = box.enabled && ray.origin.x >= bounds.min.x && ray.origin.x <= bounds.max.x && ray.origin.y >= bounds.min.y && ray.origin.y <= bounds.max.y;
                if (!under || (hitInfo.collider != null && bounds.min.z >= hitInfo.point.z)) continue;
                hitInfo.point = new Vector3(ray.origin.x, ray.origin.y, bounds.min.z);
                hitInfo.collider = box;
            }
            return hitInfo.collider != null;
        }
    }
}
