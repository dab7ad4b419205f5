// Stand-in for the Unity engine: the built-in components and assets that the game's scripts use.
// Art and sound are placeholders that have only a name; a playing clip is written to the console.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider2D : Behaviour
    {
    }

    public class BoxCollider2D : Collider2D
    {
    }

    public class Collision2D
    {
    }

    public class Animator : Behaviour
    {
        internal Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value)
        {
            bools[name] = value;
        }

        public bool GetBool(string name)
        {
            return bools.TryGetValue(name, out bool value) && value;
        }

        internal override Component Copy()
        {
            Animator copy = (Animator)base.Copy();
            copy.bools = new Dictionary<string, bool>(bools);
            return copy;
        }
    }

    public class AudioClip : Object
    {
    }

    public class Sprite : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1;
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            Sound(clip);
        }

        public void Stop()
        {
            isPlaying = false;
        }

        public void PlayOneShot(AudioClip oneShot)
        {
            Sound(oneShot);
        }

        private static void Sound(AudioClip played)
        {
            Console.WriteLine("sound: " + played?.name);
        }
    }

    public class Material : Object
    {
        private readonly Dictionary<string, Vector4> vectors = new Dictionary<string, Vector4>();

        public Vector4 GetVector(string name)
        {
            return vectors.TryGetValue(name, out Vector4 value) ? value : default;
        }

        public void SetVector(string name, Vector4 value)
        {
            vectors[name] = value;
        }
    }

    public class SpriteRenderer : Behaviour
    {
        private Material ownMaterial;

        public Sprite sprite { get; set; }
        public Material material => ownMaterial ??= new Material();
    }

    public class TextMesh : Component
    {
        public string text { get; set; }
    }

    public class Camera : Behaviour
    {
        public float orthographicSize { get; set; } = 5;

        public static Camera main
        {
            get
            {
                foreach (GameObject obj in Engine.objects)
                {
                    Camera camera = obj.GetComponent<Camera>();
                    if (camera != null && camera.enabled && obj.activeInHierarchy) return camera;
                }
                return null;
            }
        }
    }
}
