/*
 * Exposes events for the dithering and eye-adaptation post-processing components. Each event's add
 * and remove accessors find a target method, constructor or static initializer by reflection, then
 * hand it with the subscriber's delegate to HookEndpointManager to attach or detach a detour. Each
 * hook_ delegate receives an orig_ delegate for the original code, plus the instance as self, so a
 * handler can run, wrap or skip the original behaviour. Adding and removing repeat the identical
 * lookup, so both resolve the same member. The nested Uniforms classes reach the static
 * initializers of the components' nested Uniforms types.
 */
using MonoMod.RuntimeDetour.HookGen;
using System;
using System.Reflection;

namespace On.UnityEngine.PostProcessing {
    /// <summary>
    /// Mirrors the game's DitheringComponent under the On namespace. Inside this namespace, a plain
    /// UnityEngine binds to On.UnityEngine, so every reference to the real types is written with
    /// global::.
    /// </summary>
    public static class DitheringComponent {
        /// <summary>
        /// Subscribing with += attaches the handler around the instance OnDisable method; -=
        /// detaches it.
        /// </summary>
        public static event hook_OnDisable OnDisable {
            // Public, NonPublic and Instance together find the method whatever its access level
            // while excluding statics. The empty Type array selects the overload with no
            // parameters, and the null binder and modifiers keep default matching.
            add => HookEndpointManager.Add<hook_OnDisable>(typeof(global::UnityEngine.PostProcessing.DitheringComponent).GetMethod("OnDisable", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]{}, null), value);
            // Repeats the add lookup exactly, so the handler passed to -= is removed from the same
            // resolved method it was added to.
            remove => HookEndpointManager.Remove<hook_OnDisable>(typeof(global::UnityEngine.PostProcessing.DitheringComponent).GetMethod("OnDisable", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]{}, null), value);
        }
        /// <summary>
        /// LoadNoiseTextures is located like OnDisable, as a parameterless instance method.
        /// </summary>
        public static event hook_LoadNoiseTextures LoadNoiseTextures {
            // The lookup runs again on every += rather than being stored, so each subscription
            // resolves the method afresh.
            add => HookEndpointManager.Add<hook_LoadNoiseTextures>(typeof(global::UnityEngine.PostProcessing.DitheringComponent).GetMethod("LoadNoiseTextures", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]{}, null), value);
            remove => HookEndpointManager.Remove<hook_LoadNoiseTextures>(typeof(global::UnityEngine.PostProcessing.DitheringComponent).GetMethod("LoadNoiseTextures", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]{}, null), value);
        }
        public static event hook_Prepare Prepare {
            // The one-element Material array selects only the Prepare overload whose single
            // parameter is a Material. A different signature would need a different array, or
            // GetMethod finds nothing.
            add => HookEndpointManager.Add<hook_Prepare>(typeof(global::UnityEngine.PostProcessing.DitheringComponent).GetMethod("Prepare", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]{typeof(global::UnityEngine.Material)}, null), value);
            remove => HookEndpointManager.Remove<hook_Prepare>(typeof(global::UnityEngine.PostProcessing.DitheringComponent).GetMethod("Prepare", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]{typeof(global::UnityEngine.Material)}, null), value);
        }
        /// <summary>
        /// Hooks the parameterless instance constructor. Handlers receive the object under
        /// construction as self, and calling orig runs the original constructor body.
        /// </summary>
        public static event hook_ctor ctor {
            // GetConstructor with an empty Type array matches only a constructor taking no
            // arguments.
            add => HookEndpointManager.Add<hook_ctor>(typeof(global::UnityEngine.PostProcessing.DitheringComponent).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]{}, null), value);
            remove => HookEndpointManager.Remove<hook_ctor>(typeof(global::UnityEngine.PostProcessing.DitheringComponent).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]{}, null), value);
        }

        /// <summary>
        /// Covers the static initializer of DitheringComponent's nested Uniforms type, so its
        /// delegates carry no self.
        /// </summary>
        public static class Uniforms {
            public static event hook_cctor cctor {
                // GetNestedType finds Uniforms even when it is private. If the type were absent,
                // the result would be null and reading TypeInitializer would throw
                // NullReferenceException inside this accessor. The runtime runs a static
                // initializer at most once per type, so a handler added after Uniforms is
                // initialized never sees it run.
                add => HookEndpointManager.Add<hook_cctor>(typeof(global::UnityEngine.PostProcessing.DitheringComponent).GetNestedType("Uniforms", BindingFlags.Public | BindingFlags.NonPublic).TypeInitializer, value);
                remove => HookEndpointManager.Remove<hook_cctor>(typeof(global::UnityEngine.PostProcessing.DitheringComponent).GetNestedType("Uniforms", BindingFlags.Public | BindingFlags.NonPublic).TypeInitializer, value);
            }

            /// <summary>
            /// EditorBrowsable Never hides the delegate from editor completion. The handler gets
            /// only orig, and invoking it runs the original static initializer.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void hook_cctor(orig_cctor orig);
            /// <summary>
            /// Takes no parameters because a static initializer has no instance.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void orig_cctor();
        }

        /// <summary>
        /// Handler shape for LoadNoiseTextures: calling orig(self) runs the original body, and
        /// omitting the call skips it.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_LoadNoiseTextures(orig_LoadNoiseTextures orig, global::UnityEngine.PostProcessing.DitheringComponent self);
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_OnDisable(orig_OnDisable orig, global::UnityEngine.PostProcessing.DitheringComponent self);
        /// <summary>
        /// uberMaterial arrives as the caller passed it. The handler may forward it to orig
        /// unchanged or pass another Material.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_Prepare(orig_Prepare orig, global::UnityEngine.PostProcessing.DitheringComponent self, global::UnityEngine.Material uberMaterial);
        /// <summary>
        /// Handler shape for the constructor hook. self is the instance being initialized.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_ctor(orig_ctor orig, global::UnityEngine.PostProcessing.DitheringComponent self);
        /// <summary>
        /// Each orig_ delegate repeats the target's own parameters with the instance added first,
        /// which is the form in which the original is invoked.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_LoadNoiseTextures(global::UnityEngine.PostProcessing.DitheringComponent self);
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_OnDisable(global::UnityEngine.PostProcessing.DitheringComponent self);
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_Prepare(global::UnityEngine.PostProcessing.DitheringComponent self, global::UnityEngine.Material uberMaterial);
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_ctor(global::UnityEngine.PostProcessing.DitheringComponent self);
    }
}

