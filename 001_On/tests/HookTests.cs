/*
 * Tests of the hook library through its On and IL events, attached the way a mod attaches them,
 * on the stand-in post-processing classes. Hooks are process-wide, so no two tests run at once.
 */
using System.Collections.Generic;
using System.Reflection.Emit;
using MonoMod.Cil;
using UnityEngine;
using UnityEngine.Rendering;
using Xunit;
using DebugViews = UnityEngine.PostProcessing.BuiltinDebugViewsComponent;
using OnViews = On.UnityEngine.PostProcessing.BuiltinDebugViewsComponent;
using ILViews = IL.UnityEngine.PostProcessing.BuiltinDebugViewsComponent;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Every test detaches its hooks in finally, or right after use, so the next test sees the original
/// methods; a hook left attached would change the results of every later test.
/// </summary>
public class OnHookTests
{
    [Fact]
    public void HookChangesResultAndOrigRunsTheOriginal()
    {
        // fromOrig records orig's result, which shows that the original body still runs and
        // returns the unmodified name.
        string fromOrig = null;
        OnViews.hook_GetName hook = (orig, self) => (fromOrig = orig(self)) + " (modded)";
        OnViews.GetName += hook;
        try
        {
            Assert.Equal("Builtin Debug Views (modded)", new DebugViews().GetName());
            Assert.Equal("Builtin Debug Views", fromOrig);
        }
        finally { OnViews.GetName -= hook; }
    }

    [Fact]
    public void TwoHooksChainWithTheLastAddedOutermost()
    {
        var ran = new List<string>();
        OnViews.hook_GetCameraFlags first = (orig, self) => { ran.Add("first"); return orig(self) | DepthTextureMode.DepthNormals; };
        OnViews.hook_GetCameraFlags second = (orig, self) => { ran.Add("second"); return orig(self) | DepthTextureMode.MotionVectors; };
        // first is added before second, so second is the outer hook and its orig calls first.
        OnViews.GetCameraFlags += first;
        OnViews.GetCameraFlags += second;
        try
        {
            // The result is Depth from the original body, ORed with DepthNormals by first and
            // MotionVectors by second; the OR makes all three bits appear whichever order the
            // hooks run in.
            Assert.Equal(DepthTextureMode.Depth | DepthTextureMode.DepthNormals | DepthTextureMode.MotionVectors, new DebugViews().GetCameraFlags());
            // The order of the recorded names, not the flags, proves that the hook added last runs
            // first.
            Assert.Equal(new[] { "second", "first" }, ran);
        }
        finally
        {
            OnViews.GetCameraFlags -= second;
            OnViews.GetCameraFlags -= first;
        }
    }

    [Fact]
    public void RemovingHooksRestoresTheOriginalOneAtATime()
    {
        OnViews.hook_GetCameraEvent inner = (orig, self) => CameraEvent.AfterImageEffects;
        OnViews.hook_GetCameraEvent outer = (orig, self) => CameraEvent.BeforeDepthTexture;
        // view is created before any hook is attached. The hooks still apply to it because they
        // change the method, not the object.
        var view = new DebugViews();
        OnViews.GetCameraEvent += inner;
        OnViews.GetCameraEvent += outer;
        // Removing outer leaves inner, which ignores its orig and returns AfterImageEffects.
        OnViews.GetCameraEvent -= outer;
        Assert.Equal(CameraEvent.AfterImageEffects, view.GetCameraEvent());
        OnViews.GetCameraEvent -= inner;
        Assert.Equal(CameraEvent.BeforeImageEffectsOpaque, view.GetCameraEvent());
    }

