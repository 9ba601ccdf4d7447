// Stand-in for the Unity engine, which these machines lack: not Unity, only the members that the
// scripts in src/ call, each doing the plain thing, and the few that the host's part (example/,
// tests/) needs to play a frame. Scenes are not loaded: Application records the level asked for.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        // Seconds after which Destroy asked the engine to remove this object.
        public float? destroyDelay;

        public static void Destroy(Object obj, float t)
        {
            obj.destroyDelay = t;
        }
    }

    public class GameObject : Object
    {
        public readonly Transform transform = new Transform();
        readonly List<Component> components = new List<Component>();

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        // Calls the named method, private or public, on each script of this object, as the engine
        // calls Start, Update and the physics messages.
        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component component in components)
            {
                MethodInfo method = component.GetType().GetMethod(methodName,
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                method?.Invoke(component, value == null ? null : new[] { value });
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
    }

    public class MonoBehaviour : Component
    {
    }

    public class Transform
    {
        public Vector3 position;

        public void Translate(Vector3 translation)
        {
            position = position + translation;
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 right => new Vector3(1, 0, 0);
        public static Vector3 left => new Vector3(-1, 0, 0);
        public static Vector3 forward => new Vector3(0, 0, 1);
        public static Vector3 back => new Vector3(0, 0, -1);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

        public override string ToString() => $"({x}, {y}, {z})";
    }

    public class Collider
    {
        public string tag;
    }

    public class Collision
    {
    }

    public struct LayerMask
    {
    }

    public static class Physics
    {
        // No physics world stands behind this stand-in, so nothing ever lies on the line.
        public static bool Linecast(Vector3 start, Vector3 end, LayerMask layerMask) => false;
    }

    public static class Time
    {
        // Set by the host before each frame.
        public static float deltaTime;
    }

    public enum KeyCode
    {
        A,
        D,
        Mouse0
    }

    public enum TouchPhase
    {
        Began,
        Ended
    }

    public struct Touch
    {
        public TouchPhase phase;
    }

    public static class Input
    {
        // The host holds a key by adding it and puts fingers down by setting touches.
        public static readonly HashSet<KeyCode> heldKeys = new HashSet<KeyCode>();
        public static Touch[] touches = new Touch[0];

        public static int touchCount => touches.Length;

        public static bool GetKey(KeyCode key) => heldKeys.Contains(key);

        public static Touch GetTouch(int index) => touches[index];
    }

    public static class Application
    {
        public static string loadedLevelName;
        public static bool hasQuit;

        public static void LoadLevel(string name)
        {
            loadedLevelName = name;
        }

        public static void Quit()
        {
            hasQuit = true;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text
    {
        public string text;
    }

    public class Button
    {
        public readonly ButtonClickedEvent onClick = new ButtonClickedEvent();

        public class ButtonClickedEvent
        {
            System.Action listeners;

            public void AddListener(System.Action call)
            {
                listeners += call;
            }

            // A click.
            public void Invoke()
            {
                listeners?.Invoke();
            }
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
    }

    public class EventTrigger : MonoBehaviour
    {
        public virtual void OnPointerDown(PointerEventData eventData)
        {
        }

        public virtual void OnPointerUp(PointerEventData eventData)
        {
        }
    }
}
