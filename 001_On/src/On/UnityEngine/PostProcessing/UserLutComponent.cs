/*
 * Lets mod code run around, or in place of, the Prepare(Material) method, the OnGUI() method and
 * the parameterless constructor of UserLutComponent, or rewrite their IL. In the On namespace,
 * each target gets an orig_ delegate shaped like the method, with the instance first and then its
 * arguments, and a hook_ delegate that also receives that orig_. Its static event passes each
 * subscriber to MonoMod's HookEndpointManager through Add and Remove. The IL namespace has events
 * of the same names that take ILContext.Manipulator callbacks and route them through Modify and
 * Unmodify. Each accessor finds its target by reflection on every call and shares no state with
 * the others.
 */
namespace On.UnityEngine.PostProcessing {
    public static class UserLutComponent {
        /// <summary>
        /// Signature of the target as a hook sees it: the component instance comes first as self,
        /// followed by the Material that Prepare was called with.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_Prepare(global::UnityEngine.PostProcessing.UserLutComponent self, global::UnityEngine.Material uberMaterial);
        /// <summary>
        /// A Prepare hook receives the original, or the next hook in line, as orig, plus the same
        /// arguments. Invoking orig(self, uberMaterial) runs the game's Prepare. Returning without
        /// calling it skips that work, and passing a different Material changes what the original
        /// receives.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_Prepare(UserLutComponent.orig_Prepare orig, global::UnityEngine.PostProcessing.UserLutComponent self, global::UnityEngine.Material uberMaterial);
        /// <summary>
        /// Subscribing with += installs the hook and -= removes it. Both accessors resolve the same
        /// target, so removal must pass the same delegate instance that was added.
        /// </summary>
        public static event UserLutComponent.hook_Prepare Prepare {
            add {
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<UserLutComponent.hook_Prepare>((global::System.Reflection.MethodBase)(
#pragma warning disable CS0618
                    typeof(global::UnityEngine.PostProcessing.UserLutComponent)
#pragma warning restore CS0618
                    .GetMethod("Prepare", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(global::UnityEngine.Material) }, null)), value);
            }
            // Repeats the lookup from add instead of reusing a stored result, so both accessors
            // must keep the same name, flags and parameter types to reach the same method.
            remove {
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<UserLutComponent.hook_Prepare>((global::System.Reflection.MethodBase)(
#pragma warning disable CS0618
                    typeof(global::UnityEngine.PostProcessing.UserLutComponent)
#pragma warning restore CS0618
                    .GetMethod("Prepare", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(global::UnityEngine.Material) }, null)), value);
            }
        }
        /// <summary>
        /// OnGUI takes no arguments, so the original's shape is only the instance.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_OnGUI(global::UnityEngine.PostProcessing.UserLutComponent self);
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_OnGUI(UserLutComponent.orig_OnGUI orig, global::UnityEngine.PostProcessing.UserLutComponent self);
        public static event UserLutComponent.hook_OnGUI OnGUI {
            add {
                // An empty Type array limits GetMethod to the parameterless OnGUI. With {
                // typeof(Material) } it would look for a different overload.
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<UserLutComponent.hook_OnGUI>((global::System.Reflection.MethodBase)(
#pragma warning disable CS0618
                    typeof(global::UnityEngine.PostProcessing.UserLutComponent)
#pragma warning restore CS0618
                    .GetMethod("OnGUI", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null)), value);
            }
            remove {
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<UserLutComponent.hook_OnGUI>((global::System.Reflection.MethodBase)(
#pragma warning disable CS0618
                    typeof(global::UnityEngine.PostProcessing.UserLutComponent)
#pragma warning restore CS0618
                    .GetMethod("OnGUI", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null)), value);
            }
        }
        /// <summary>
        /// For the constructor, self is the instance being built. A hook that skips orig leaves
        /// that constructor's body unrun on the object.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_ctor(global::UnityEngine.PostProcessing.UserLutComponent self);
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_ctor(UserLutComponent.orig_ctor orig, global::UnityEngine.PostProcessing.UserLutComponent self);
        public static event UserLutComponent.hook_ctor ctor {
            add {
                // GetConstructor takes no name: the flags plus the empty parameter array select
                // the parameterless instance constructor, public or not. The static constructor
                // cannot match, because Static is not among the flags.
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Add<UserLutComponent.hook_ctor>((global::System.Reflection.MethodBase)(
#pragma warning disable CS0618
                    typeof(global::UnityEngine.PostProcessing.UserLutComponent)
#pragma warning restore CS0618
                    .GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null)), value);
            }
            remove {
                global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Remove<UserLutComponent.hook_ctor>((global::System.Reflection.MethodBase)(
#pragma warning disable CS0618
                    typeof(global::UnityEngine.PostProcessing.UserLutComponent)
#pragma warning restore CS0618
                    .GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null)), value);
            }
        }
        /// <summary>
        /// Delegate shapes for the nested Uniforms type's static constructor. It has no instance or
        /// arguments, so the original is parameterless and a hook gets only that original.
        /// </summary>
        public static class Uniforms {
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void orig_cctor();
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void hook_cctor(UserLutComponent.Uniforms.orig_cctor orig);
        }
    }
}
namespace IL.UnityEngine.PostProcessing {
    /// <summary>
    /// Instruction-level counterpart of the On class: each event takes an ILContext.Manipulator
    /// that edits the target method's body instead of wrapping calls to it.
    /// </summary>
    public static class UserLutComponent {
        public static event global::MonoMod.Cil.ILContext.Manipulator Prepare {
            // Modify gets the On hook_Prepare delegate type as its type argument and the same
            // reflected Prepare(Material) as the On event, so both kinds of hook address one
            // endpoint.
            add => global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.UnityEngine.PostProcessing.UserLutComponent.hook_Prepare>((global::System.Reflection.MethodBase)(
#pragma warning disable CS0618
                typeof(global::UnityEngine.PostProcessing.UserLutComponent)
#pragma warning restore CS0618
                .GetMethod("Prepare", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(global::UnityEngine.Material) }, null)), value);
            // Unmodify removes the manipulator handed to it, after repeating the same lookup as
            // add.
            remove => global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<global::On.UnityEngine.PostProcessing.UserLutComponent.hook_Prepare>((global::System.Reflection.MethodBase)(
#pragma warning disable CS0618
                typeof(global::UnityEngine.PostProcessing.UserLutComponent)
#pragma warning restore CS0618
                .GetMethod("Prepare", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(global::UnityEngine.Material) }, null)), value);
        }
        public static event global::MonoMod.Cil.ILContext.Manipulator OnGUI {
            // Targets the parameterless OnGUI and is keyed by the On hook_OnGUI type.
            add => global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.UnityEngine.PostProcessing.UserLutComponent.hook_OnGUI>((global::System.Reflection.MethodBase)(
#pragma warning disable CS0618
                typeof(global::UnityEngine.PostProcessing.UserLutComponent)
#pragma warning restore CS0618
                .GetMethod("OnGUI", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null)), value);
            remove => global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<global::On.UnityEngine.PostProcessing.UserLutComponent.hook_OnGUI>((global::System.Reflection.MethodBase)(
#pragma warning disable CS0618
                typeof(global::UnityEngine.PostProcessing.UserLutComponent)
#pragma warning restore CS0618
                .GetMethod("OnGUI", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null)), value);
        }
        public static event global::MonoMod.Cil.ILContext.Manipulator ctor {
            // Edits the parameterless instance constructor's IL. The lookup matches the one in the
            // On ctor event.
            add => global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Modify<global::On.UnityEngine.PostProcessing.UserLutComponent.hook_ctor>((global::System.Reflection.MethodBase)(
#pragma warning disable CS0618
                typeof(global::UnityEngine.PostProcessing.UserLutComponent)
#pragma warning restore CS0618
                .GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null)), value);
            remove => global::MonoMod.RuntimeDetour.HookGen.HookEndpointManager.Unmodify<global::On.UnityEngine.PostProcessing.UserLutComponent.hook_ctor>((global::System.Reflection.MethodBase)(
#pragma warning disable CS0618
                typeof(global::UnityEngine.PostProcessing.UserLutComponent)
#pragma warning restore CS0618
                .GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { }, null)), value);
        }
        public static class Uniforms {
        }
    }
}
