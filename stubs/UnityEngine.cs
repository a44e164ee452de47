// Stand-in for the Unity engine: only the members that the game's scripts in src/ call. No rendering,
// physics or real audio; what a player would see change is printed as one line on the console.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public string name { get; set; }

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            // Unlike Unity, which copies the original with all its components, this stub makes a
            // new object that has only a Transform. Only the "(Clone)" name suffix matches the
            // real behaviour.
            var clone = new GameObject(original.name + "(Clone)");
            clone.transform.position = position;
            Console.WriteLine($"{clone.name} instantiated at {position}");
            return clone;
        }

        public static void Destroy(GameObject obj)
        {
            // Here destruction takes effect at once, unlike Unity, which destroys the object only
            // after the current frame's update loop.
            Console.WriteLine($"{obj.name} destroyed");
            obj.Kill();
        }

        // As in the engine, a destroyed object equals null.
        public static bool operator ==(Object a, Object b) =>
            a is null || a.destroyed ? b is null || b.destroyed : ReferenceEquals(a, b);

        public static bool operator !=(Object a, Object b) => !(a == b);

        public override bool Equals(object obj) => ReferenceEquals(this, obj);

        public override int GetHashCode() => base.GetHashCode();
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.scene.Add(this);
        }

        public Transform transform { get; }

        public bool activeSelf { get; private set; } = true;

        public void SetActive(bool value)
        {
            if (activeSelf != value)
                Console.WriteLine($"{name} {(value ? "shown" : "hidden")}");
            activeSelf = value;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { name = name, gameObject = this };
            components.Add(component);
            return component;
        }

        internal void Kill()
        {
            destroyed = true;
            components.ForEach(c => c.destroyed = true);
            Engine.scene.Remove(this);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
    }

    public class Transform : Component
    {
        public Vector3 position { get; set; }
    }

    public class MonoBehaviour : Component
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine("Log: " + message);
    }

    public static class Application
    {
        public static void Quit()
        {
            Console.WriteLine("Quit");
            Engine.QuitRequested = true;
        }
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y) => (this.x, this.y) = (x, y);
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);

        public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
    }

    public struct Vector3Int
    {
        public int x, y, z;

        public Vector3Int(int x, int y, int z) => (this.x, this.y, this.z) = (x, y, z);

        public override string ToString() => $"({x}, {y}, {z})";
    }

    public struct Quaternion
    {
        public static Quaternion identity => new();
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        public void PlayOneShot(AudioClip clip) => Console.WriteLine($"{clip.name} played");
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// Unity returns an AsyncOperation and loads the scene itself. This stub returns nothing
        /// and only records the name in RequestedScene, so nothing changes until something reads
        /// it.
        /// </summary>
        public static void LoadSceneAsync(string sceneName)
        {
            Console.WriteLine($"Loading scene {sceneName}");
            Engine.RequestedScene = sceneName;
        }
    }
}

namespace UnityEngine.Tilemaps
{
    public class Tilemap : Component
    {
        public Vector3 cellSize = new(1, 1, 1);

        // The world centre of a cell, counted from the tilemap's own position.
        public Vector3 GetCellCenterWorld(Vector3Int cell)
        {
            var origin = gameObject.transform.position;
            return new Vector3(origin.x + (cell.x + 0.5f) * cellSize.x, origin.y + (cell.y + 0.5f) * cellSize.y,
                origin.z + cell.z * cellSize.z);
        }
    }
}

namespace UnityEngine.UI
{
    public class Button : Component
    {
        bool _interactable = true;

        public bool interactable
        {
            get => _interactable;
            set
            {
                if (_interactable != value)
                    Console.WriteLine($"{name} {(value ? "enabled" : "disabled")}");
                _interactable = value;
            }
        }
    }
}

namespace TMPro
{
    public class TMP_Text : UnityEngine.Component
    {
        string _text;

        public string text
        {
            get => _text;
            set
            {
                _text = value;
                System.Console.WriteLine($"{name}: {value.Replace('\n', ' ')}");
            }
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : MonoBehaviour
    {
        public static EventSystem current { get; private set; }

        void Awake() => current = this;

        // Active UI objects under the pointer, topmost (placed last) first.
        public void RaycastAll(PointerEventData eventData, List<RaycastResult> raycastResults)
        {
            var p = eventData.position;
            raycastResults.Clear();
            raycastResults.AddRange(Engine.ui.Where(u => !u.go.destroyed && u.go.activeSelf && p.x >= u.x &&
                    p.x < u.x + u.width && p.y >= u.y && p.y < u.y + u.height)
                .Reverse().Select(u => new RaycastResult { gameObject = u.go }));
        }
    }

    public class PointerEventData
    {
        public PointerEventData(EventSystem eventSystem)
        {
        }

        public Vector2 position { get; set; }
    }

    public struct RaycastResult
    {
        public GameObject gameObject { get; set; }
    }
}

namespace UnityEngine.InputSystem
{
    public class Mouse
    {
        // Null until a mouse is there.
        public static Mouse current { get; set; }

        public ButtonControl leftButton { get; } = new();

        public Vector2Control position { get; } = new();
    }

    public class ButtonControl
    {
        public bool wasPressedThisFrame { get; set; }
    }

    public class Vector2Control
    {
        public Vector2 value { get; set; }

        public Vector2 ReadValue() => value;
    }
}
