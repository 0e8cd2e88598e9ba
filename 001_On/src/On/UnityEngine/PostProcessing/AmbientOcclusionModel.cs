/*
 * Exposes AmbientOcclusionModel's parameterless Reset method and its parameterless instance
 * constructor to mod hooks. On-namespace events wrap a subscriber around the target by handing it,
 * with the reflected MethodBase, to HookEndpointManager.Add, and take it out again with Remove.
 * IL-namespace events of the same names instead hand an ILContext.Manipulator to Modify and
 * Unmodify. Reset and the constructor both take no arguments, so every delegate here carries only
 * the model instance and each lookup uses an empty parameter array.
 */
namespace On.UnityEngine.PostProcessing {
    public static class AmbientOcclusionModel {
        /// <summary>
        /// Reset takes nothing besides the model instance.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_Reset(global::UnityEngine.PostProcessing.AmbientOcclusionModel self);
        /// <summary>
        /// A hook can call orig(self) to let the game's Reset run, or return without calling it to
        /// skip the original Reset for that call.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_Reset(AmbientOcclusionModel.orig_Reset orig, global::UnityEngine.PostProcessing.AmbientOcclusionModel self);
        /// <summary>
        /// Adding and removing must use the same delegate. The lookup inside both accessors is
        /// identical.
        /// </summary>
        public static event AmbientOcclusionModel.hook_Reset Reset {
            add {
                // GetMethod with an empty Type array matches only a Reset that takes no
                // parameters. NonPublic in the flags lets it match even when Reset is not public.
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<AmbientOcclusionModel.hook_Reset>((global::System.Reflection.MethodBase)(
#pragma warning disable CS0618
                    typeof(global::UnityEngine.PostProcessing.AmbientOcclusionModel)
#pragma warning restore CS0618
                    .GetMethod("Reset", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null)), value);
            }
            // Resolves Reset again instead of keeping a reference from add.
            remove {
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<AmbientOcclusionModel.hook_Reset>((global::System.Reflection.MethodBase)(
#pragma warning disable CS0618
                    typeof(global::UnityEngine.PostProcessing.AmbientOcclusionModel)
#pragma warning restore CS0618
                    .GetMethod("Reset", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null)), value);
            }
        }
        /// <summary>
        /// Constructor shape: the instance being built, and no arguments.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_ctor(global::UnityEngine.PostProcessing.AmbientOcclusionModel self);
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_ctor(AmbientOcclusionModel.orig_ctor orig, global::UnityEngine.PostProcessing.AmbientOcclusionModel self);
        /// <summary>
        /// While installed, subscribers run when the model is built through its parameterless
        /// instance constructor.
        /// </summary>
        public static event AmbientOcclusionModel.hook_ctor ctor {
            add {
                // GetConstructor gets no name: the empty parameter array picks the parameterless
                // constructor, and without the Static flag the static constructor cannot match.
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<AmbientOcclusionModel.hook_ctor>((global::System.Reflection.MethodBase)(
#pragma warning disable CS0618
                    typeof(global::UnityEngine.PostProcessing.AmbientOcclusionModel)
#pragma warning restore CS0618
                    .GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null)), value);
            }
            remove {
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<AmbientOcclusionModel.hook_ctor>((global::System.Reflection.MethodBase)(
#pragma warning disable CS0618
                    typeof(global::UnityEngine.PostProcessing.AmbientOcclusionModel)
#pragma warning restore CS0618
                    .GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null)), value);
            }
        }
    }
}
namespace IL.UnityEngine.PostProcessing {
    /// <summary>
    /// IL-level events for the same two targets.
    /// </summary>
    public static class AmbientOcclusionModel {
        public static event global::MonoMod.Cil.ILContext.Manipulator Reset {
            // Keyed by the On hook_Reset delegate type and the same reflected Reset, so this IL
            // edit and On hooks on Reset share one endpoint.
            add => global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.UnityEngine.PostProcessing.AmbientOcclusionModel.hook_Reset>((global::System.Reflection.MethodBase)(
#pragma warning disable CS0618
                typeof(global::UnityEngine.PostProcessing.AmbientOcclusionModel)
#pragma warning restore CS0618
                .GetMethod("Reset", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null)), value);
            // Removes the manipulator passed to it from the same Reset endpoint.
            remove => global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<global::On.UnityEngine.PostProcessing.AmbientOcclusionModel.hook_Reset>((global::System.Reflection.MethodBase)(
#pragma warning disable CS0618
                typeof(global::UnityEngine.PostProcessing.AmbientOcclusionModel)
#pragma warning restore CS0618
                .GetMethod("Reset", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null)), value);
        }
        public static event global::MonoMod.Cil.ILContext.Manipulator ctor {
            // Instruction edits for the parameterless constructor, keyed by hook_ctor.
            add => global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.UnityEngine.PostProcessing.AmbientOcclusionModel.hook_ctor>((global::System.Reflection.MethodBase)(
#pragma warning disable CS0618
                typeof(global::UnityEngine.PostProcessing.AmbientOcclusionModel)
#pragma warning restore CS0618
                .GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null)), value);
            remove => global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<global::On.UnityEngine.PostProcessing.AmbientOcclusionModel.hook_ctor>((global::System.Reflection.MethodBase)(
#pragma warning disable CS0618
                typeof(global::UnityEngine.PostProcessing.AmbientOcclusionModel)
#pragma warning restore CS0618
                .GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null)), value);
        }
    }
}
