/*
 * Stand-in for the game's post-processing classes: only the members that 001_On's hook files
 * reflect on, with the same names, parameters, binding and return types. Each body leaves a
 * small visible trace (a return value, a field, a Material property or a CommandBuffer entry).
 * Hooked members are not inlined so that detours hold; each Uniforms has an explicit static
 * constructor so that its TypeInitializer exists.
 */
using System.Runtime.CompilerServices;
using UnityEngine.Rendering;

namespace UnityEngine.PostProcessing
{
    public sealed class BuiltinDebugViewsComponent
    {
        public static class Uniforms
        {
            public static string _DepthScale;
            static Uniforms() { _DepthScale = "_DepthScale"; }
        }

        public class ArrowArray
        {
            public int columnCount;
            public int rowCount;
            public bool released;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ArrowArray() { columnCount = -1; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void BuildMesh(int columns, int rows) { columnCount = columns; rowCount = rows; released = false; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Release() { released = true; }
        }

        public ArrowArray arrows;
        public bool enabled = true;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BuiltinDebugViewsComponent() { enabled = true; }

        /// <summary>
        /// This stub returns a fixed flag; the real component derives the flags from its debug
        /// mode.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DepthTextureMode GetCameraFlags() => DepthTextureMode.Depth;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CameraEvent GetCameraEvent() => CameraEvent.BeforeImageEffectsOpaque;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetName() => "Builtin Debug Views";

        /// <summary>
        /// This stub always records only the depth pass, whatever the mode; the real component
        /// picks the depth, depth-normals or motion-vectors pass by its debug mode.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PopulateCommandBuffer(CommandBuffer cb) { DepthPass(cb); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void DepthPass(CommandBuffer cb) { cb.Add("Depth"); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void DepthNormalsPass(CommandBuffer cb) { cb.Add("DepthNormals"); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void MotionVectorsPass(CommandBuffer cb) { cb.Add("MotionVectors"); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void PrepareArrows() { if (arrows == null) arrows = new ArrowArray(); arrows.BuildMesh(16, 9); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnDisable() { if (arrows != null) arrows.Release(); enabled = false; }
    }

    public sealed class ChromaticAberrationComponent
    {
        public static class Uniforms
        {
            public static string _ChromaticAberration_Amount;
            static Uniforms() { _ChromaticAberration_Amount = "_ChromaticAberration_Amount"; }
        }

        public float intensity;
        public bool enabled = true;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ChromaticAberrationComponent() { intensity = 0.1f; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnDisable() { enabled = false; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Prepare(Material uberMaterial) { uberMaterial.SetFloat(Uniforms._ChromaticAberration_Amount, intensity * 0.05f); }
    }

    public sealed class DitheringComponent
    {
        static class Uniforms
        {
            public static string _DitheringTex;
            static Uniforms() { _DitheringTex = "_DitheringTex"; }
        }

        public Texture[] noiseTextures;
        public int textureIndex;
        public bool enabled = true;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DitheringComponent() { textureIndex = 0; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnDisable() { noiseTextures = null; enabled = false; }

        /// <summary>
        /// This stub allocates 64 empty slots, where the real component loads 64 noise textures
        /// from resources.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void LoadNoiseTextures() { noiseTextures = new Texture[64]; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Prepare(Material uberMaterial)
        {
            if (noiseTextures == null) LoadNoiseTextures();
            if (++textureIndex >= 64) textureIndex = 0;
            // This stub writes the index as a float; the real component sets one of its noise
            // textures here.
            uberMaterial.SetFloat(Uniforms._DitheringTex, textureIndex);
        }
    }

    public sealed class EyeAdaptationComponent
    {
        static class Uniforms
        {
            public static string _Histogram;
            static Uniforms() { _Histogram = "_Histogram"; }
        }

        public bool firstFrame;
        public bool enabled;
        public int guiCalls;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public EyeAdaptationComponent() { firstFrame = true; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ResetHistory() { firstFrame = true; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnEnable() { enabled = true; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnDisable() { enabled = false; }

        /// <summary>
        /// These are fixed values in place of the ones the real component computes from its
        /// settings and the screen size.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Vector4 GetHistogramScaleOffsetRes() => new Vector4(1f / 18f, 9f / 18f, 1920f, 1080f);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Texture Prepare(RenderTexture source, Material uberMaterial)
        {
            firstFrame = false;
            uberMaterial.SetTexture(Uniforms._Histogram, source);
            return source;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnGUI() { guiCalls++; }
    }

    public sealed class AmbientOcclusionModel
    {
        public float intensity;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AmbientOcclusionModel() { Reset(); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Reset() { intensity = 1f; }
    }

    public sealed class AntialiasingModel
    {
        public struct FxaaQualitySettings
        {
            public static FxaaQualitySettings[] presets;
            static FxaaQualitySettings() { presets = new FxaaQualitySettings[5]; }
        }

        public struct FxaaConsoleSettings
        {
            public static FxaaConsoleSettings[] presets;
            static FxaaConsoleSettings() { presets = new FxaaConsoleSettings[5]; }
        }

        public int preset;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AntialiasingModel() { Reset(); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Reset() { preset = 2; }
    }

    public sealed class UserLutComponent
    {
        public static class Uniforms
        {
            public static string _UserLut;
            static Uniforms() { _UserLut = "_UserLut"; }
        }

        public Texture lut;
        public int guiCalls;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public UserLutComponent() { lut = new Texture { name = "lut" }; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Prepare(Material uberMaterial) { uberMaterial.SetTexture(Uniforms._UserLut, lut); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnGUI() { guiCalls++; }
    }

    public sealed class VignetteComponent
    {
        public static class Uniforms
        {
            public static string _Vignette_Intensity;
            static Uniforms() { _Vignette_Intensity = "_Vignette_Intensity"; }
        }

        public float intensity;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public VignetteComponent() { intensity = 0.45f; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Prepare(Material uberMaterial) { uberMaterial.SetFloat(Uniforms._Vignette_Intensity, intensity); }
    }
}
