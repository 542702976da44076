// Stand-in for Unity's scene objects and components (Unity is not on these machines): only the
// members the scripts call, plus what the start program needs to build a scene.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
    }

    public class MonoBehaviour : Component
    {
    }

    public class GameObject
    {
        static readonly List<GameObject> sahne = new List<GameObject>();
        readonly List<Component> bilesenler = new List<Component>();

        public string name;
        public string tag;
        public int layer;
        public Transform transform { get; }
        public GameObject gameObject => this;

        // Host side: a new object joins the scene at once.
        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            sahne.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T bilesen = new T { gameObject = this };
            bilesenler.Add(bilesen);
            return bilesen;
        }

        public T GetComponent<T>() => bilesenler.OfType<T>().FirstOrDefault();

        public T[] GetComponents<T>() => bilesenler.OfType<T>().ToArray();

        public static GameObject Find(string name) => sahne.Find(o => o.name == name);

        public static GameObject FindWithTag(string tag) => sahne.Find(o => o.tag == tag);

        public static GameObject[] FindGameObjectsWithTag(string tag) => sahne.FindAll(o => o.tag == tag).ToArray();

        // Host side: the objects of the scene, and clearing them before the next scene.
        public static IReadOnlyList<GameObject> All => sahne;

        public static void ClearScene() => sahne.Clear();
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 forward { get; private set; } = new Vector3(0, 0, 1);
        public Vector3 right { get; private set; } = new Vector3(1, 0, 0);

        // Forward points at the target; with world up, right is Cross(up, forward).
        public void LookAt(Vector3 worldPosition)
        {
            forward = Vector3.Normalize(worldPosition - position);
            right = Vector3.Normalize(new Vector3(forward.z, 0, -forward.x));
        }
    }

    public class RectTransform : Component
    {
        public Vector3 localPosition;
    }

    public class Camera : Component
    {
        public float nearClipPlane = 0.3f;
        public float farClipPlane = 1000f;
    }

    public class Animator : Component
    {
        public readonly Dictionary<string, bool> parameters = new Dictionary<string, bool>();

        public void SetBool(string name, bool value) => parameters[name] = value;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material[] materials = { new Material() };
    }

    public class Material
    {
        public Color color = new Color { r = 1, g = 1, b = 1, a = 1 };
    }

    public struct Color
    {
        public float r, g, b, a;
    }

    public class Sprite
    {
        public string name;
    }

    public class Collision
    {
        public GameObject gameObject { get; }

        public Collision(GameObject other) => gameObject = other;
    }
}