    [Fact]
    public void ConstructorAndStaticConstructorHooksRun()
    {
        // Nothing uses Uniforms before this test, so its static constructor runs under the hook.
        OnViews.Uniforms.hook_cctor cctor = orig => { orig(); DebugViews.Uniforms._DepthScale += "_Modded"; };
        // enabled is set to false before orig, and the assertion below finds it true, so the
        // constructor body sets it. arrows is assigned after orig, so it survives.
        OnViews.hook_ctor ctor = (orig, self) => { self.enabled = false; orig(self); self.arrows = new DebugViews.ArrowArray(); };
        OnViews.Uniforms.cctor += cctor;
        OnViews.ctor += ctor;
        try
        {
            var view = new DebugViews();
            Assert.True(view.enabled);
            Assert.NotNull(view.arrows);
            // The initializer's value "_DepthScale" gets the hook's suffix.
            Assert.Equal("_DepthScale_Modded", DebugViews.Uniforms._DepthScale);
        }
        finally
        {
            OnViews.ctor -= ctor;
            OnViews.Uniforms.cctor -= cctor;
        }
    }

    [Fact]
    public void ArgumentsAHookPassesToOrigReachTheNestedTypesMember()
    {
        OnViews.ArrowArray.hook_BuildMesh hook = (orig, self, columns, rows) => orig(self, columns * 2, rows * 2);
        OnViews.ArrowArray.BuildMesh += hook;
        var arrows = new DebugViews.ArrowArray();
        try { arrows.BuildMesh(16, 9); }
        finally { OnViews.ArrowArray.BuildMesh -= hook; }
        // The fields are read after the hook is removed; they keep the doubled 32 and 18 that orig
        // received for the requested 16 and 9.
        Assert.Equal((32, 18), (arrows.columnCount, arrows.rowCount));
    }

    [Fact]
    public void HookThatSkipsOrigLeavesTheOriginalUnrun()
    {
        // DepthPass is private and runs from PopulateCommandBuffer.
        OnViews.hook_DepthPass depthPass = (orig, self, cb) => cb.Add("Skipped");
        // This constructor hook never calls orig, so the body of ArrowArray's constructor does not
        // run.
        OnViews.ArrowArray.hook_ctor ctor = (orig, self) => { };
        OnViews.DepthPass += depthPass;
        OnViews.ArrowArray.ctor += ctor;
        var cb = new CommandBuffer();
        DebugViews.ArrowArray arrows;
        try
        {
            new DebugViews().PopulateCommandBuffer(cb);
            arrows = new DebugViews.ArrowArray();
        }
        finally
        {
            OnViews.DepthPass -= depthPass;
            OnViews.ArrowArray.ctor -= ctor;
        }
        // The pass's own "Depth" command is absent because orig was never called.
        Assert.Equal(new[] { "Skipped" }, cb.Commands);
        // 0 is the int default. ILHookEditsAConstructor shows that the unskipped body assigns
        // columnCount.
        Assert.Equal(0, arrows.columnCount);
    }

    [Fact]
    public void AHookThatRemovesItselfBeforeOrigLeavesLaterHooksRunning()
    {
        // once starts as null so the lambda can refer to its own delegate when it removes itself.
        OnViews.hook_GetName once = null;
        once = (orig, self) => { OnViews.GetName -= once; return orig(self) + " (once)"; };
        OnViews.hook_GetCameraEvent later = (orig, self) => CameraEvent.AfterImageEffects;
        OnViews.GetName += once;
        var view = new DebugViews();
        // The suffix appears, so the call that removes the hook still finishes through orig.
        Assert.Equal("Builtin Debug Views (once)", view.GetName());
        OnViews.GetCameraEvent += later;
        try { Assert.Equal(CameraEvent.AfterImageEffects, view.GetCameraEvent()); }
        finally { OnViews.GetCameraEvent -= later; }
    }
}

public class ILHookTests
{
    /// <summary>
    /// Replace asserts that a match exists, so a body without the opcode makes the manipulator
    /// throw. A null operand keeps the matched instruction's current operand.
    /// </summary>
    static ILContext.Manipulator Replace(OpCode from, OpCode to, object operand = null) => il =>
    {
        var c = new ILCursor(il);
        Assert.True(c.TryGotoNext(i => i.opcode == from));
        c.Next.opcode = to;
        c.Next.operand = operand ?? c.Next.operand;
    };

