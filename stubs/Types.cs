// Stand-in for the Unity engine: the plain values, assets and components that the scripts in src/
// use, with only the members that they call.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public struct Quaternion
    {
        public static Quaternion identity => new Quaternion();
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color white => new Color(1, 1, 1, 1);

        /// <summary>
        /// Each channel is scaled to 0–255 and rounded, so white prints RGBA(255, 255, 255, 255),
        /// where Unity's Color prints the 0–1 floats with three decimals.
        /// </summary>
        public override string ToString() => $"RGBA({Math.Round(r * 255)}, {Math.Round(g * 255)}, {Math.Round(b * 255)}, {Math.Round(a * 255)})";
    }

    public struct Color32
    {
        public byte r, g, b, a;

        public Color32(byte r, byte g, byte b, byte a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static implicit operator Color(Color32 c) => new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
    }

    /// <summary>A blank placeholder: the art is not here, only its name.</summary>
    public class Sprite : Object
    {
        public Sprite(string name)
        {
            this.name = name;
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public class AudioSource : Behaviour
    {
        /// <summary>
        /// Plays no sound: it only prints the object's name, where Unity would play the source's
        /// clip.
        /// </summary>
        public void Play() => Console.WriteLine("(sound: " + gameObject.name + ")");
    }

    public class TextMesh : Component
    {
        public string text = "";
    }

    public class Collider : Component
    {
    }

    public static class Physics
    {
        static readonly HashSet<(Collider, Collider)> ignored = new HashSet<(Collider, Collider)>();

        public static void IgnoreCollision(Collider collider1, Collider collider2, bool ignore)
        {
            if (ignore)
                ignored.Add((collider1, collider2));
            else
                ignored.Remove((collider1, collider2));
        }

        public static bool GetIgnoreCollision(Collider collider1, Collider collider2) => ignored.Contains((collider1, collider2)) || ignored.Contains((collider2, collider1));
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
        public Color color = Color.white;
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
        public Color color = Color.white;

        /// <summary>The alpha that CrossFadeAlpha sets; the engine keeps it apart from color.</summary>
        public float alpha { get; private set; } = 1;

        /// <summary>Sets the alpha at once: this stand-in draws no fades.</summary>
        public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale) => this.alpha = alpha;
    }
}
