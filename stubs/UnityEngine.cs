// A stand-in for the Unity engine, with what src/ and example/ use. A rotation is kept as its turn
// about the vertical axis alone, as the scripts turn only about it. Sounds write a line, and
// isPlaying ignores one-shots.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public enum KeyCode
    {
        Space
    }

    public static class Time
    {
        public static float deltaTime;
        public static float time;
    }

    public static class Input
    {
        public static Dictionary<string, float> axes = new();
        public static HashSet<KeyCode> keys = new();

        /// <summary>
        /// An axis that was never set gives 0 here, where Unity throws an ArgumentException.
        /// </summary>
        public static float GetAxis(string name) => axes.GetValueOrDefault(name);

        public static bool GetKey(KeyCode key) => keys.Contains(key);
    }

    public struct Vector3
    {
        public static Vector3 forward = new Vector3(0, 0, 1);
        public float x, y, z;

        public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);

        public static Vector3 operator *(Vector3 v, float f) => new Vector3(v.x * f, v.y * f, v.z * f);
    }

    public struct Quaternion
    {
        public Vector3 eulerAngles;
    }

    public class Transform
    {
        public Vector3 position;
        public Quaternion localRotation;
        public Transform parent;

        public Quaternion rotation
        {
            get
            {
                Quaternion world = localRotation;
                world.eulerAngles.y += parent?.rotation.eulerAngles.y ?? 0;
                return world;
            }
            set
            {
                localRotation = value;
                localRotation.eulerAngles.y -= parent?.rotation.eulerAngles.y ?? 0;
            }
        }

        public void Translate(Vector3 v)
        {
            float heading = rotation.eulerAngles.y * System.MathF.PI / 180;
            float sin = System.MathF.Sin(heading);
            float cos = System.MathF.Cos(heading);
            position.x += v.x * cos + v.z * sin;
            position.y += v.y;
            position.z += v.z * cos - v.x * sin;
        }

        public void Rotate(Vector3 eulers) => localRotation.eulerAngles.y += eulers.y;
    }

    public class GameObject
    {
        public string name;
        public Transform transform = new();
        internal List<Component> m_Components = new();

        public GameObject(string name) => this.name = name;

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            m_Components.Add(component);
            Call(component, "Awake");
            return component;
        }

        public void SendMessage(string methodName)
        {
            foreach (Component component in m_Components)
            {
                Call(component, methodName);
            }
        }

        private static void Call(Component component, string methodName)
        {
            // A component without the method is skipped without a word, where Unity's SendMessage
            // logs an error when no component receives it.
            component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
        }
    }

    public class Component
    {
        public GameObject gameObject;

        public Transform transform => gameObject.transform;

        public T GetComponent<T>() where T : Component => (T)gameObject.m_Components.Find(c => c is T);
    }

    public class MonoBehaviour : Component
    {
    }

    public class Rigidbody : Component
    {
        public bool isKinematic;
    }

    public class AudioClip
    {
        public string name;
        public float length;

        /// <summary>
        /// This does nothing here; in Unity it loads the clip's data and returns whether that
        /// worked.
        /// </summary>
        public void LoadAudioData()
        {
        }
    }

    public class AudioSource : Component
    {
        public float pitch = 1;
        public float volume = 1;
        public AudioClip clip;
        private float m_End;
        private float? m_PausedAt;

        public bool isPlaying => m_PausedAt == null && Time.time < m_End;

        public void Play()
        {
            m_End = Time.time + clip.length;
            m_PausedAt = null;
            PlayOneShot(clip);
        }

        public void PlayOneShot(AudioClip sound) => System.Console.WriteLine(gameObject.name + " plays " + sound.name);

        public void Pause() => m_PausedAt ??= Time.time;

        public void UnPause()
        {
            m_End += Time.time - (m_PausedAt ?? Time.time);
            m_PausedAt = null;
        }
    }
}

namespace UnityEngine.UI
{
    public class Slider
    {
    }
}
