// Stand-in for the Unity engine, the scripts' host (not rebuilt): the members the project's code
// calls, and the hooks by which the host (example/, tests/) drives it.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum SendMessageOptions { DontRequireReceiver }

    public enum KeyCode { Escape }

    public enum NetworkReachability { NotReachable, ReachableViaLocalAreaNetwork }

    public class Component
    {
        public GameObject gameObject;

        public Animation animation => this.gameObject.GetComponent<Animation>();
    }

    public class MonoBehaviour : Component
    {
    }

    public class Animation : Component
    {
        public string playing;

        public void Play(string clip) { this.playing = clip; }

        public void Stop() { this.playing = null; }
    }

    public class AudioClip
    {
        public string name;
    }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public bool isPlaying;
        public AudioClip lastPlayed; // for the host: the clip it played last

        public void Play()
        {
            this.isPlaying = true;
            this.lastPlayed = this.clip;
        }

        public void Stop() { this.isPlaying = false; }

        public void PlayOneShot(AudioClip clip) { this.lastPlayed = clip; }
    }

    public class GameObject
    {
        public static List<GameObject> live = new List<GameObject>(); // the loaded scene
        public string name;
        public bool activeSelf = true;
        List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            GameObject.live.Add(this);
        }

        public static GameObject Find(string name)
        {
            return GameObject.live.FirstOrDefault(o => o.activeSelf && o.name == name);
        }

        public void SetActive(bool value) { this.activeSelf = value; }

        public T GetComponent<T>() where T : Component
        {
            return this.components.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            this.components.Add(component);
            return component;
        }

        // Calls the method of that name on each component at once, with the value where it takes one.
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            foreach (var component in this.components.ToArray())
            {
                var method = component.GetType().GetMethod(methodName);
                method?.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
            }
        }
    }

    public static class Input
    {
        static KeyCode? down;

        public static bool GetKeyDown(KeyCode key) { return Input.down == key; }

        public static void ResetInputAxes() { Input.down = null; }

        // For the host: holds the key down for the one frame that frame runs.
        public static void PressForFrame(KeyCode key, Action frame)
        {
            Input.down = key;
            frame();
            Input.down = null;
        }
    }

    public static class Application
    {
        public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        public static string persistentDataPath; // the host sets the folder
        public static string lastURL; // the device's browser is not rebuilt: it keeps the address

        public static void OpenURL(string url)
        {
            Application.lastURL = url;
            Console.WriteLine("OpenURL " + url);
        }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }
}