namespace On.UnityEngine.PostProcessing {
    /// <summary>
    /// Applies the same scheme to EyeAdaptationComponent: seven events for its instance methods and
    /// constructor, plus the nested Uniforms static initializer.
    /// </summary>
    public static class EyeAdaptationComponent {
        /// <summary>
        /// ResetHistory is resolved as a parameterless instance method of any access level.
        /// </summary>
        public static event hook_ResetHistory ResetHistory {
            add => HookEndpointManager.Add<hook_ResetHistory>(typeof(global::UnityEngine.PostProcessing.EyeAdaptationComponent).GetMethod("ResetHistory", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]{}, null), value);
            remove => HookEndpointManager.Remove<hook_ResetHistory>(typeof(global::UnityEngine.PostProcessing.EyeAdaptationComponent).GetMethod("ResetHistory", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]{}, null), value);
        }
        /// <summary>
        /// OnEnable and OnDisable each get their own event, so wrapping one leaves the other
        /// untouched.
        /// </summary>
        public static event hook_OnEnable OnEnable {
            add => HookEndpointManager.Add<hook_OnEnable>(typeof(global::UnityEngine.PostProcessing.EyeAdaptationComponent).GetMethod("OnEnable", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]{}, null), value);
            remove => HookEndpointManager.Remove<hook_OnEnable>(typeof(global::UnityEngine.PostProcessing.EyeAdaptationComponent).GetMethod("OnEnable", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]{}, null), value);
        }
        public static event hook_OnDisable OnDisable {
            add => HookEndpointManager.Add<hook_OnDisable>(typeof(global::UnityEngine.PostProcessing.EyeAdaptationComponent).GetMethod("OnDisable", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]{}, null), value);
            remove => HookEndpointManager.Remove<hook_OnDisable>(typeof(global::UnityEngine.PostProcessing.EyeAdaptationComponent).GetMethod("OnDisable", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]{}, null), value);
        }
        /// <summary>
        /// The hook for this parameterless method returns a Vector4. Whatever the handler returns
        /// becomes the method's result, so a wrapping handler should return orig(self) or a
        /// replacement value.
        /// </summary>
        public static event hook_GetHistogramScaleOffsetRes GetHistogramScaleOffsetRes {
            add => HookEndpointManager.Add<hook_GetHistogramScaleOffsetRes>(typeof(global::UnityEngine.PostProcessing.EyeAdaptationComponent).GetMethod("GetHistogramScaleOffsetRes", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]{}, null), value);
            remove => HookEndpointManager.Remove<hook_GetHistogramScaleOffsetRes>(typeof(global::UnityEngine.PostProcessing.EyeAdaptationComponent).GetMethod("GetHistogramScaleOffsetRes", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]{}, null), value);
        }
        public static event hook_Prepare Prepare {
            // The Type array lists RenderTexture then Material. This order must match the declared
            // parameter order for GetMethod to resolve this Prepare.
            add => HookEndpointManager.Add<hook_Prepare>(typeof(global::UnityEngine.PostProcessing.EyeAdaptationComponent).GetMethod("Prepare", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]{typeof(global::UnityEngine.RenderTexture), typeof(global::UnityEngine.Material)}, null), value);
            remove => HookEndpointManager.Remove<hook_Prepare>(typeof(global::UnityEngine.PostProcessing.EyeAdaptationComponent).GetMethod("Prepare", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]{typeof(global::UnityEngine.RenderTexture), typeof(global::UnityEngine.Material)}, null), value);
        }
        /// <summary>
        /// OnGUI is located like the other parameterless instance methods.
        /// </summary>
        public static event hook_OnGUI OnGUI {
            add => HookEndpointManager.Add<hook_OnGUI>(typeof(global::UnityEngine.PostProcessing.EyeAdaptationComponent).GetMethod("OnGUI", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]{}, null), value);
            remove => HookEndpointManager.Remove<hook_OnGUI>(typeof(global::UnityEngine.PostProcessing.EyeAdaptationComponent).GetMethod("OnGUI", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]{}, null), value);
        }
        /// <summary>
        /// Targets the parameterless instance constructor, as for DitheringComponent.
        /// </summary>
        public static event hook_ctor ctor {
            add => HookEndpointManager.Add<hook_ctor>(typeof(global::UnityEngine.PostProcessing.EyeAdaptationComponent).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]{}, null), value);
            remove => HookEndpointManager.Remove<hook_ctor>(typeof(global::UnityEngine.PostProcessing.EyeAdaptationComponent).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]{}, null), value);
        }

        public static class Uniforms {
            public static event hook_cctor cctor {
                // Resolves this component's own nested Uniforms type, separate from
                // DitheringComponent's. The same once-only initializer run and null-type behaviour
                // apply.
                add => HookEndpointManager.Add<hook_cctor>(typeof(global::UnityEngine.PostProcessing.EyeAdaptationComponent).GetNestedType("Uniforms", BindingFlags.Public | BindingFlags.NonPublic).TypeInitializer, value);
                remove => HookEndpointManager.Remove<hook_cctor>(typeof(global::UnityEngine.PostProcessing.EyeAdaptationComponent).GetNestedType("Uniforms", BindingFlags.Public | BindingFlags.NonPublic).TypeInitializer, value);
            }

            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void hook_cctor(orig_cctor orig);
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public delegate void orig_cctor();
        }

        /// <summary>
        /// The handler's Vector4 return value replaces the method's result.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate global::UnityEngine.Vector4 hook_GetHistogramScaleOffsetRes(orig_GetHistogramScaleOffsetRes orig, global::UnityEngine.PostProcessing.EyeAdaptationComponent self);
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_OnDisable(orig_OnDisable orig, global::UnityEngine.PostProcessing.EyeAdaptationComponent self);
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_OnEnable(orig_OnEnable orig, global::UnityEngine.PostProcessing.EyeAdaptationComponent self);
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_OnGUI(orig_OnGUI orig, global::UnityEngine.PostProcessing.EyeAdaptationComponent self);
        /// <summary>
        /// The returned Texture becomes Prepare's result. source and uberMaterial arrive in
        /// declared order and can be forwarded to orig or replaced.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate global::UnityEngine.Texture hook_Prepare(orig_Prepare orig, global::UnityEngine.PostProcessing.EyeAdaptationComponent self, global::UnityEngine.RenderTexture source, global::UnityEngine.Material uberMaterial);
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_ResetHistory(orig_ResetHistory orig, global::UnityEngine.PostProcessing.EyeAdaptationComponent self);
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void hook_ctor(orig_ctor orig, global::UnityEngine.PostProcessing.EyeAdaptationComponent self);
        /// <summary>
        /// Invoking this returns the Vector4 computed by the original method.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate global::UnityEngine.Vector4 orig_GetHistogramScaleOffsetRes(global::UnityEngine.PostProcessing.EyeAdaptationComponent self);
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_OnDisable(global::UnityEngine.PostProcessing.EyeAdaptationComponent self);
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_OnEnable(global::UnityEngine.PostProcessing.EyeAdaptationComponent self);
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_OnGUI(global::UnityEngine.PostProcessing.EyeAdaptationComponent self);
        /// <summary>
        /// Parameters follow the same RenderTexture, Material order as the lookup's Type array. The
        /// Texture returned is the original's result.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate global::UnityEngine.Texture orig_Prepare(global::UnityEngine.PostProcessing.EyeAdaptationComponent self, global::UnityEngine.RenderTexture source, global::UnityEngine.Material uberMaterial);
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_ResetHistory(global::UnityEngine.PostProcessing.EyeAdaptationComponent self);
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public delegate void orig_ctor(global::UnityEngine.PostProcessing.EyeAdaptationComponent self);
    }
}
