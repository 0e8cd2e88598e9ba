/*
 * Example mod: does a mod's part with the hook library and no more. It attaches On hooks (a changed
 * return value, a constructor, the static constructor of Uniforms, a member of the nested
 * ArrowArray) and IL hooks that edit one instruction each, calls the stand-in component before,
 * with and after the hooks, and prints what ran and what came back.
 */
using System;
using System.Reflection.Emit;
using MonoMod.Cil;
using UnityEngine;
using UnityEngine.Rendering;
using DebugViews = UnityEngine.PostProcessing.BuiltinDebugViewsComponent;
using OnViews = On.UnityEngine.PostProcessing.BuiltinDebugViewsComponent;
using ILViews = IL.UnityEngine.PostProcessing.BuiltinDebugViewsComponent;

// A static constructor runs once, at the type's first use, so its hook is attached before that.
OnViews.Uniforms.cctor += orig =>
{
    orig();
    DebugViews.Uniforms._DepthScale += "_Modded";
    Console.WriteLine("  On Uniforms.cctor ran: orig set _DepthScale, the hook renamed it");
};

Show("Original");

OnViews.hook_GetName getName = (orig, self) => orig(self) + " (modded)";
OnViews.hook_GetCameraFlags getCameraFlags = (orig, self) => orig(self) | DepthTextureMode.MotionVectors;
OnViews.hook_ctor ctor = (orig, self) =>
{
    orig(self);
    Console.WriteLine($"  On ctor ran: orig built the component, enabled = {self.enabled}");
};
OnViews.ArrowArray.hook_BuildMesh buildMesh = (orig, self, columns, rows) => orig(self, columns * 2, rows * 2);
// Edits the string that DepthPass adds to the command buffer.
ILContext.Manipulator depthPass = il =>
{
    var c = new ILCursor(il);
    if (c.TryGotoNext(i => i.opcode == OpCodes.Ldstr))
        c.Next.operand = "Depth (IL-edited)";
};
// Edits the constant that GetCameraEvent returns.
ILContext.Manipulator getCameraEvent = il =>
{
    var c = new ILCursor(il);
    if (c.TryGotoNext(i => i.opcode == OpCodes.Ldc_I4_2))
        c.Next.opcode = OpCodes.Ldc_I4_3;
};

OnViews.GetName += getName;
OnViews.GetCameraFlags += getCameraFlags;
OnViews.ctor += ctor;
OnViews.ArrowArray.BuildMesh += buildMesh;
ILViews.DepthPass += depthPass;
ILViews.GetCameraEvent += getCameraEvent;
Console.WriteLine($"Uniforms._DepthScale = {DebugViews.Uniforms._DepthScale}");
Show("Hooked");

OnViews.GetName -= getName;
OnViews.GetCameraFlags -= getCameraFlags;
OnViews.ctor -= ctor;
OnViews.ArrowArray.BuildMesh -= buildMesh;
ILViews.DepthPass -= depthPass;
ILViews.GetCameraEvent -= getCameraEvent;
Show("Hooks removed");

static void Show(string title)
{
    Console.WriteLine(title + ":");
    var view = new DebugViews();
    var cb = new CommandBuffer();
    view.PopulateCommandBuffer(cb);
    var arrows = new DebugViews.ArrowArray();
    arrows.BuildMesh(16, 9);
    Console.WriteLine($"  GetName() = \"{view.GetName()}\"");
    Console.WriteLine($"  GetCameraFlags() = {view.GetCameraFlags()}, GetCameraEvent() = {view.GetCameraEvent()}");
    Console.WriteLine($"  PopulateCommandBuffer added [{string.Join(", ", cb.Commands)}]");
    Console.WriteLine($"  ArrowArray.BuildMesh(16, 9) built {arrows.columnCount} x {arrows.rowCount}");
}
