/*
 * Replacement for MonoMod's ILContext and ILCursor over Harmony's CodeInstruction list: only what
 * a manipulator needs to find, change and add instructions in the body it is given.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Reflection.Emit;
using HarmonyLib;

namespace MonoMod.Cil
{
    public class ILContext
    {
        public delegate void Manipulator(ILContext il);

        public MethodBase Method { get; }
        public List<CodeInstruction> Instrs { get; }

        internal ILContext(MethodBase method, List<CodeInstruction> instrs)
        {
            Method = method;
            Instrs = instrs;
        }
    }

    public class ILCursor
    {
        public ILContext Context { get; }
        public int Index { get; set; }
        public CodeInstruction Next => Index < Context.Instrs.Count ? Context.Instrs[Index] : null;

        CodeInstruction lastFound;

        public ILCursor(ILContext context) => Context = context;

        // Moves to the next instruction at or after the cursor that matches, past the one it found last;
        // false and no move when none does.
        public bool TryGotoNext(Func<CodeInstruction, bool> predicate)
        {
            var found = Context.Instrs.FindIndex(Next != null && Next == lastFound ? Index + 1 : Index, predicate.Invoke);
            if (found < 0)
                return false;
            Index = found;
            lastFound = Next;
            return true;
        }

        // Inserts an instruction before the cursor's and moves past it.
        public ILCursor Emit(OpCode opcode, object operand = null)
        {
            Context.Instrs.Insert(Index++, new CodeInstruction(opcode, operand));
            return this;
        }
    }
}
