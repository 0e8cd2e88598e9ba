/*
 * Lets mods edit the IL of methods on the post-processing library's debug-view component and of
 * two of its nested types: its uniform holder and its arrow mesh. Each event's add and remove
 * accessors find the target by reflection from a name, binding flags and an exact parameter-type
 * list. They then pass the MethodBase and the caller's ILContext.Manipulator to
 * HookEndpointManager's Modify or Unmodify. The generic argument ties each edit to the matching
 * hook delegate type in the On namespace. No state is kept here, so every add or remove repeats
 * the reflection lookup.
 */
using System;
using MonoMod.RuntimeDetour.HookGen;
using MonoMod.Cil;
using System.Reflection;
using UnityEngine.PostProcessing;
using UnityEngine.Rendering;

namespace IL.UnityEngine.PostProcessing
{
    #pragma warning disable
    /// <summary>
    /// Static mirror of the target type, holding one event per hookable member. The events carry
    /// the same names as the members they edit, so a handler is attached with "+=" on the member's
    /// name.
    /// </summary>
    public static class BuiltinDebugViewsComponent
    {
        /// <summary>
        /// The flags include Instance but not Static, so only instance methods match. The empty
        /// Type array selects the overload with no parameters.
        /// </summary>
        public static event ILContext.Manipulator GetCameraFlags
        {
            // The attached manipulator is given an ILContext over the method body and can move an
            // ILCursor through it to insert, remove or rewrite instructions.
            add => HookEndpointManager.Modify<On.UnityEngine.PostProcessing.BuiltinDebugViewsComponent.hook_GetCameraFlags>(typeof(global::UnityEngine.PostProcessing.BuiltinDebugViewsComponent).GetMethod("GetCameraFlags", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null, new Type[0], null), value);
            // Removal repeats the same lookup so it resolves the same MethodBase as the add. It
            // must be given the same delegate instance that was added for the edit to be found and
            // undone.
            remove => HookEndpointManager.Unmodify<On.UnityEngine.PostProcessing.BuiltinDebugViewsComponent.hook_GetCameraFlags>(typeof(global::UnityEngine.PostProcessing.BuiltinDebugViewsComponent).GetMethod("GetCameraFlags", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null, new Type[0], null), value);
        }

        public static event ILContext.Manipulator GetCameraEvent
        {
            add => HookEndpointManager.Modify<On.UnityEngine.PostProcessing.BuiltinDebugViewsComponent.hook_GetCameraEvent>(typeof(global::UnityEngine.PostProcessing.BuiltinDebugViewsComponent).GetMethod("GetCameraEvent", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null, new Type[0], null), value);
            remove => HookEndpointManager.Unmodify<On.UnityEngine.PostProcessing.BuiltinDebugViewsComponent.hook_GetCameraEvent>(typeof(global::UnityEngine.PostProcessing.BuiltinDebugViewsComponent).GetMethod("GetCameraEvent", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null, new Type[0], null), value);
        }

        public static event ILContext.Manipulator GetName
        {
            add => HookEndpointManager.Modify<On.UnityEngine.PostProcessing.BuiltinDebugViewsComponent.hook_GetName>(typeof(global::UnityEngine.PostProcessing.BuiltinDebugViewsComponent).GetMethod("GetName", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null, new Type[0], null), value);
            remove => HookEndpointManager.Unmodify<On.UnityEngine.PostProcessing.BuiltinDebugViewsComponent.hook_GetName>(typeof(global::UnityEngine.PostProcessing.BuiltinDebugViewsComponent).GetMethod("GetName", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null, new Type[0], null), value);
        }

        /// <summary>
        /// The one-element Type array pins the overload that takes exactly one CommandBuffer.
        /// Changing that array would point the lookup at a different overload, or at none.
        /// </summary>
        public static event ILContext.Manipulator PopulateCommandBuffer
        {
            add => HookEndpointManager.Modify<On.UnityEngine.PostProcessing.BuiltinDebugViewsComponent.hook_PopulateCommandBuffer>(typeof(global::UnityEngine.PostProcessing.BuiltinDebugViewsComponent).GetMethod("PopulateCommandBuffer", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null, new Type[] { typeof(global::UnityEngine.Rendering.CommandBuffer) }, null), value);
            remove => HookEndpointManager.Unmodify<On.UnityEngine.PostProcessing.BuiltinDebugViewsComponent.hook_PopulateCommandBuffer>(typeof(global::UnityEngine.PostProcessing.BuiltinDebugViewsComponent).GetMethod("PopulateCommandBuffer", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null, new Type[] { typeof(global::UnityEngine.Rendering.CommandBuffer) }, null), value);
        }

