// Stand-in for the Unity engine's rendering, sound and animation components: nothing is drawn or
// played; each keeps what the scripts set so that a run can read it.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Texture : Object { }

    /// <summary>A video texture; Play only records that it plays.</summary>
    public class MovieTexture : Texture
    {
        public bool isPlaying;
        public void Play() { isPlaying = true; }
    }

    public class Sprite : Object { }

    public class Material : Object
    {
        public Color color = Color.white;
        public Texture mainTexture;
        internal Material Copy() { return new Material { name = name, color = color, mainTexture = mainTexture }; }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        /// <summary>This renderer's own material.</summary>
        public Material material = new Material();
    }

    public class MeshRenderer : Renderer { }

    public class TrailRenderer : Renderer { }

    public enum DepthTextureMode { None = 0, Depth = 1, DepthNormals = 2, MotionVectors = 4 }

    public class Camera : Behaviour
    {
        public DepthTextureMode depthTextureMode = DepthTextureMode.None;
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying;
        public int playCount;
        public void Play() { isPlaying = true; playCount++; }
        public void Stop() { isPlaying = false; }
    }

    public class Animator : Behaviour
    {
        internal readonly Dictionary<string, bool> parameters = new Dictionary<string, bool>();
        public void SetBool(string name, bool value) { parameters[name] = value; }
        public bool GetBool(string name) { return parameters.TryGetValue(name, out bool v) && v; }
    }

    public class ParticleSystem : Component
    {
        public bool enableEmission = true;
    }
}
