// Stand-in for the Unity engine (not the real thing): camera, ground rays, colliders, sound, UI,
// scene loading and the navigation agent, each done simply in a flat world.
namespace UnityEngine
{
    public sealed class Camera : Behaviour
    {
        public static Camera main => GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>();

        // The camera looks straight down from its position at a 1080 x 1920 pixel screen whose
        // centre is under it, 10 pixels to a world unit, screen x along world x and y along z.
        public Ray ScreenPointToRay(Vector3 pos)
        {
            Vector3 at = transform.position;
            return new Ray(new Vector3(at.x + (pos.x - 540) / 10, at.y, at.z + (pos.y - 960) / 10), new Vector3(0, -1, 0));
        }
    }

    public struct Ray
    {
        public Vector3 origin, direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction;
        }
    }

    public struct RaycastHit
    {
        public Vector3 point;
    }

    public static class Physics
    {
        // Every active object whose layer is in the mask is flat ground at its own height; the
        // ray hits the nearest such ground within maxDistance.
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = default;
            if (ray.direction.y == 0)
                return false;
            float nearest = float.PositiveInfinity;
            foreach (GameObject ground in Engine.objects)
            {
                if (!ground.activeSelf || (layerMask & 1 << ground.layer) == 0)
                    continue;
                float distance = (ground.transform.position.y - ray.origin.y) / ray.direction.y;
                if (distance >= 0 && distance <= maxDistance && distance < nearest)
                {
                    nearest = distance;
                    hitInfo.point = new Vector3(ray.origin.x + ray.direction.x * distance, ground.transform.position.y, ray.origin.z + ray.direction.z * distance);
                }
            }
            return nearest <= maxDistance;
        }
    }

    // Two active objects with colliders that come less than 1 unit apart trigger each other.
    public class Collider : Component { }

    public sealed class AudioClip : Object
    {
        public AudioClip(string name)
        {
            this.name = name;
        }
    }

    public sealed class AudioSource : Behaviour
    {
        public AudioClip clip;

        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;

        public void Stop() => isPlaying = false;
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }

    public class Image : Behaviour { }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // The scene loads at the end of the frame.
        public static void LoadScene(int sceneBuildIndex) => Engine.Request(sceneBuildIndex);
    }
}

namespace UnityEngine.AI
{
    // Moves straight toward its destination after the frame's Updates; no mesh, no obstacles.
    public class NavMeshAgent : Behaviour
    {
        public float speed;
        internal Vector3? destination;

        public void SetDestination(Vector3 target) => destination = target;

        public bool Warp(Vector3 newPosition)
        {
            transform.position = newPosition;
            return true;
        }
    }
}