        /// <summary>
        /// Uses the same single-CommandBuffer signature as PopulateCommandBuffer, and so do the two
        /// passes after it. Only the method name differs between these four lookups.
        /// </summary>
        public static event ILContext.Manipulator DepthPass
        {
            add => HookEndpointManager.Modify<On.UnityEngine.PostProcessing.BuiltinDebugViewsComponent.hook_DepthPass>(typeof(global::UnityEngine.PostProcessing.BuiltinDebugViewsComponent).GetMethod("DepthPass", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null, new Type[] { typeof(global::UnityEngine.Rendering.CommandBuffer) }, null), value);
            remove => HookEndpointManager.Unmodify<On.UnityEngine.PostProcessing.BuiltinDebugViewsComponent.hook_DepthPass>(typeof(global::UnityEngine.PostProcessing.BuiltinDebugViewsComponent).GetMethod("DepthPass", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null, new Type[] { typeof(global::UnityEngine.Rendering.CommandBuffer) }, null), value);
        }

        public static event ILContext.Manipulator DepthNormalsPass
        {
            add => HookEndpointManager.Modify<On.UnityEngine.PostProcessing.BuiltinDebugViewsComponent.hook_DepthNormalsPass>(typeof(global::UnityEngine.PostProcessing.BuiltinDebugViewsComponent).GetMethod("DepthNormalsPass", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null, new Type[] { typeof(global::UnityEngine.Rendering.CommandBuffer) }, null), value);
            remove => HookEndpointManager.Unmodify<On.UnityEngine.PostProcessing.BuiltinDebugViewsComponent.hook_DepthNormalsPass>(typeof(global::UnityEngine.PostProcessing.BuiltinDebugViewsComponent).GetMethod("DepthNormalsPass", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null, new Type[] { typeof(global::UnityEngine.Rendering.CommandBuffer) }, null), value);
        }

        public static event ILContext.Manipulator MotionVectorsPass
        {
            add => HookEndpointManager.Modify<On.UnityEngine.PostProcessing.BuiltinDebugViewsComponent.hook_MotionVectorsPass>(typeof(global::UnityEngine.PostProcessing.BuiltinDebugViewsComponent).GetMethod("MotionVectorsPass", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null, new Type[] { typeof(global::UnityEngine.Rendering.CommandBuffer) }, null), value);
            remove => HookEndpointManager.Unmodify<On.UnityEngine.PostProcessing.BuiltinDebugViewsComponent.hook_MotionVectorsPass>(typeof(global::UnityEngine.PostProcessing.BuiltinDebugViewsComponent).GetMethod("MotionVectorsPass", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null, new Type[] { typeof(global::UnityEngine.Rendering.CommandBuffer) }, null), value);
        }

        /// <summary>
        /// Parameterless instance method, found with the same empty-array pattern as
        /// GetCameraFlags.
        /// </summary>
        public static event ILContext.Manipulator PrepareArrows
        {
            add => HookEndpointManager.Modify<On.UnityEngine.PostProcessing.BuiltinDebugViewsComponent.hook_PrepareArrows>(typeof(global::UnityEngine.PostProcessing.BuiltinDebugViewsComponent).GetMethod("PrepareArrows", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null, new Type[0], null), value);
            remove => HookEndpointManager.Unmodify<On.UnityEngine.PostProcessing.BuiltinDebugViewsComponent.hook_PrepareArrows>(typeof(global::UnityEngine.PostProcessing.BuiltinDebugViewsComponent).GetMethod("PrepareArrows", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null, new Type[0], null), value);
        }

        /// <summary>
        /// Edits the component's parameterless instance OnDisable and no other overload.
        /// </summary>
        public static event ILContext.Manipulator OnDisable
        {
            add => HookEndpointManager.Modify<On.UnityEngine.PostProcessing.BuiltinDebugViewsComponent.hook_OnDisable>(typeof(global::UnityEngine.PostProcessing.BuiltinDebugViewsComponent).GetMethod("OnDisable", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null, new Type[0], null), value);
            remove => HookEndpointManager.Unmodify<On.UnityEngine.PostProcessing.BuiltinDebugViewsComponent.hook_OnDisable>(typeof(global::UnityEngine.PostProcessing.BuiltinDebugViewsComponent).GetMethod("OnDisable", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null, new Type[0], null), value);
        }

