/*
 * Lets mods edit the IL of the chromatic aberration component's OnDisable, its Prepare(Material),
 * its parameterless constructor and its Uniforms static constructor. Each event resolves the
 * target the same way as the matching hook event in the On namespace. It then hands the MethodBase
 * and manipulator to Modify or Unmodify, naming that hook delegate as the generic argument.
 */
using System;
using MonoMod.RuntimeDetour.HookGen;
using MonoMod.Cil;
using System.Reflection;
using UnityEngine.PostProcessing;

namespace IL.UnityEngine.PostProcessing
{
    #pragma warning disable
    public static class ChromaticAberrationComponent
    {
        /// <summary>
        /// The empty Type array with Instance-only flags matches the parameterless instance
        /// OnDisable.
        /// </summary>
        public static event ILContext.Manipulator OnDisable
        {
            add => HookEndpointManager.Modify<On.UnityEngine.PostProcessing.ChromaticAberrationComponent.hook_OnDisable>(typeof(global::UnityEngine.PostProcessing.ChromaticAberrationComponent).GetMethod("OnDisable", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null, new Type[0], null), value);
            remove => HookEndpointManager.Unmodify<On.UnityEngine.PostProcessing.ChromaticAberrationComponent.hook_OnDisable>(typeof(global::UnityEngine.PostProcessing.ChromaticAberrationComponent).GetMethod("OnDisable", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null, new Type[0], null), value);
        }

        /// <summary>
        /// The single-element Type array must match Prepare's one Material parameter, or the lookup
        /// resolves a different overload or none.
        /// </summary>
        public static event ILContext.Manipulator Prepare
        {
            add => HookEndpointManager.Modify<On.UnityEngine.PostProcessing.ChromaticAberrationComponent.hook_Prepare>(typeof(global::UnityEngine.PostProcessing.ChromaticAberrationComponent).GetMethod("Prepare", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null, new Type[] { typeof(global::UnityEngine.Material) }, null), value);
            remove => HookEndpointManager.Unmodify<On.UnityEngine.PostProcessing.ChromaticAberrationComponent.hook_Prepare>(typeof(global::UnityEngine.PostProcessing.ChromaticAberrationComponent).GetMethod("Prepare", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null, new Type[] { typeof(global::UnityEngine.Material) }, null), value);
        }

        /// <summary>
        /// Edits the body of the parameterless instance constructor, which then applies to each
        /// later construction.
        /// </summary>
        public static event ILContext.Manipulator ctor
        {
            add => HookEndpointManager.Modify<On.UnityEngine.PostProcessing.ChromaticAberrationComponent.hook_ctor>(typeof(global::UnityEngine.PostProcessing.ChromaticAberrationComponent).GetConstructor(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null, new Type[0], null), value);
            remove => HookEndpointManager.Unmodify<On.UnityEngine.PostProcessing.ChromaticAberrationComponent.hook_ctor>(typeof(global::UnityEngine.PostProcessing.ChromaticAberrationComponent).GetConstructor(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null, new Type[0], null), value);
        }

        public static class Uniforms
        {
            /// <summary>
            /// Edits the Uniforms type initializer, so it must be attached before that type is
            /// first initialized for the change to take effect.
            /// </summary>
            public static event ILContext.Manipulator cctor
            {
                add => HookEndpointManager.Modify<On.UnityEngine.PostProcessing.ChromaticAberrationComponent.Uniforms.hook_cctor>(typeof(global::UnityEngine.PostProcessing.ChromaticAberrationComponent.Uniforms).TypeInitializer, value);
                remove => HookEndpointManager.Unmodify<On.UnityEngine.PostProcessing.ChromaticAberrationComponent.Uniforms.hook_cctor>(typeof(global::UnityEngine.PostProcessing.ChromaticAberrationComponent.Uniforms).TypeInitializer, value);
            }
        }
    }
}
#pragma warning restore