    [Fact]
    public void ILHookEditsTheBodyAndRemovingItRestoresIt()
    {
        var edit = Replace(OpCodes.Ldstr, OpCodes.Ldstr, "Edited");
        var view = new DebugViews();
        ILViews.GetName += edit;
        try { Assert.Equal("Edited", view.GetName()); }
        finally { ILViews.GetName -= edit; }
        Assert.Equal("Builtin Debug Views", view.GetName());
    }

    [Fact]
    public void OrigOfAnOnHookRunsTheILEditedBody()
    {
        // Replacing ldc.i4.1 with ldc.i4.2 turns the original Depth flag into DepthNormals; the On
        // hook then ORs MotionVectors onto the edited result.
        var edit = Replace(OpCodes.Ldc_I4_1, OpCodes.Ldc_I4_2);
        OnViews.hook_GetCameraFlags hook = (orig, self) => orig(self) | DepthTextureMode.MotionVectors;
        ILViews.GetCameraFlags += edit;
        OnViews.GetCameraFlags += hook;
        try { Assert.Equal(DepthTextureMode.DepthNormals | DepthTextureMode.MotionVectors, new DebugViews().GetCameraFlags()); }
        finally
        {
            OnViews.GetCameraFlags -= hook;
            ILViews.GetCameraFlags -= edit;
        }
    }

    [Fact]
    public void ACursorLoopVisitsEachMatchOnce()
    {
        // PopulateCommandBuffer's body loads its argument twice: ldarg.0, ldarg.1, call DepthPass.
        int visits = 0;
        ILContext.Manipulator edit = il =>
        {
            var c = new ILCursor(il);
            // Exactly 2 visits shows that each search moves past the previous match instead of
            // finding it again. The bound of 10 stops the loop if it ever would not.
            while (c.TryGotoNext(i => i.opcode == OpCodes.Ldarg_0 || i.opcode == OpCodes.Ldarg_1) && ++visits < 10)
                c.Emit(OpCodes.Nop);
        };
        ILViews.PopulateCommandBuffer += edit;
        var cb = new CommandBuffer();
        try { new DebugViews().PopulateCommandBuffer(cb); }
        finally { ILViews.PopulateCommandBuffer -= edit; }
        Assert.Equal(2, visits);
        // The inserted nops do nothing, so the body still adds only "Depth".
        Assert.Equal(new[] { "Depth" }, cb.Commands);
    }

    [Fact]
    public void AManipulatorThatThrowsIsNotKeptAndTheHooksBeforeItStay()
    {
        OnViews.hook_GetName hook = (orig, self) => orig(self) + " (hooked)";
        OnViews.hook_GetName later = (orig, self) => orig(self) + " (later)";
        ILContext.Manipulator failing = il => throw new System.InvalidOperationException("no such instruction");
        OnViews.GetName += hook;
        try
        {
            // The failing manipulator makes the += itself throw.
            Assert.ThrowsAny<System.Exception>(() => ILViews.GetName += failing);
            // After that failure the earlier On hook still runs, and a hook added afterwards still
            // chains onto it.
            Assert.Equal("Builtin Debug Views (hooked)", new DebugViews().GetName());
            OnViews.GetName += later;
            Assert.Equal("Builtin Debug Views (hooked) (later)", new DebugViews().GetName());
        }
        finally
        {
            OnViews.GetName -= later;
            OnViews.GetName -= hook;
        }
    }

    [Fact]
    public void ILHookEditsAConstructor()
    {
        // The first ldc.i4.m1 in the constructor becomes ldc.i4.7, and columnCount then reads 7,
        // which shows that constant feeds that field.
        var edit = Replace(OpCodes.Ldc_I4_M1, OpCodes.Ldc_I4_7);
        ILViews.ArrowArray.ctor += edit;
        try { Assert.Equal(7, new DebugViews.ArrowArray().columnCount); }
        finally { ILViews.ArrowArray.ctor -= edit; }
    }
}
