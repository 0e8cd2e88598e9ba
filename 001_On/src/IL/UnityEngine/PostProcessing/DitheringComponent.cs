/*
 * Exposes the same DitheringComponent targets as the On hooks, but each event takes an
 * ILContext.Manipulator. HookEndpointManager.Modify applies that manipulator to the target's IL
 * body, and Unmodify withdraws it. Each accessor resolves its member with the same reflection call
 * as the matching On hook, and passes that hook's delegate type as the generic argument.
 */
using MonoMod.RuntimeDetour.HookGen;
using System;
using System.Reflection;

namespace IL.UnityEngine.PostProcessing {
    /// <summary>
    /// Declared under the IL namespace, so the On hook delegate types are written out with their
    /// full On. prefix.
    /// </summary>
    public static class DitheringComponent {
        public static event MonoMod.Cil.ILContext.Manipulator OnDisable {
            // Modify receives a manipulator that works on OnDisable's instructions, instead of
            // wrapping the call as an On hook does.
            add => HookEndpointManager.Modify<On.UnityEngine.PostProcessing.DitheringComponent.hook_OnDisable>(typeof(global::UnityEngine.PostProcessing.DitheringComponent).GetMethod("OnDisable", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]{}, null), value);
            // Uses the same lookup and type argument as Modify, so the manipulator is withdrawn
            // from the same method.
            remove => HookEndpointManager.Unmodify<On.UnityEngine.PostProcessing.DitheringComponent.hook_OnDisable>(typeof(global::UnityEngine.PostProcessing.DitheringComponent).GetMethod("OnDisable", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]{}, null), value);
        }
        public static event MonoMod.Cil.ILContext.Manipulator LoadNoiseTextures {
            add => HookEndpointManager.Modify<On.UnityEngine.PostProcessing.DitheringComponent.hook_LoadNoiseTextures>(typeof(global::UnityEngine.PostProcessing.DitheringComponent).GetMethod("LoadNoiseTextures", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]{}, null), value);
            remove => HookEndpointManager.Unmodify<On.UnityEngine.PostProcessing.DitheringComponent.hook_LoadNoiseTextures>(typeof(global::UnityEngine.PostProcessing.DitheringComponent).GetMethod("LoadNoiseTextures", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]{}, null), value);
        }
        public static event MonoMod.Cil.ILContext.Manipulator Prepare {
            // The single Material parameter again selects the one Prepare overload, so only that
            // overload's IL is edited.
            add => HookEndpointManager.Modify<On.UnityEngine.PostProcessing.DitheringComponent.hook_Prepare>(typeof(global::UnityEngine.PostProcessing.DitheringComponent).GetMethod("Prepare", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]{typeof(global::UnityEngine.Material)}, null), value);
            remove => HookEndpointManager.Unmodify<On.UnityEngine.PostProcessing.DitheringComponent.hook_Prepare>(typeof(global::UnityEngine.PostProcessing.DitheringComponent).GetMethod("Prepare", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]{typeof(global::UnityEngine.Material)}, null), value);
        }
        public static event MonoMod.Cil.ILContext.Manipulator ctor {
            // Targets the parameterless instance constructor's body.
            add => HookEndpointManager.Modify<On.UnityEngine.PostProcessing.DitheringComponent.hook_ctor>(typeof(global::UnityEngine.PostProcessing.DitheringComponent).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]{}, null), value);
            remove => HookEndpointManager.Unmodify<On.UnityEngine.PostProcessing.DitheringComponent.hook_ctor>(typeof(global::UnityEngine.PostProcessing.DitheringComponent).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[]{}, null), value);
        }

        public static class Uniforms {
            public static event MonoMod.Cil.ILContext.Manipulator cctor {
                // Pairs the On Uniforms.hook_cctor type with the nested type's static initializer.
                // A missing Uniforms type throws NullReferenceException on the TypeInitializer
                // read.
                add => HookEndpointManager.Modify<On.UnityEngine.PostProcessing.DitheringComponent.Uniforms.hook_cctor>(typeof(global::UnityEngine.PostProcessing.DitheringComponent).GetNestedType("Uniforms", BindingFlags.Public | BindingFlags.NonPublic).TypeInitializer, value);
                remove => HookEndpointManager.Unmodify<On.UnityEngine.PostProcessing.DitheringComponent.Uniforms.hook_cctor>(typeof(global::UnityEngine.PostProcessing.DitheringComponent).GetNestedType("Uniforms", BindingFlags.Public | BindingFlags.NonPublic).TypeInitializer, value);
            }
        }
    }
}
