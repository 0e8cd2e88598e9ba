/*
 * Lets mods attach hooks that run around or in place of the chromatic aberration component's
 * OnDisable, its Prepare, its parameterless constructor and its Uniforms static constructor. For
 * each target there is an orig delegate that matches the original signature and a hook delegate
 * that takes that orig first. An event's add and remove accessors resolve the target by reflection
 * and register the hook with HookEndpointManager's Add or Remove.
 */
using System;
using System.Collections.Generic;
using MonoMod.RuntimeDetour;
using MonoMod.RuntimeDetour.HookGen;
using MonoMod.Cil;
using System.Reflection;
using UnityEngine.PostProcessing;
using System.ComponentModel;

namespace On.UnityEngine.PostProcessing
{
    #pragma warning disable
    public static class ChromaticAberrationComponent
    {
        /// <summary>
        /// Signature of the original method as seen by a hook. The instance comes first as self.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_OnDisable(global::UnityEngine.PostProcessing.ChromaticAberrationComponent self);
        /// <summary>
        /// A hook receives orig and self. Calling orig runs the original, or the next hook in the
        /// chain, while skipping it replaces the method's body for that call.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_OnDisable(orig_OnDisable orig, global::UnityEngine.PostProcessing.ChromaticAberrationComponent self);
        /// <summary>
        /// Add and Remove each resolve the parameterless instance OnDisable on their own, so
        /// removal needs the same delegate instance that was added.
        /// </summary>
        public static event hook_OnDisable OnDisable
        {
            add => HookEndpointManager.Add<hook_OnDisable>(typeof(global::UnityEngine.PostProcessing.ChromaticAberrationComponent).GetMethod("OnDisable", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null, new Type[]{}, null), value);
            remove => HookEndpointManager.Remove<hook_OnDisable>(typeof(global::UnityEngine.PostProcessing.ChromaticAberrationComponent).GetMethod("OnDisable", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null, new Type[]{}, null), value);
        }

        /// <summary>
        /// Mirrors Prepare's one Material parameter after self, and the lookup's Type array must
        /// list the same single type.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_Prepare(global::UnityEngine.PostProcessing.ChromaticAberrationComponent self, global::UnityEngine.Material uberMaterial);
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_Prepare(orig_Prepare orig, global::UnityEngine.PostProcessing.ChromaticAberrationComponent self, global::UnityEngine.Material uberMaterial);
        public static event hook_Prepare Prepare
        {
            add => HookEndpointManager.Add<hook_Prepare>(typeof(global::UnityEngine.PostProcessing.ChromaticAberrationComponent).GetMethod("Prepare", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null, new Type[]{typeof(global::UnityEngine.Material)}, null), value);
            remove => HookEndpointManager.Remove<hook_Prepare>(typeof(global::UnityEngine.PostProcessing.ChromaticAberrationComponent).GetMethod("Prepare", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null, new Type[]{typeof(global::UnityEngine.Material)}, null), value);
        }

        /// <summary>
        /// The self passed here is the object under construction, so a hook that skips orig leaves
        /// the constructor's body unrun for that object.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_ctor(global::UnityEngine.PostProcessing.ChromaticAberrationComponent self);
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_ctor(orig_ctor orig, global::UnityEngine.PostProcessing.ChromaticAberrationComponent self);
        public static event hook_ctor ctor
        {
            add => HookEndpointManager.Add<hook_ctor>(typeof(global::UnityEngine.PostProcessing.ChromaticAberrationComponent).GetConstructor(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null, new Type[]{}, null), value);
            remove => HookEndpointManager.Remove<hook_ctor>(typeof(global::UnityEngine.PostProcessing.ChromaticAberrationComponent).GetConstructor(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null, new Type[]{}, null), value);
        }

        public static class Uniforms
        {
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void orig_cctor();
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void hook_cctor(orig_cctor orig);
            /// <summary>
            /// The hook wraps the type initializer, which runs at most once. A hook attached after
            /// that run never sees the call.
            /// </summary>
            public static event hook_cctor cctor
            {
                add => HookEndpointManager.Add<hook_cctor>(typeof(global::UnityEngine.PostProcessing.ChromaticAberrationComponent.Uniforms).TypeInitializer, value);
                remove => HookEndpointManager.Remove<hook_cctor>(typeof(global::UnityEngine.PostProcessing.ChromaticAberrationComponent.Uniforms).TypeInitializer, value);
            }
        }
    }
}
#pragma warning restore
