// Stand-in for the Unity engine's own part, shared by the example and the tests: the loaded scene,
// its serialized fields, Awake/Start/Update, the UI under a screen point, the mouse, scene load
// requests and quitting.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.InputSystem;

namespace UnityEngine
{
    public static class Engine
    {
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        internal static readonly List<GameObject> scene = new();

        internal static readonly List<(GameObject go, float x, float y, float width, float height)> ui = new();

        public static string RequestedScene { get; set; }

        public static bool QuitRequested { get; internal set; }

        /// <summary>Unloads the scene: its objects are destroyed, the mouse, requests and UI go.</summary>
        public static void Clear()
        {
            scene.ToList().ForEach(go => go.Kill());
            ui.Clear();
            Mouse.current = null;
            RequestedScene = null;
            QuitRequested = false;
        }

        /// <summary>Fills serialized fields, as a loaded scene does.</summary>
        public static void Fill(Object target, params (string field, object value)[] fields)
        {
            foreach (var (field, value) in fields)
                target.GetType().GetField(field, Members).SetValue(target, value);
        }

        /// <summary>Gives a UI object a screen rectangle; objects placed later lie on top.</summary>
        public static void PlaceUI(GameObject go, float x, float y, float width, float height) =>
            ui.Add((go, x, y, width, height));

        /// <summary>The scene's first component of that type name, and of that object name if given.</summary>
        public static Component Find(string typeName, string name = null) =>
            scene.SelectMany(go => go.components)
                .FirstOrDefault(c => c.GetType().Name == typeName && (name == null || c.name == name));

        /// <summary>Awake on every behaviour, then Start on every one, as a scene loads.</summary>
        public static void Load()
        {
            Call("Awake");
            Call("Start");
        }

        /// <summary>One frame: Update on every behaviour.</summary>
        public static void Update() => Call("Update");

        /// <summary>A left mouse press at a screen point, for one frame.</summary>
        public static void Click(float x, float y)
        {
            var mouse = Mouse.current;
            if (mouse != null)
            {
                mouse.position.value = new Vector2(x, y);
                mouse.leftButton.wasPressedThisFrame = true;
            }

            Update();
            if (mouse != null)
                mouse.leftButton.wasPressedThisFrame = false;
        }

        static void Call(string method)
        {
            foreach (var behaviour in scene.ToList().SelectMany(go => go.components).OfType<MonoBehaviour>())
                behaviour.GetType().GetMethod(method, Members)?.Invoke(behaviour, null);
        }
    }
}
