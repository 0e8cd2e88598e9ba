/*
 * Gives mods two interception points on VignetteComponent: its Prepare(Material) method and its
 * parameterless instance constructor. In the On namespace, each point has an orig_/hook_ delegate
 * pair and a static event. The event's add and remove pass the reflected target and the subscriber
 * to HookEndpointManager.Add and Remove. In the IL namespace, events of the same names take
 * ILContext.Manipulator callbacks and route them to Modify and Unmodify, with the On hook type as
 * the generic key. Every accessor looks up its target afresh.
 */
namespace On.UnityEngine.PostProcessing {
    public static class VignetteComponent {
        /// <summary>
        /// The vignette component instance arrives as self, followed by the Material that Prepare
        /// was called with.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_Prepare(global::UnityEngine.PostProcessing.VignetteComponent self, global::UnityEngine.Material uberMaterial);
        /// <summary>
        /// Calling orig with self and a Material runs the original Prepare. A hook can run code
        /// before or after that call, pass a different Material, or leave the call out.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_Prepare(VignetteComponent.orig_Prepare orig, global::UnityEngine.PostProcessing.VignetteComponent self, global::UnityEngine.Material uberMaterial);
        /// <summary>
        /// Each += adds one more hook on Prepare, and -= with that same delegate removes it.
        /// </summary>
        public static event VignetteComponent.hook_Prepare Prepare {
            add {
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<VignetteComponent.hook_Prepare>((global::System.Reflection.MethodBase)(
#pragma warning disable CS0618
                    typeof(global::UnityEngine.PostProcessing.VignetteComponent)
#pragma warning restore CS0618
                    .GetMethod("Prepare", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(global::UnityEngine.Material) }, null)), value);
            }
            // Must resolve the same method as add, so any change to the lookup has to be made in
            // both places.
            remove {
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<VignetteComponent.hook_Prepare>((global::System.Reflection.MethodBase)(
#pragma warning disable CS0618
                    typeof(global::UnityEngine.PostProcessing.VignetteComponent)
#pragma warning restore CS0618
                    .GetMethod("Prepare", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(global::UnityEngine.Material) }, null)), value);
            }
        }
        /// <summary>
        /// Shape of the original constructor: only the new instance, with no arguments.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_ctor(global::UnityEngine.PostProcessing.VignetteComponent self);
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_ctor(VignetteComponent.orig_ctor orig, global::UnityEngine.PostProcessing.VignetteComponent self);
        /// <summary>
        /// While installed, these hooks run whenever a VignetteComponent is built through the
        /// parameterless constructor. Not calling orig skips that constructor's body for the
        /// object.
        /// </summary>
        public static event VignetteComponent.hook_ctor ctor {
            add {
                // Static is absent from the flags, so this lookup matches the parameterless
                // instance constructor and never the type's static constructor.
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<VignetteComponent.hook_ctor>((global::System.Reflection.MethodBase)(
#pragma warning disable CS0618
                    typeof(global::UnityEngine.PostProcessing.VignetteComponent)
#pragma warning restore CS0618
                    .GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null)), value);
            }
            remove {
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<VignetteComponent.hook_ctor>((global::System.Reflection.MethodBase)(
#pragma warning disable CS0618
                    typeof(global::UnityEngine.PostProcessing.VignetteComponent)
#pragma warning restore CS0618
                    .GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null)), value);
            }
        }
        /// <summary>
        /// Static-constructor delegate shapes for the nested Uniforms type: the original takes
        /// nothing, and the hook receives only that original.
        /// </summary>
        public static class Uniforms {
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void orig_cctor();
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void hook_cctor(VignetteComponent.Uniforms.orig_cctor orig);
        }
    }
}
namespace IL.UnityEngine.PostProcessing {
    /// <summary>
    /// Same targets as the On class, but these events edit method bodies at the instruction level
    /// through ILContext.Manipulator.
    /// </summary>
    public static class VignetteComponent {
        public static event global::MonoMod.Cil.ILContext.Manipulator Prepare {
            // The type argument is the On hook_Prepare delegate and the reflected method is the
            // same Prepare(Material), which ties this IL edit to the endpoint the On event uses.
            add => global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.UnityEngine.PostProcessing.VignetteComponent.hook_Prepare>((global::System.Reflection.MethodBase)(
#pragma warning disable CS0618
                typeof(global::UnityEngine.PostProcessing.VignetteComponent)
#pragma warning restore CS0618
                .GetMethod("Prepare", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(global::UnityEngine.Material) }, null)), value);
            // Removes the manipulator passed to it, after finding Prepare through the same lookup
            // as add.
            remove => global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<global::On.UnityEngine.PostProcessing.VignetteComponent.hook_Prepare>((global::System.Reflection.MethodBase)(
#pragma warning disable CS0618
                typeof(global::UnityEngine.PostProcessing.VignetteComponent)
#pragma warning restore CS0618
                .GetMethod("Prepare", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(global::UnityEngine.Material) }, null)), value);
        }
        public static event global::MonoMod.Cil.ILContext.Manipulator ctor {
            // Rewrites the parameterless instance constructor. The hook_ctor type argument pairs
            // it with the On ctor event.
            add => global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.UnityEngine.PostProcessing.VignetteComponent.hook_ctor>((global::System.Reflection.MethodBase)(
#pragma warning disable CS0618
                typeof(global::UnityEngine.PostProcessing.VignetteComponent)
#pragma warning restore CS0618
                .GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null)), value);
            remove => global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<global::On.UnityEngine.PostProcessing.VignetteComponent.hook_ctor>((global::System.Reflection.MethodBase)(
#pragma warning disable CS0618
                typeof(global::UnityEngine.PostProcessing.VignetteComponent)
#pragma warning restore CS0618
                .GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null)), value);
        }
        public static class Uniforms {
        }
    }
}