        /// <summary>
        /// GetConstructor is used in place of GetMethod, and the empty Type array selects the
        /// parameterless instance constructor. Once the edit is applied, it affects every object
        /// built through that constructor.
        /// </summary>
        public static event ILContext.Manipulator ctor
        {
            add => HookEndpointManager.Modify<On.UnityEngine.PostProcessing.BuiltinDebugViewsComponent.hook_ctor>(typeof(global::UnityEngine.PostProcessing.BuiltinDebugViewsComponent).GetConstructor(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null, new Type[0], null), value);
            remove => HookEndpointManager.Unmodify<On.UnityEngine.PostProcessing.BuiltinDebugViewsComponent.hook_ctor>(typeof(global::UnityEngine.PostProcessing.BuiltinDebugViewsComponent).GetConstructor(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null, new Type[0], null), value);
        }

        /// <summary>
        /// Mirrors the nested Uniforms type, so its static constructor is reached through a nested
        /// path that matches the target's own nesting.
        /// </summary>
        public static class Uniforms
        {
            /// <summary>
            /// TypeInitializer is the type's static constructor, which the runtime runs at most
            /// once per type. An edit attached after that run does not change values already set.
            /// </summary>
            public static event ILContext.Manipulator cctor
            {
                add => HookEndpointManager.Modify<On.UnityEngine.PostProcessing.BuiltinDebugViewsComponent.Uniforms.hook_cctor>(typeof(global::UnityEngine.PostProcessing.BuiltinDebugViewsComponent.Uniforms).TypeInitializer, value);
                remove => HookEndpointManager.Unmodify<On.UnityEngine.PostProcessing.BuiltinDebugViewsComponent.Uniforms.hook_cctor>(typeof(global::UnityEngine.PostProcessing.BuiltinDebugViewsComponent.Uniforms).TypeInitializer, value);
            }
        }

        /// <summary>
        /// Mirrors the nested ArrowArray type, so its instance members can be edited separately
        /// from the outer component.
        /// </summary>
        public static class ArrowArray
        {
            /// <summary>
            /// The Type array lists two ints in order, so only the BuildMesh overload taking
            /// exactly (int, int) is matched.
            /// </summary>
            public static event ILContext.Manipulator BuildMesh
            {
                add => HookEndpointManager.Modify<On.UnityEngine.PostProcessing.BuiltinDebugViewsComponent.ArrowArray.hook_BuildMesh>(typeof(global::UnityEngine.PostProcessing.BuiltinDebugViewsComponent.ArrowArray).GetMethod("BuildMesh", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null, new Type[]{typeof(int),typeof(int)}, null), value);
                remove => HookEndpointManager.Unmodify<On.UnityEngine.PostProcessing.BuiltinDebugViewsComponent.ArrowArray.hook_BuildMesh>(typeof(global::UnityEngine.PostProcessing.BuiltinDebugViewsComponent.ArrowArray).GetMethod("BuildMesh", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null, new Type[]{typeof(int),typeof(int)}, null), value);
            }

            /// <summary>
            /// Parameterless instance Release, found with the same empty-array lookup used for the
            /// outer type's methods.
            /// </summary>
            public static event ILContext.Manipulator Release
            {
                add => HookEndpointManager.Modify<On.UnityEngine.PostProcessing.BuiltinDebugViewsComponent.ArrowArray.hook_Release>(typeof(global::UnityEngine.PostProcessing.BuiltinDebugViewsComponent.ArrowArray).GetMethod("Release", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null, new Type[0], null), value);
                remove => HookEndpointManager.Unmodify<On.UnityEngine.PostProcessing.BuiltinDebugViewsComponent.ArrowArray.hook_Release>(typeof(global::UnityEngine.PostProcessing.BuiltinDebugViewsComponent.ArrowArray).GetMethod("Release", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null, new Type[0], null), value);
            }

            /// <summary>
            /// Targets ArrowArray's own parameterless constructor, not the outer component's
            /// constructor.
            /// </summary>
            public static event ILContext.Manipulator ctor
            {
                add => HookEndpointManager.Modify<On.UnityEngine.PostProcessing.BuiltinDebugViewsComponent.ArrowArray.hook_ctor>(typeof(global::UnityEngine.PostProcessing.BuiltinDebugViewsComponent.ArrowArray).GetConstructor(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null, new Type[0], null), value);
                remove => HookEndpointManager.Unmodify<On.UnityEngine.PostProcessing.BuiltinDebugViewsComponent.ArrowArray.hook_ctor>(typeof(global::UnityEngine.PostProcessing.BuiltinDebugViewsComponent.ArrowArray).GetConstructor(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null, new Type[0], null), value);
            }
        }
    }
}
#pragma warning restore
