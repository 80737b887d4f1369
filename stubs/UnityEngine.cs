// Stands in for the Unity engine, renderer included: only the members that src/ and example/Host.cs call.
// Nothing is drawn; GUI writes each box and button it would draw as one line.
using System;

namespace UnityEngine
{
    // The engine calls Start, OnTriggerEnter and OnGUI only on scripts of this kind on a GameObject.
    public class MonoBehaviour
    {
    }

    public class GUIStyle
    {
    }

    public class Texture2D
    {
    }

    public class AudioClip
    {
    }

    public class GameObject
    {
        public string name;
        public bool activeSelf;

        public GameObject(string name)
        {
            this.name = name;
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            return new T();
        }
    }

    public class Collider
    {
        public GameObject gameObject;
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Screen
    {
        public static int width;
        public static int height;
    }

    public static class Time
    {
        public static float timeScale;
        // Scaled game time: the host adds each frame's length times timeScale.
        public static float time;
    }

    public class WaitForSeconds
    {
        public float endTime;

        public WaitForSeconds(float seconds)
        {
            endTime = Time.time + seconds;
        }

        public bool keepWaiting
        {
            get { return Time.time < endTime; }
        }
    }

    public static class Application
    {
        // The build's scene names in build order, set by the host.
        public static string[] scenes;
        public static int loadedLevel;

        public static void LoadLevel(int index)
        {
            loadedLevel = index;
            Console.WriteLine("Loaded level " + index + " " + scenes[index]);
        }

        public static void LoadLevel(string name)
        {
            LoadLevel(Array.IndexOf(scenes, name));
        }
    }

    public struct Rect
    {
        public float x;
        public float y;
        public float width;
        public float height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }

    public static class GUI
    {
        // The host's click point in screen pixels, or null; the first button under it takes it.
        public static (float x, float y)? click;
        static Rect group;

        public static void BeginGroup(Rect position)
        {
            group = position;
        }

        public static void EndGroup()
        {
            group = new Rect();
        }

        public static void Box(Rect position, string text, GUIStyle style)
        {
            Console.WriteLine("Box \"" + text + "\" at " + OnScreen(position));
        }

        public static bool Button(Rect position, Texture2D image, GUIStyle style)
        {
            Console.WriteLine("Button at " + OnScreen(position));
            float x = group.x + position.x;
            float y = group.y + position.y;
            bool pressed = click != null && click.Value.x >= x && click.Value.x < x + position.width
                && click.Value.y >= y && click.Value.y < y + position.height;
            if (pressed)
            {
                click = null;
            }
            return pressed;
        }

        static string OnScreen(Rect position)
        {
            return (group.x + position.x) + "," + (group.y + position.y) + " " + position.width + "x" + position.height;
        }
    }
}
