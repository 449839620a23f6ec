// Stand-in for the Unity engine's player loop: the scene, the frame order, coroutines, destroys and the host's input.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    /// <summary>
    /// Host side: what the engine does between the scripts. A frame runs Awake, Start, Update,
    /// coroutines, animators, OnGUI and then the destroys that are due, in that order.
    /// </summary>
    public static class Host
    {
        public const float Frame_Time = 1f / 60f;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<(Object obj, float time)> pending_Destroys = new List<(Object, float)>();
        internal static int frame;

        /// <summary>Empties the scene and sets the clock back, for a new start.</summary>
        public static void Reset()
        {
            objects.Clear();
            coroutines.Clear();
            pending_Destroys.Clear();
            frame = 0;
            Time.time = 0;
            Time.timeScale = 1;
            Input.mouse_Down_Frame = -1;
            Input.keys_Held.Clear();
            GUI.labels.Clear();
        }

        /// <summary>Host side: takes the object and its children out of the scene, as a prefab asset.</summary>
        public static GameObject Make_Prefab(GameObject go)
        {
            go.isAsset = true;
            objects.Remove(go);
            foreach (var child in go.transform.children) Make_Prefab(child.gameObject);
            return go;
        }

        /// <summary>The active scene objects, in the order they were made.</summary>
        public static List<GameObject> Active_Objects() => objects.FindAll(go => go.activeInHierarchy);

        public static void Run(float seconds)
        {
            for (int i = 0, n = (int)Math.Round(seconds / Frame_Time); i < n; i++) Frame();
        }

        /// <summary>The left mouse button goes down for one frame at screen pixel x, y.</summary>
        public static void Click(float x, float y)
        {
            Input.mousePosition = new Vector3(x, y, 0);
            Input.mouse_Down_Frame = frame + 1;
            Frame();
        }

        public static void Hold(KeyCode key, float seconds)
        {
            Input.keys_Held.Add(key);
            Run(seconds);
            Input.keys_Held.Remove(key);
        }

        /// <summary>A finger press and release on a UI object: enter, down, up, click, exit.</summary>
        public static void Tap(GameObject target)
        {
            var data = new PointerEventData();
            Send<IPointerEnterHandler>(target, h => h.OnPointerEnter(data));
            Send<IPointerDownHandler>(target, h => h.OnPointerDown(data));
            data.pointerPress = target;
            Send<IPointerUpHandler>(target, h => h.OnPointerUp(data));
            Send<IPointerClickHandler>(target, h => h.OnPointerClick(data));
            data.pointerPress = null;
            Send<IPointerExitHandler>(target, h => h.OnPointerExit(data));
            Frame();
        }

        static void Send<T>(GameObject target, Action<T> call)
        {
            foreach (var c in target.components.ToArray())
                if (c is T handler && c is Behaviour b && b.isActiveAndEnabled) call(handler);
        }

        public static void Frame()
        {
            frame++;
            Time.time += Time.deltaTime;
            var behaviours = Behaviours();
            foreach (var b in behaviours)
                if (b.gameObject.activeInHierarchy && !b.destroyed) Awake(b);
            foreach (var b in behaviours)
                if (b.isActiveAndEnabled && !b.started) { b.started = true; Call(b, "Start"); }
            foreach (var b in behaviours)
                if (b.isActiveAndEnabled && b.started) Call(b, "Update");
            foreach (var c in coroutines.ToArray()) Step(c);
            coroutines.RemoveAll(c => c.done);
            foreach (var go in objects.ToArray())
                foreach (var c in go.components)
                    if (c is Animator a) a.Sample();
            GUI.labels.Clear();
            foreach (var b in Behaviours())
                if (b.isActiveAndEnabled && b.started) Call(b, "OnGUI");
            Run_Destroys();
        }

        static List<MonoBehaviour> Behaviours()
        {
            var list = new List<MonoBehaviour>();
            foreach (var go in objects)
                foreach (var c in go.components)
                    if (c is MonoBehaviour m) list.Add(m);
            return list;
        }

        internal static void Awake_Object(GameObject go)
        {
            if (!go.activeInHierarchy) return;
            foreach (var c in go.components.ToArray())
                if (c is MonoBehaviour m) Awake(m);
        }

        static void Awake(MonoBehaviour m)
        {
            if (m.awoken) return;
            m.awoken = true;
            Call(m, "Awake");
        }

        static void Call(MonoBehaviour m, string message)
        {
            for (var t = m.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
            {
                var method = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (method != null)
                {
                    try { method.Invoke(m, null); }
                    catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
                    return;
                }
            }
        }

        /// <summary>Runs a coroutine on to its next yield once its wait is over.</summary>
        internal static void Step(Coroutine c)
        {
            if (c.owner.destroyed || !c.owner.gameObject.activeInHierarchy) { c.done = true; return; }
            if (frame < c.resume_Frame || Time.time < c.resume_Time) return;
            bool more;
            try { more = c.routine.MoveNext(); }
            catch (Exception e) { Debug.LogException(e); more = false; }
            if (!more) { c.done = true; return; }
            c.resume_Frame = frame + 1;
            c.resume_Time = c.routine.Current is WaitForSeconds w ? Time.time + w.seconds : 0f;
        }

        static void Run_Destroys()
        {
            for (int i = 0; i < pending_Destroys.Count; i++)
            {
                var (obj, time) = pending_Destroys[i];
                if (time > Time.time && !obj.destroyed) continue;
                pending_Destroys.RemoveAt(i--);
                if (obj.destroyed) continue;
                if (obj is GameObject go) Destroy_Tree(go);
                else obj.destroyed = true;
            }
        }

        static void Destroy_Tree(GameObject go)
        {
            go.destroyed = true;
            foreach (var c in go.components)
            {
                if (c is MonoBehaviour m && m.awoken) Call(m, "OnDestroy");
                c.destroyed = true;
            }
            objects.Remove(go);
            foreach (var child in go.transform.children.ToArray()) Destroy_Tree(child.gameObject);
            go.transform.parent = null;
        }
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float timeScale = 1f;
        /// <summary>
        /// Each frame is a fixed 1/60 s scaled by timeScale, unlike Unity, where deltaTime is the
        /// measured length of the frame.
        /// </summary>
        public static float deltaTime => Host.Frame_Time * timeScale;
        public static float unscaledDeltaTime => Host.Frame_Time;
    }

    public enum KeyCode { UpArrow, DownArrow }

    public enum TouchPhase { Began }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    public static class Input
    {
        internal static int mouse_Down_Frame = -1;
        internal static readonly HashSet<KeyCode> keys_Held = new HashSet<KeyCode>();
        public static Vector3 mousePosition { get; internal set; }
        /// <summary>
        /// No touch is ever reported here, unlike Unity on a touch device, where the count follows
        /// the fingers on the screen.
        /// </summary>
        public static int touchCount => 0;
        public static Touch GetTouch(int index) => throw new ArgumentException("No touch " + index);
        public static bool GetMouseButtonDown(int button) => button == 0 && Host.frame == mouse_Down_Frame;
        public static bool GetKey(KeyCode key) => keys_Held.Contains(key);
    }

    public static class Screen
    {
        /// <summary>
        /// The size is fixed at 2200 by 1000, unlike Unity, which reports the real window or
        /// display size.
        /// </summary>
        public static int width => 2200;
        public static int height => 1000;
    }

    public static class QualitySettings
    {
        public static int antiAliasing;
    }

    public static class Application
    {
        /// <summary>The folder in PERSISTENT_DATA_PATH, else one under the user's local application data.</summary>
        public static string persistentDataPath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH");
                if (string.IsNullOrEmpty(path))
                    path = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Game");
                System.IO.Directory.CreateDirectory(path);
                return path;
            }
        }

        /// <summary>
        /// The URL is only printed, unlike Unity, which opens it in the system's browser.
        /// </summary>
        public static void OpenURL(string url) => Console.WriteLine("[url] " + url);
    }

    /// <summary>Writes to standard error, the player log.</summary>
    public static class Debug
    {
        public static void Log(object message) => Console.Error.WriteLine(message);
        public static void LogWarning(object message) => Console.Error.WriteLine("Warning: " + message);
        public static void LogException(Exception e) => Console.Error.WriteLine(e);
    }

    public enum TextAnchor { UpperLeft }

    public class GUIStyleState
    {
        public Color textColor;
    }

    public class GUIStyle
    {
        public TextAnchor alignment;
        public int fontSize;
        public GUIStyleState normal = new GUIStyleState();
    }

    public static class GUI
    {
        internal static readonly List<string> labels = new List<string>();

        /// <summary>Host side: the labels drawn in the last frame.</summary>
        public static IReadOnlyList<string> Drawn_Labels => labels;

        /// <summary>
        /// Only the text is recorded and the rect and style are ignored, unlike Unity, which draws
        /// the label.
        /// </summary>
        public static void Label(Rect position, string text, GUIStyle style) => labels.Add(text);
    }
}
