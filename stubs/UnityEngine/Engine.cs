/*
 * Stand-in for the few engine types that the hook signatures name. It is not the engine: no
 * rendering, only plain state a hook can observe.
 */
using System.Collections.Generic;

namespace UnityEngine
{
    [System.Flags]
    public enum DepthTextureMode { None = 0, Depth = 1, DepthNormals = 2, MotionVectors = 4 }

    public struct Vector4
    {
        public float x, y, z, w;
        public Vector4(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
        public override string ToString() => $"({x}, {y}, {z}, {w})";
    }

    public class Texture
    {
        public string name;
    }

    public class RenderTexture : Texture
    {
    }

    public class Material
    {
        public readonly Dictionary<string, object> Properties = new Dictionary<string, object>();
        public void SetFloat(string name, float value) => Properties[name] = value;
        public void SetTexture(string name, Texture value) => Properties[name] = value;
    }
}

namespace UnityEngine.Rendering
{
    public enum CameraEvent { BeforeDepthTexture, AfterDepthTexture, BeforeImageEffectsOpaque, AfterImageEffects }

    public class CommandBuffer
    {
        public readonly List<string> Commands = new List<string>();
        public void Add(string command) => Commands.Add(command);
    }
}
