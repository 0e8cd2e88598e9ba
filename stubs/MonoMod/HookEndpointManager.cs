/*
 * Replacement for MonoMod's HookEndpointManager: only Add, Remove, Modify and Unmodify, which the
 * hook files call. The detours are made with Harmony. Each hooked method gets a prefix that runs
 * the hook chain (last added outermost) and skips the original; each hook's orig delegate runs the
 * next hook or, at the end, the original body. Modify hands the method's instructions to each
 * manipulator through a Harmony transpiler. The method is patched again on every change and left
 * as it was once nothing is attached.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Reflection.Emit;
using HarmonyLib;
using MonoMod.Cil;

namespace MonoMod.RuntimeDetour.HookGen
{
    public static class HookEndpointManager
    {
        sealed class Endpoint
        {
            public readonly List<Delegate> Hooks = new List<Delegate>();
            public readonly List<ILContext.Manipulator> Manipulators = new List<ILContext.Manipulator>();
            public MethodInfo StaticCtorCopy;
            public Func<object[], object> Chain;
        }

        static readonly Harmony harmony = new Harmony("MonoMod.RuntimeDetour.HookGen");
        static readonly Dictionary<MethodBase, Endpoint> endpoints = new Dictionary<MethodBase, Endpoint>();
        [ThreadStatic] static bool passThrough;

        public static void Add<T>(MethodBase method, Delegate hookDelegate) => Change(method, e => e.Hooks.Add(hookDelegate));

        public static void Remove<T>(MethodBase method, Delegate hookDelegate) => Change(method, e => e.Hooks.Remove(hookDelegate));

        public static void Modify<T>(MethodBase method, Delegate callback) => Change(method, e => e.Manipulators.Add((ILContext.Manipulator)callback));

        public static void Unmodify<T>(MethodBase method, Delegate callback) => Change(method, e => e.Manipulators.Remove((ILContext.Manipulator)callback));

        static void Change(MethodBase method, Action<Endpoint> change)
        {
            lock (endpoints)
            {
                if (!endpoints.TryGetValue(method, out var endpoint))
                    endpoints[method] = endpoint = new Endpoint();
                var hooks = endpoint.Hooks.ToList();
                var manipulators = endpoint.Manipulators.ToList();
                change?.Invoke(endpoint);
                try
                {
                    var transpiler = endpoint.Manipulators.Count == 0 ? null : new HarmonyMethod(typeof(HookEndpointManager), nameof(Transpiler));
                    if (method is ConstructorInfo && method.IsStatic)
                    {
                        // A static constructor cannot be run again from inside itself, so orig runs a copy of its (edited) body.
                        var stub = new DynamicMethod("cctor", typeof(void), Type.EmptyTypes, method.DeclaringType, true);
                        stub.GetILGenerator().Emit(OpCodes.Ret);
                        endpoint.StaticCtorCopy = Harmony.ReversePatch(method, new HarmonyMethod(stub), transpiler?.method);
                    }
                    harmony.Unpatch(method, HarmonyPatchType.All, harmony.Id);
                    endpoint.Chain = BuildChain(method, endpoint);
                    var returns = method is MethodInfo info && info.ReturnType != typeof(void);
                    var prefix = endpoint.Hooks.Count == 0 ? null : new HarmonyMethod(typeof(HookEndpointManager), returns ? nameof(PrefixWithResult) : nameof(Prefix));
                    if (prefix != null || transpiler != null)
                        harmony.Patch(method, prefix: prefix, transpiler: transpiler);
                }
                catch when (change != null)
                {
                    // A change that cannot be applied (a manipulator that throws) is undone, and the hooks
                    // and edits from before it are applied again.
                    endpoint.Hooks.Clear();
                    endpoint.Hooks.AddRange(hooks);
                    endpoint.Manipulators.Clear();
                    endpoint.Manipulators.AddRange(manipulators);
                    Change(method, null);
                    throw;
                }
            }
        }

        // Wraps the original in each hook in the order they were added, so the last one runs first.
        static Func<object[], object> BuildChain(MethodBase method, Endpoint endpoint)
        {
            Func<object[], object> next = args => RunOriginal(method, endpoint, args);
            foreach (var hook in endpoint.Hooks)
            {
                var orig = Pack(hook.GetType().GetMethod("Invoke").GetParameters()[0].ParameterType, next);
                var call = Unpack(hook);
                next = args => call(new object[] { orig }.Concat(args).ToArray());
            }
            return next;
        }

        static object RunOriginal(MethodBase method, Endpoint endpoint, object[] args)
        {
            if (endpoint.StaticCtorCopy != null)
                return endpoint.StaticCtorCopy.Invoke(null, BindingFlags.DoNotWrapExceptions, null, null, null);
            passThrough = true;
            var self = method.IsStatic ? null : args[0];
            var rest = method.IsStatic ? args : args.Skip(1).ToArray();
            // The prefix clears the flag; so does this, for a method whose hooks were all removed meanwhile.
            try { return method.Invoke(self, BindingFlags.DoNotWrapExceptions, null, rest, null); }
            finally { passThrough = false; }
        }

        // A delegate of the given type that hands its arguments as an array to target.
        static Delegate Pack(Type type, Func<object[], object> target)
        {
            var invoke = type.GetMethod("Invoke");
            var parameters = invoke.GetParameters().Select(p => Expression.Parameter(p.ParameterType, p.Name)).ToArray();
            Expression body = Expression.Invoke(Expression.Constant(target),
                Expression.NewArrayInit(typeof(object), parameters.Select(p => Expression.Convert(p, typeof(object)))));
            if (invoke.ReturnType != typeof(void))
                body = Expression.Convert(body, invoke.ReturnType);
            return Expression.Lambda(type, body, parameters).Compile();
        }

        // A call of the delegate with its arguments taken from an array.
        static Func<object[], object> Unpack(Delegate target)
        {
            var args = Expression.Parameter(typeof(object[]), "args");
            var parameters = target.GetType().GetMethod("Invoke").GetParameters();
            Expression call = Expression.Invoke(Expression.Constant(target),
                parameters.Select((p, i) => Expression.Convert(Expression.ArrayIndex(args, Expression.Constant(i)), p.ParameterType)));
            call = call.Type == typeof(void) ? Expression.Block(call, Expression.Constant(null)) : Expression.Convert(call, typeof(object));
            return Expression.Lambda<Func<object[], object>>(call, args).Compile();
        }

        static object Enter(MethodBase method, object instance, object[] args, out bool runOriginal)
        {
            runOriginal = passThrough;
            passThrough = false;
            if (runOriginal)
                return null;
            Func<object[], object> chain;
            lock (endpoints)
                chain = endpoints[method].Chain;
            return chain(method.IsStatic ? args : new[] { instance }.Concat(args).ToArray());
        }

        static bool Prefix(MethodBase __originalMethod, object __instance, object[] __args)
        {
            Enter(__originalMethod, __instance, __args, out var runOriginal);
            return runOriginal;
        }

        static bool PrefixWithResult(MethodBase __originalMethod, object __instance, object[] __args, ref object __result)
        {
            var result = Enter(__originalMethod, __instance, __args, out var runOriginal);
            if (!runOriginal)
                __result = result;
            return runOriginal;
        }

        static IEnumerable<CodeInstruction> Transpiler(IEnumerable<CodeInstruction> instructions, MethodBase original)
        {
            var context = new ILContext(original, instructions.ToList());
            List<ILContext.Manipulator> manipulators;
            lock (endpoints)
                manipulators = endpoints[original].Manipulators.ToList();
            foreach (var manipulator in manipulators)
                manipulator(context);
            return context.Instrs;
        }
    }
}
