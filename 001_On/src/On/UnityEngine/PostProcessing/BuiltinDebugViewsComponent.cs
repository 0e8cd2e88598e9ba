/*
 * Lets mods attach hooks that run around or in place of the debug-view component's methods, its
 * parameterless constructor, its Uniforms static constructor and the members of its nested arrow
 * mesh. For each target there is an orig delegate that matches the original signature and a hook
 * delegate that takes that orig first. An event's add and remove accessors resolve the target by
 * reflection and register the hook with HookEndpointManager's Add or Remove. The hook delegate
 * types also tie the IL events of the same members to their targets.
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
    /// <summary>
    /// Each hookable member of the target component gets three members here: an orig delegate, a
    /// hook delegate and an event whose accessors attach or detach a hook. The nested static
    /// classes repeat that pattern for the target's nested types, and the class holds no fields of
    /// its own.
    /// </summary>
    public static class BuiltinDebugViewsComponent
    {
        /// <summary>
        /// A hook returns the value the caller sees, whether or not it calls orig.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate global::UnityEngine.DepthTextureMode orig_GetCameraFlags(global::UnityEngine.PostProcessing.BuiltinDebugViewsComponent self);
        /// <summary>
        /// A hook receives orig, which calls the next hook inward or, for the innermost hook, the
        /// original body. The hook decides whether to call it at all, and each call it makes runs
        /// that body again.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate global::UnityEngine.DepthTextureMode hook_GetCameraFlags(orig_GetCameraFlags orig, global::UnityEngine.PostProcessing.BuiltinDebugViewsComponent self);
        /// <summary>
        /// A += on this event runs add and a -= runs remove. No field stands behind the event, so
        /// the event cannot be invoked or read as a delegate.
        /// </summary>
        public static event hook_GetCameraFlags GetCameraFlags
        {
            // The lookup takes public and non-public instance methods named GetCameraFlags with an
            // empty parameter list, so it never picks a static method or an overload with
            // parameters; GetMethod returns null when nothing matches.
            add => HookEndpointManager.Add<hook_GetCameraFlags>(typeof(global::UnityEngine.PostProcessing.BuiltinDebugViewsComponent).GetMethod("GetCameraFlags", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null, new Type[]{}, null), value);
            // Remove repeats the same lookup, so it reaches the method that add used. It must be
            // given the very delegate instance that was added, kept in a variable as the tests do,
            // because a second lambda with the same body is a different delegate.
            remove => HookEndpointManager.Remove<hook_GetCameraFlags>(typeof(global::UnityEngine.PostProcessing.BuiltinDebugViewsComponent).GetMethod("GetCameraFlags", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null, new Type[]{}, null), value);
        }

        /// <summary>
        /// The target is an instance method, so orig takes the component as an explicit first
        /// parameter ahead of any real parameters.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate global::UnityEngine.Rendering.CameraEvent orig_GetCameraEvent(global::UnityEngine.PostProcessing.BuiltinDebugViewsComponent self);
        /// <summary>
        /// Per the tests, the unhooked method returns CameraEvent.BeforeImageEffectsOpaque, and a
        /// hook that never calls orig replaces that result outright.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate global::UnityEngine.Rendering.CameraEvent hook_GetCameraEvent(orig_GetCameraEvent orig, global::UnityEngine.PostProcessing.BuiltinDebugViewsComponent self);
        /// <summary>
        /// Hooks on this event stack: removing the outer of two leaves the inner one's result in
        /// effect, and removing the last brings back the original result.
        /// </summary>
        public static event hook_GetCameraEvent GetCameraEvent
        {
            // Every GetMethod and GetConstructor lookup in this class uses these same binding
            // flags, so public and private targets are found alike.
            add => HookEndpointManager.Add<hook_GetCameraEvent>(typeof(global::UnityEngine.PostProcessing.BuiltinDebugViewsComponent).GetMethod("GetCameraEvent", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null, new Type[]{}, null), value);
            remove => HookEndpointManager.Remove<hook_GetCameraEvent>(typeof(global::UnityEngine.PostProcessing.BuiltinDebugViewsComponent).GetMethod("GetCameraEvent", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null, new Type[]{}, null), value);
        }

        /// <summary>
        /// The unhooked body returns "Builtin Debug Views", and a hook that appends to orig's
        /// result yields, for example, "Builtin Debug Views (modded)".
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate string orig_GetName(global::UnityEngine.PostProcessing.BuiltinDebugViewsComponent self);
        /// <summary>
        /// With several GetName hooks, each hook's orig reaches the hook added before it, so
        /// suffixes pile up in the order the hooks were added, e.g. " (hooked) (later)".
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate string hook_GetName(orig_GetName orig, global::UnityEngine.PostProcessing.BuiltinDebugViewsComponent self);
        /// <summary>
        /// A hook may remove itself from this event while it runs and still call orig during that
        /// same call, as a test shows.
        /// </summary>
        public static event hook_GetName GetName
        {
            // The member name is matched case-sensitively, since these flags do not include
            // IgnoreCase, so it must match the target's name exactly.
            add => HookEndpointManager.Add<hook_GetName>(typeof(global::UnityEngine.PostProcessing.BuiltinDebugViewsComponent).GetMethod("GetName", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null, new Type[]{}, null), value);
            remove => HookEndpointManager.Remove<hook_GetName>(typeof(global::UnityEngine.PostProcessing.BuiltinDebugViewsComponent).GetMethod("GetName", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null, new Type[]{}, null), value);
        }

        /// <summary>
        /// The lookup's Type array pins the overload that takes exactly one CommandBuffer, as do the
        /// three passes after it.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_PopulateCommandBuffer(global::UnityEngine.PostProcessing.BuiltinDebugViewsComponent self, global::UnityEngine.Rendering.CommandBuffer cb);
        /// <summary>
        /// The hook gets cb after self. A hook that hands orig a different buffer makes the
        /// original body write into that buffer instead.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_PopulateCommandBuffer(orig_PopulateCommandBuffer orig, global::UnityEngine.PostProcessing.BuiltinDebugViewsComponent self, global::UnityEngine.Rendering.CommandBuffer cb);
        /// <summary>
        /// Per the tests, the unhooked PopulateCommandBuffer adds exactly one command, "Depth", by
        /// calling DepthPass on the same buffer.
        /// </summary>
        public static event hook_PopulateCommandBuffer PopulateCommandBuffer
        {
            // A hook on PopulateCommandBuffer wraps the whole call, including its call to
            // DepthPass, so a hook that skips orig also skips that pass.
            add => HookEndpointManager.Add<hook_PopulateCommandBuffer>(typeof(global::UnityEngine.PostProcessing.BuiltinDebugViewsComponent).GetMethod("PopulateCommandBuffer", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null, new Type[]{typeof(global::UnityEngine.Rendering.CommandBuffer)}, null), value);
            remove => HookEndpointManager.Remove<hook_PopulateCommandBuffer>(typeof(global::UnityEngine.PostProcessing.BuiltinDebugViewsComponent).GetMethod("PopulateCommandBuffer", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null, new Type[]{typeof(global::UnityEngine.Rendering.CommandBuffer)}, null), value);
        }

        /// <summary>
        /// orig_DepthPass runs the pass that appends the "Depth" command to cb.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_DepthPass(global::UnityEngine.PostProcessing.BuiltinDebugViewsComponent self, global::UnityEngine.Rendering.CommandBuffer cb);
        /// <summary>
        /// A DepthPass hook that adds its own command and skips orig leaves cb holding only that
        /// command, e.g. ["Skipped"] instead of ["Depth"].
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_DepthPass(orig_DepthPass orig, global::UnityEngine.PostProcessing.BuiltinDebugViewsComponent self, global::UnityEngine.Rendering.CommandBuffer cb);
        /// <summary>
        /// DepthPass runs from inside PopulateCommandBuffer, so its hooks run within that call,
        /// nested inside any PopulateCommandBuffer hooks that call their orig.
        /// </summary>
        public static event hook_DepthPass DepthPass
        {
            // DepthPass is private, so only the NonPublic flag lets this lookup find it.
            add => HookEndpointManager.Add<hook_DepthPass>(typeof(global::UnityEngine.PostProcessing.BuiltinDebugViewsComponent).GetMethod("DepthPass", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null, new Type[]{typeof(global::UnityEngine.Rendering.CommandBuffer)}, null), value);
            remove => HookEndpointManager.Remove<hook_DepthPass>(typeof(global::UnityEngine.PostProcessing.BuiltinDebugViewsComponent).GetMethod("DepthPass", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null, new Type[]{typeof(global::UnityEngine.Rendering.CommandBuffer)}, null), value);
        }

        /// <summary>
        /// DepthNormalsPass has the same shape as DepthPass, an instance method that takes one
        /// CommandBuffer, so its delegates take orig, self and cb in that order.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_DepthNormalsPass(global::UnityEngine.PostProcessing.BuiltinDebugViewsComponent self, global::UnityEngine.Rendering.CommandBuffer cb);
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_DepthNormalsPass(orig_DepthNormalsPass orig, global::UnityEngine.PostProcessing.BuiltinDebugViewsComponent self, global::UnityEngine.Rendering.CommandBuffer cb);
        /// <summary>
        /// A hook attached here affects every call to DepthNormalsPass, whichever caller makes it.
        /// </summary>
        public static event hook_DepthNormalsPass DepthNormalsPass
        {
            add => HookEndpointManager.Add<hook_DepthNormalsPass>(typeof(global::UnityEngine.PostProcessing.BuiltinDebugViewsComponent).GetMethod("DepthNormalsPass", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null, new Type[]{typeof(global::UnityEngine.Rendering.CommandBuffer)}, null), value);
            remove => HookEndpointManager.Remove<hook_DepthNormalsPass>(typeof(global::UnityEngine.PostProcessing.BuiltinDebugViewsComponent).GetMethod("DepthNormalsPass", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null, new Type[]{typeof(global::UnityEngine.Rendering.CommandBuffer)}, null), value);
        }

        /// <summary>
        /// MotionVectorsPass follows the same one-CommandBuffer shape as the other passes.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_MotionVectorsPass(global::UnityEngine.PostProcessing.BuiltinDebugViewsComponent self, global::UnityEngine.Rendering.CommandBuffer cb);
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_MotionVectorsPass(orig_MotionVectorsPass orig, global::UnityEngine.PostProcessing.BuiltinDebugViewsComponent self, global::UnityEngine.Rendering.CommandBuffer cb);
        /// <summary>
        /// The event resolves its target only when a hook is added or removed, never when the pass
        /// itself runs.
        /// </summary>
        public static event hook_MotionVectorsPass MotionVectorsPass
        {
            add => HookEndpointManager.Add<hook_MotionVectorsPass>(typeof(global::UnityEngine.PostProcessing.BuiltinDebugViewsComponent).GetMethod("MotionVectorsPass", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null, new Type[]{typeof(global::UnityEngine.Rendering.CommandBuffer)}, null), value);
            remove => HookEndpointManager.Remove<hook_MotionVectorsPass>(typeof(global::UnityEngine.PostProcessing.BuiltinDebugViewsComponent).GetMethod("MotionVectorsPass", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null, new Type[]{typeof(global::UnityEngine.Rendering.CommandBuffer)}, null), value);
        }

        /// <summary>
        /// The target returns void, so the hook returns nothing either. Skipping orig simply leaves
        /// the body unrun, with no result to supply.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_PrepareArrows(global::UnityEngine.PostProcessing.BuiltinDebugViewsComponent self);
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_PrepareArrows(orig_PrepareArrows orig, global::UnityEngine.PostProcessing.BuiltinDebugViewsComponent self);
        public static event hook_PrepareArrows PrepareArrows
        {
            // The empty Type array selects the parameterless PrepareArrows.
            add => HookEndpointManager.Add<hook_PrepareArrows>(typeof(global::UnityEngine.PostProcessing.BuiltinDebugViewsComponent).GetMethod("PrepareArrows", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null, new Type[]{}, null), value);
            remove => HookEndpointManager.Remove<hook_PrepareArrows>(typeof(global::UnityEngine.PostProcessing.BuiltinDebugViewsComponent).GetMethod("PrepareArrows", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null, new Type[]{}, null), value);
        }

        /// <summary>
        /// OnDisable is looked up as an ordinary instance method, so a hook changes every call to
        /// it, whoever makes the call.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_OnDisable(global::UnityEngine.PostProcessing.BuiltinDebugViewsComponent self);
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_OnDisable(orig_OnDisable orig, global::UnityEngine.PostProcessing.BuiltinDebugViewsComponent self);
        public static event hook_OnDisable OnDisable
        {
            add => HookEndpointManager.Add<hook_OnDisable>(typeof(global::UnityEngine.PostProcessing.BuiltinDebugViewsComponent).GetMethod("OnDisable", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null, new Type[]{}, null), value);
            remove => HookEndpointManager.Remove<hook_OnDisable>(typeof(global::UnityEngine.PostProcessing.BuiltinDebugViewsComponent).GetMethod("OnDisable", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null, new Type[]{}, null), value);
        }

        /// <summary>
        /// The self passed here is the object under construction, so a hook that skips orig leaves
        /// the constructor's body unrun for that object.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_ctor(global::UnityEngine.PostProcessing.BuiltinDebugViewsComponent self);
        /// <summary>
        /// Work a hook does before orig runs ahead of the constructor body, so the body may
        /// overwrite it. The tests set enabled to false before orig and find it true afterwards,
        /// while a field set after orig keeps its value.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_ctor(orig_ctor orig, global::UnityEngine.PostProcessing.BuiltinDebugViewsComponent self);
        /// <summary>
        /// A constructor has no method name, so the event is named ctor. It covers only the
        /// parameterless instance constructor.
        /// </summary>
        public static event hook_ctor ctor
        {
            // GetConstructor with Instance and an empty Type array returns the parameterless
            // instance constructor, never a type initializer; the static constructor of Uniforms
            // is reached through TypeInitializer instead.
            add => HookEndpointManager.Add<hook_ctor>(typeof(global::UnityEngine.PostProcessing.BuiltinDebugViewsComponent).GetConstructor(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null, new Type[]{}, null), value);
            remove => HookEndpointManager.Remove<hook_ctor>(typeof(global::UnityEngine.PostProcessing.BuiltinDebugViewsComponent).GetConstructor(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null, new Type[]{}, null), value);
        }

        /// <summary>
        /// This class mirrors the nested Uniforms type, whose only hookable member here is its
        /// static constructor.
        /// </summary>
        public static class Uniforms
        {
            /// <summary>
            /// A static constructor has no instance, so orig_cctor takes no self. Per the tests,
            /// its body sets _DepthScale to "_DepthScale" before the hook appends to it.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void orig_cctor();
            /// <summary>
            /// A hook that never calls orig leaves every static field the initializer would set at
            /// its default value.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void hook_cctor(orig_cctor orig);
            /// <summary>
            /// The hook wraps the type initializer, which runs at most once. A hook attached after
            /// that run never sees the call.
            /// </summary>
            public static event hook_cctor cctor
            {
                // TypeInitializer returns null for a type without a static constructor. The
                // example attaches this hook before its first Show call, which is what lets the
                // hook see the run.
                add => HookEndpointManager.Add<hook_cctor>(typeof(global::UnityEngine.PostProcessing.BuiltinDebugViewsComponent.Uniforms).TypeInitializer, value);
                remove => HookEndpointManager.Remove<hook_cctor>(typeof(global::UnityEngine.PostProcessing.BuiltinDebugViewsComponent.Uniforms).TypeInitializer, value);
            }
        }

        /// <summary>
        /// This class mirrors the nested ArrowArray type and exposes three events: BuildMesh,
        /// Release and the parameterless constructor.
        /// </summary>
        public static class ArrowArray
        {
            /// <summary>
            /// columns and rows follow self. A hook that changes them before calling orig changes
            /// what the body builds: doubling 16 and 9 gives a 32 x 18 mesh.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void orig_BuildMesh(global::UnityEngine.PostProcessing.BuiltinDebugViewsComponent.ArrowArray self, int columns, int rows);
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void hook_BuildMesh(orig_BuildMesh orig, global::UnityEngine.PostProcessing.BuiltinDebugViewsComponent.ArrowArray self, int columns, int rows);
            public static event hook_BuildMesh BuildMesh
            {
                // The two int entries pin the (int, int) overload, so a BuildMesh with any other
                // parameter list is not hooked.
                add => HookEndpointManager.Add<hook_BuildMesh>(typeof(global::UnityEngine.PostProcessing.BuiltinDebugViewsComponent.ArrowArray).GetMethod("BuildMesh", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null, new Type[]{typeof(int),typeof(int)}, null), value);
                remove => HookEndpointManager.Remove<hook_BuildMesh>(typeof(global::UnityEngine.PostProcessing.BuiltinDebugViewsComponent.ArrowArray).GetMethod("BuildMesh", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null, new Type[]{typeof(int),typeof(int)}, null), value);
            }

            /// <summary>
            /// orig_Release runs the parameterless Release of the given ArrowArray.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void orig_Release(global::UnityEngine.PostProcessing.BuiltinDebugViewsComponent.ArrowArray self);
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void hook_Release(orig_Release orig, global::UnityEngine.PostProcessing.BuiltinDebugViewsComponent.ArrowArray self);
            public static event hook_Release Release
            {
                add => HookEndpointManager.Add<hook_Release>(typeof(global::UnityEngine.PostProcessing.BuiltinDebugViewsComponent.ArrowArray).GetMethod("Release", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null, new Type[]{}, null), value);
                remove => HookEndpointManager.Remove<hook_Release>(typeof(global::UnityEngine.PostProcessing.BuiltinDebugViewsComponent.ArrowArray).GetMethod("Release", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null, new Type[]{}, null), value);
            }

            /// <summary>
            /// This orig_ctor is a separate type from the outer class's orig_ctor, because its self
            /// is the nested ArrowArray.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void orig_ctor(global::UnityEngine.PostProcessing.BuiltinDebugViewsComponent.ArrowArray self);
            /// <summary>
            /// A hook that skips orig leaves the ArrowArray's fields at their type defaults, so
            /// columnCount stays 0 instead of the value the constructor body stores.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            public delegate void hook_ctor(orig_ctor orig, global::UnityEngine.PostProcessing.BuiltinDebugViewsComponent.ArrowArray self);
            public static event hook_ctor ctor
            {
                // The lookup has the same form as the outer ctor event but runs on the nested
                // type, so each event wraps only its own type's constructor.
                add => HookEndpointManager.Add<hook_ctor>(typeof(global::UnityEngine.PostProcessing.BuiltinDebugViewsComponent.ArrowArray).GetConstructor(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null, new Type[]{}, null), value);
                remove => HookEndpointManager.Remove<hook_ctor>(typeof(global::UnityEngine.PostProcessing.BuiltinDebugViewsComponent.ArrowArray).GetConstructor(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null, new Type[]{}, null), value);
            }
        }
    }
}
#pragma warning restore
