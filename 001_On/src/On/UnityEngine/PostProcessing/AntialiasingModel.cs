/*
 * Provides mod hook points on AntialiasingModel: its parameterless Reset method and its
 * parameterless instance constructor. Both can be hooked by wrapping, in the On namespace, or by
 * editing their IL, in the IL namespace. On events pass the subscriber and the reflected target to
 * HookEndpointManager.Add and Remove. IL events pass an ILContext.Manipulator to Modify and
 * Unmodify, using the On hook delegate type as the key. The nested types FxaaQualitySettings and
 * FxaaConsoleSettings get only static-constructor delegate shapes. Each accessor repeats its
 * reflection lookup, so add and remove must stay in step.
 */
namespace On.UnityEngine.PostProcessing {
    public static class AntialiasingModel {
        /// <summary>
        /// The model instance is the only parameter, matching a Reset that takes no arguments.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_Reset(global::UnityEngine.PostProcessing.AntialiasingModel self);
        /// <summary>
        /// The hook receives orig plus self. Calling orig(self) runs the original Reset, and code
        /// placed before or after that call can inspect or adjust the model around it.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_Reset(AntialiasingModel.orig_Reset orig, global::UnityEngine.PostProcessing.AntialiasingModel self);
        /// <summary>
        /// Use one += per hook. A -= needs the same delegate instance that was used when adding.
        /// </summary>
        public static event AntialiasingModel.hook_Reset Reset {
            add {
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<AntialiasingModel.hook_Reset>((global::System.Reflection.MethodBase)(
#pragma warning disable CS0618
                    typeof(global::UnityEngine.PostProcessing.AntialiasingModel)
#pragma warning restore CS0618
                    .GetMethod("Reset", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null)), value);
            }
            // Uses the same lookup as add, so a change to one must be copied to the other.
            remove {
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<AntialiasingModel.hook_Reset>((global::System.Reflection.MethodBase)(
#pragma warning disable CS0618
                    typeof(global::UnityEngine.PostProcessing.AntialiasingModel)
#pragma warning restore CS0618
                    .GetMethod("Reset", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null)), value);
            }
        }
        /// <summary>
        /// The constructor's original shape: only the object being built.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_ctor(global::UnityEngine.PostProcessing.AntialiasingModel self);
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_ctor(AntialiasingModel.orig_ctor orig, global::UnityEngine.PostProcessing.AntialiasingModel self);
        /// <summary>
        /// Wraps the parameterless instance constructor. While installed, hooks run on every
        /// construction that goes through it.
        /// </summary>
        public static event AntialiasingModel.hook_ctor ctor {
            add {
                // BindingFlags.Instance without Static keeps the static constructor out of this
                // match.
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<AntialiasingModel.hook_ctor>((global::System.Reflection.MethodBase)(
#pragma warning disable CS0618
                    typeof(global::UnityEngine.PostProcessing.AntialiasingModel)
#pragma warning restore CS0618
                    .GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null)), value);
            }
            remove {
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<AntialiasingModel.hook_ctor>((global::System.Reflection.MethodBase)(
#pragma warning disable CS0618
                    typeof(global::UnityEngine.PostProcessing.AntialiasingModel)
#pragma warning restore CS0618
                    .GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null)), value);
            }
        }
        /// <summary>
        /// Shape for hooking the FxaaQualitySettings static constructor: it takes no arguments, and
        /// a hook gets only the original to call.
        /// </summary>
        public static class FxaaQualitySettings {
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void orig_cctor();
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void hook_cctor(AntialiasingModel.FxaaQualitySettings.orig_cctor orig);
        }
        /// <summary>
        /// The same static-constructor shape, for FxaaConsoleSettings.
        /// </summary>
        public static class FxaaConsoleSettings {
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void orig_cctor();
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void hook_cctor(AntialiasingModel.FxaaConsoleSettings.orig_cctor orig);
        }
    }
}
namespace IL.UnityEngine.PostProcessing {
    /// <summary>
    /// IL-level edits of the same Reset and constructor.
    /// </summary>
    public static class AntialiasingModel {
        public static event global::MonoMod.Cil.ILContext.Manipulator Reset {
            // Modify is keyed by hook_Reset and the reflected parameterless Reset. The manipulator
            // edits that method's body.
            add => global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.UnityEngine.PostProcessing.AntialiasingModel.hook_Reset>((global::System.Reflection.MethodBase)(
#pragma warning disable CS0618
                typeof(global::UnityEngine.PostProcessing.AntialiasingModel)
#pragma warning restore CS0618
                .GetMethod("Reset", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null)), value);
            // Unmodify uses the same manipulator and the same lookup as the add.
            remove => global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<global::On.UnityEngine.PostProcessing.AntialiasingModel.hook_Reset>((global::System.Reflection.MethodBase)(
#pragma warning disable CS0618
                typeof(global::UnityEngine.PostProcessing.AntialiasingModel)
#pragma warning restore CS0618
                .GetMethod("Reset", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null)), value);
        }
        public static event global::MonoMod.Cil.ILContext.Manipulator ctor {
            // Edits the parameterless instance constructor, keyed by hook_ctor.
            add => global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.UnityEngine.PostProcessing.AntialiasingModel.hook_ctor>((global::System.Reflection.MethodBase)(
#pragma warning disable CS0618
                typeof(global::UnityEngine.PostProcessing.AntialiasingModel)
#pragma warning restore CS0618
                .GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null)), value);
            // Removal resolves the constructor the same way as add.
            remove => global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<global::On.UnityEngine.PostProcessing.AntialiasingModel.hook_ctor>((global::System.Reflection.MethodBase)(
#pragma warning disable CS0618
                typeof(global::UnityEngine.PostProcessing.AntialiasingModel)
#pragma warning restore CS0618
                .GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null)), value);
        }
    }
}
