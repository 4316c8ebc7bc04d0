// A plain stand-in for Unity's engine: input, physics events, resources and scenes, as the start hands them on.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime;
        public static float fixedDeltaTime = 0.02f;
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public enum CursorLockMode
    {
        None,
        Locked
    }

    public static class Cursor
    {
        public static CursorLockMode lockState;
    }

    public static class Application
    {
        public static bool quitRequested;

        public static void Quit()
        {
            quitRequested = true;
        }
    }

    public enum KeyCode
    {
        E,
        H,
        Q
    }

    public struct LayerMask
    {
    }

    public static class Input
    {
        private static ICollection<string> held = new string[0];
        private static ICollection<string> heldBefore = new string[0];
        private static IDictionary<string, float> axes = new Dictionary<string, float>();
        public static Vector3 mousePosition;

        // The start hands on, each frame, the names held and the axis values.
        public static void SetFrame(ICollection<string> nowHeld, IDictionary<string, float> axisValues)
        {
            heldBefore = held;
            held = nowHeld;
            axes = axisValues;
        }

        public static bool GetKeyDown(KeyCode key) => GetButtonDown(key.ToString());
        public static bool GetKeyUp(KeyCode key) => GetButtonUp(key.ToString());
        public static bool GetButtonDown(string buttonName) => held.Contains(buttonName) && !heldBefore.Contains(buttonName);
        public static bool GetButtonUp(string buttonName) => heldBefore.Contains(buttonName) && !held.Contains(buttonName);
        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float value) ? value : 0f;
    }

    public struct Ray
    {
        public Vector3 origin;
        public Vector3 direction;
    }

    public struct RaycastHit
    {
        public Collider collider;
    }

    public class Collider : Component
    {
    }

    public class Collision
    {
        public GameObject gameObject;
    }

    // No geometry: a ray hits what the start says the cursor is over, and the floor lies at y = 0.
    public static class Physics
    {
        public static GameObject cursorOver;

        /// <summary>
        /// The ray and the distance are ignored, unlike Unity, which casts against colliders: this
        /// hits only the active object the cursor is set over.
        /// </summary>
        public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
        {
            bool hits = cursorOver != null && cursorOver.activeSelf;
            hit = new RaycastHit { collider = hits ? new Collider { gameObject = cursorOver } : null };
            return hits;
        }

        public static bool CheckSphere(Vector3 position, float radius, LayerMask layerMask)
        {
            // The layer mask is ignored and only the floor at y = 0 counts, unlike Unity, which
            // tests colliders on the masked layers.
            return position.y - radius <= 0f;
        }
    }

    public class Camera : Behaviour
    {
        public static Camera main => SceneManagement.SceneManager.objects.Find(o => o.activeSelf && o.tag == "MainCamera")?.GetComponent<Camera>();

        public Ray ScreenPointToRay(Vector3 position)
        {
            // The screen point is ignored, unlike Unity: the ray always starts at the camera and
            // points along its facing.
            return new Ray { origin = transform.position, direction = transform.forward };
        }
    }

    public class Rigidbody : Component
    {
        public bool useGravity = true;
        public bool freezeRotation;
        public Vector3 velocity;

        public void AddForce(Vector3 force)
        {
            // The force goes straight into velocity, with no mass or time step, unlike Unity's
            // default force mode.
            velocity = velocity + force;
        }
    }

    public class CharacterController : Collider
    {
        public void Move(Vector3 motion)
        {
            Vector3 moved = transform.localPosition + motion;
            moved.y = MathF.Max(moved.y, 0f);
            transform.localPosition = moved;
        }
    }

    // Prefabs are text files beside the program: "tag NAME", or a component's type, optionally
    // followed by one of its string fields and that field's value.
    public static class Resources
    {
        public static Object Load(string path)
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".prefab");
            if (!File.Exists(file))
            {
                return null;
            }
            GameObject prefab = new GameObject(Path.GetFileName(path), false);
            foreach (string line in File.ReadAllLines(file))
            {
                string[] words = line.Split(' ', 3);
                if (words[0] == "tag")
                {
                    prefab.tag = words[1];
                    continue;
                }
                Type type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(words[0])).First(t => t != null);
                Component component = prefab.GetComponent(type) ?? prefab.AddComponent(type);
                if (words.Length == 3)
                {
                    type.GetField(words[1]).SetValue(component, words[2]);
                }
            }
            return prefab;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text = "";
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex;
    }

    public static class SceneManager
    {
        // The loaded scene's objects, in the order they were made; the start reads them.
        public static readonly List<GameObject> objects = new List<GameObject>();
        private static Scene activeScene;

        public static void LoadScene(int sceneBuildIndex)
        {
            objects.Clear();
            activeScene.buildIndex = sceneBuildIndex;
        }

        public static Scene GetActiveScene()
        {
            return activeScene;
        }
    }
}
