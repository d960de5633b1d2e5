// Stand-in for ToLua's runtime (namespace LuaInterface), which NuGet does not serve: only the members
// that the wraps, LuaBinder and the example host call, with all Lua work handed to KeraLua (Lua 5.4).
// A Lua error raised from inside a C# callback would crash the .NET runtime, so no callback raises
// one: each C# function sits inside a small Lua function that raises what the C# side reported.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using KeraLua;

namespace LuaInterface
{
    public delegate int LuaCSFunction(IntPtr L);

    [AttributeUsage(AttributeTargets.Method)]
    public class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type type)
        {
        }
    }

    public class LuaException : Exception
    {
        public LuaException(string message) : base(message)
        {
        }
    }

    public class LuaState : IDisposable
    {
        // wrap(f) turns a C# function, which returns true and its results or false and a message,
        // into one that returns the results or raises the message at the caller's line. class(...)
        // gives a metatable the lookups of its methods, getters and setters.
        const string Bootstrap = @"
local function check(ok, ...)
    if ok then return ... end
    error((...), 2)
end
local function wrap(f)
    return function(...) return check(f(...)) end
end
local write = wrap(...)
print = function(...)
    local t = table.pack(...)
    for i = 1, t.n do t[i] = tostring(t[i]) end
    write(table.concat(t, '\t'))
end
local function class(mt, methods, getters, setters)
    mt.__index = function(self, k)
        local get = getters[k]
        if get then return get(self) end
        return methods[k]
    end
    mt.__newindex = function(self, k, v)
        local set = setters[k]
        if set then return set(self, v) end
        error('field or property ' .. tostring(k) .. ' does not exist', 2)
    end
end
return wrap, class";

        static readonly Dictionary<IntPtr, LuaState> states = new Dictionary<IntPtr, LuaState>();
        internal readonly Lua lua = new Lua() { Encoding = Encoding.UTF8 };
        // Every delegate handed to native code stays referenced for the life of the state.
        readonly List<KeraLua.LuaFunction> callbacks = new List<KeraLua.LuaFunction>();
        readonly Dictionary<Type, int> metatables = new Dictionary<Type, int>();
        readonly Dictionary<object, int> references = new Dictionary<object, int>(ReferenceEqualityComparer.Instance);
        internal readonly List<object> objects = new List<object>();
        readonly int wrapReference;
        readonly int classReference;
        readonly int defaultMetatable;
        Type classType;

        public LuaState()
        {
            states[this.lua.Handle] = this;
            this.lua.LoadString(Bootstrap, "tolua");
            this.lua.PushCFunction(this.Callback(Write));
            this.lua.Call(1, 2);
            this.classReference = this.lua.Ref(LuaRegistry.Index);
            this.wrapReference = this.lua.Ref(LuaRegistry.Index);
            this.NewMetatable();
            this.PushFunction(ToLua.op_ToString);
            this.lua.SetField(-2, "__tostring");
            this.defaultMetatable = this.lua.Ref(LuaRegistry.Index);
        }

        /// <summary>
        /// Sets the global of that name to a C# object.
        /// </summary>
        public object this[string name]
        {
            set
            {
                ToLua.Push(this.lua.Handle, value);
                this.lua.SetGlobal(name);
            }
        }

        internal static LuaState Get(IntPtr L)
        {
            return states[Lua.FromIntPtr(L).MainThread.Handle];
        }

        public void DoString(string chunk)
        {
            int top = this.lua.GetTop();
            if (this.lua.LoadString(chunk, chunk) == LuaStatus.OK)
            {
                this.lua.PCall(0, 0, 0);
            }
            this.ThrowOnError(top);
        }

        /// <summary>
        /// Throws LuaException with the message that a failed call left above top, or the type of an
        /// error object that is not a string, after setting the stack back to top.
        /// </summary>
        internal void ThrowOnError(int top)
        {
            string message = this.lua.GetTop() > top ? this.lua.ToString(-1, false) ?? "(error object is a " + this.lua.TypeName(this.lua.Type(-1)) + " value)" : null;
            this.lua.SetTop(top);
            if (message != null)
            {
                throw new LuaException(message);
            }
        }

        /// <summary>
        /// Opens a module: null is the global table.
        /// </summary>
        public void BeginModule(string name)
        {
            if (name == null)
            {
                this.lua.PushGlobalTable();
            }
            else
            {
                this.lua.GetSubTable(-1, name);
            }
        }

        public void EndModule()
        {
            this.lua.Pop(1);
        }

        /// <summary>
        /// Starts the metatable of a type; RegFunction and RegVar fill it until EndClass.
        /// </summary>
        public void BeginClass(Type t, Type baseType)
        {
            this.classType = t;
            this.NewMetatable();
            this.lua.NewTable();
            this.lua.NewTable();
            this.lua.NewTable();
        }

        /// <summary>
        /// Registers a method, or a metamethod when the name starts with two underscores.
        /// </summary>
        public void RegFunction(string name, LuaCSFunction func)
        {
            this.PushFunction(func);
            this.lua.SetField(name.StartsWith("__") ? -5 : -4, name);
        }

        public void RegVar(string name, LuaCSFunction get, LuaCSFunction set)
        {
            this.PushFunction(get);
            this.lua.SetField(-3, name);
            if (set != null)
            {
                this.PushFunction(set);
                this.lua.SetField(-2, name);
            }
        }

        /// <summary>
        /// Builds the metatable, keeps it for the type, and puts the methods in the module under the
        /// type's name.
        /// </summary>
        public void EndClass()
        {
            this.lua.PushCopy(-3);
            this.lua.SetField(-6, this.classType.Name);
            this.lua.PushCopy(-4);
            this.metatables[this.classType] = this.lua.Ref(LuaRegistry.Index);
            this.lua.RawGetInteger(LuaRegistry.Index, this.classReference);
            this.lua.Insert(-5);
            this.lua.Call(4, 0);
        }

        /// <summary>
        /// Pushes a C# object as userdata holding its index, with the metatable of its nearest
        /// registered type; the same object always gives the same userdata.
        /// </summary>
        internal void PushObject(Lua lua, object o)
        {
            if (!this.references.TryGetValue(o, out int reference))
            {
                Marshal.WriteInt32(lua.NewUserData(sizeof(int)), this.objects.Count);
                this.objects.Add(o);
                Type t = o.GetType();
                while (t != null && !this.metatables.ContainsKey(t))
                {
                    t = t.BaseType;
                }
                lua.RawGetInteger(LuaRegistry.Index, t == null ? this.defaultMetatable : this.metatables[t]);
                lua.SetMetaTable(-2);
                reference = this.references[o] = lua.Ref(LuaRegistry.Index);
            }
            lua.RawGetInteger(LuaRegistry.Index, reference);
        }

        public void Dispose()
        {
            states.Remove(this.lua.Handle);
            this.lua.Dispose();
        }

        void NewMetatable()
        {
            this.lua.NewTable();
            this.lua.PushBoolean(true);
            this.lua.SetField(-2, "__cs");
        }

        void PushFunction(LuaCSFunction func)
        {
            this.lua.RawGetInteger(LuaRegistry.Index, this.wrapReference);
            this.lua.PushCFunction(this.Callback(func));
            this.lua.Call(1, 1);
        }

        /// <summary>
        /// Makes the native callback for a C# function: it returns true before the function's
        /// results, or false and the message that toluaL_exception recorded.
        /// </summary>
        KeraLua.LuaFunction Callback(LuaCSFunction func)
        {
            KeraLua.LuaFunction callback = L =>
            {
                LuaDLL.error = null;
                int count;
                try
                {
                    count = func(L);
                }
                catch (Exception e)
                {
                    count = LuaDLL.toluaL_exception(L, e);
                }
                Lua lua = Lua.FromIntPtr(L);
                string error = LuaDLL.error;
                LuaDLL.error = null;
                if (error != null)
                {
                    lua.PushBoolean(false);
                    lua.PushString(error);
                    return 2;
                }
                lua.PushBoolean(true);
                lua.Insert(-count - 1);
                return count + 1;
            };
            this.callbacks.Add(callback);
            return callback;
        }

        // Lua's print writes here, through Console.Out.
        static int Write(IntPtr L)
        {
            Console.WriteLine(Lua.FromIntPtr(L).ToString(1, false));
            return 0;
        }
    }

    public class LuaFunction
    {
        readonly LuaState state;
        readonly int reference;

        internal LuaFunction(LuaState state, int reference)
        {
            this.state = state;
            this.reference = reference;
        }

        internal void Push(Lua lua)
        {
            lua.RawGetInteger(LuaRegistry.Index, this.reference);
        }

        /// <summary>
        /// Calls the function protected; a Lua error throws LuaException.
        /// </summary>
        public void Call(params object[] args)
        {
            Lua lua = this.state.lua;
            int top = lua.GetTop();
            this.Push(lua);
            foreach (object arg in args)
            {
                ToLua.Push(lua.Handle, arg);
            }
            lua.PCall(args.Length, 0, 0);
            this.state.ThrowOnError(top);
        }
    }

    public static class ToLua
    {
        public static void CheckArgsCount(IntPtr L, int count)
        {
            int given = Lua.FromIntPtr(L).GetTop();
            if (given != count)
            {
                throw new LuaException("no overload for method takes '" + given + "' arguments, " + count + " expected");
            }
        }

        public static object CheckObject<T>(IntPtr L, int stackPos)
        {
            return CheckObject(L, stackPos, typeof(T));
        }

        /// <summary>
        /// The C# object at stackPos, which must be of type t or nil.
        /// </summary>
        public static object CheckObject(IntPtr L, int stackPos, Type t)
        {
            object o = ToObject(L, stackPos);
            if (!Lua.FromIntPtr(L).IsNil(stackPos) && !t.IsInstanceOfType(o))
            {
                throw LuaDLL.ArgumentError(L, stackPos, t.Name);
            }
            return o;
        }

        /// <summary>
        /// The C# object of a userdata that this runtime pushed, else null.
        /// </summary>
        public static object ToObject(IntPtr L, int stackPos)
        {
            Lua lua = Lua.FromIntPtr(L);
            if (!lua.IsUserData(stackPos) || lua.GetMetaField(stackPos, "__cs") == LuaType.Nil)
            {
                return null;
            }
            lua.Pop(1);
            return LuaState.Get(L).objects[Marshal.ReadInt32(lua.ToUserData(stackPos))];
        }

        /// <summary>
        /// Pushes nil for null and for a destroyed Unity object, numbers, booleans and strings as
        /// themselves, a LuaFunction as its Lua function, and any other object as userdata.
        /// </summary>
        public static void Push(IntPtr L, object o)
        {
            Lua lua = Lua.FromIntPtr(L);
            if (o == null || o is UnityEngine.Object u && u == null)
            {
                lua.PushNil();
            }
            else if (o is bool b)
            {
                lua.PushBoolean(b);
            }
            else if (o is string s)
            {
                lua.PushString(s);
            }
            else if (o is int || o is long)
            {
                lua.PushInteger(Convert.ToInt64(o));
            }
            else if (o is float || o is double)
            {
                lua.PushNumber(Convert.ToDouble(o));
            }
            else if (o is LuaFunction f)
            {
                f.Push(lua);
            }
            else
            {
                LuaState.Get(L).PushObject(lua, o);
            }
        }

        public static void PushSealed<T>(IntPtr L, T o)
        {
            Push(L, o);
        }

        /// <summary>
        /// Reads a Vector3 from a table with x, y and z.
        /// </summary>
        public static UnityEngine.Vector3 ToVector3(IntPtr L, int stackPos)
        {
            Lua lua = Lua.FromIntPtr(L);
            if (!lua.IsTable(stackPos))
            {
                throw LuaDLL.ArgumentError(L, stackPos, "Vector3");
            }
            float[] v = new float[3];
            for (int i = 0; i < 3; i++)
            {
                lua.PushString("xyz".Substring(i, 1));
                lua.RawGet(stackPos < 0 ? stackPos - 1 : stackPos);
                v[i] = (float)lua.ToNumber(-1);
                lua.Pop(1);
            }
            return new UnityEngine.Vector3(v[0], v[1], v[2]);
        }

        public static string CheckString(IntPtr L, int stackPos)
        {
            Lua lua = Lua.FromIntPtr(L);
            if (lua.IsNil(stackPos))
            {
                return null;
            }
            if (!lua.IsStringOrNumber(stackPos))
            {
                throw LuaDLL.ArgumentError(L, stackPos, "string");
            }
            return lua.ToString(stackPos, false);
        }

        /// <summary>
        /// The function at stackPos, or null for nil.
        /// </summary>
        public static LuaFunction CheckLuaFunction(IntPtr L, int stackPos)
        {
            Lua lua = Lua.FromIntPtr(L);
            if (lua.IsNil(stackPos))
            {
                return null;
            }
            if (!lua.IsFunction(stackPos))
            {
                throw LuaDLL.ArgumentError(L, stackPos, "function");
            }
            lua.PushCopy(stackPos);
            return new LuaFunction(LuaState.Get(L), lua.Ref(LuaRegistry.Index));
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        public static int op_ToString(IntPtr L)
        {
            object o = ToObject(L, 1);
            Lua.FromIntPtr(L).PushString(o == null ? "null" : o.ToString());
            return 1;
        }
    }

    public static class LuaDLL
    {
        // The message of the error that the running C# callback reports to Lua.
        [ThreadStatic]
        internal static string error;

        public static double luaL_checknumber(IntPtr L, int stackPos)
        {
            Lua lua = Lua.FromIntPtr(L);
            if (!lua.IsNumber(stackPos))
            {
                throw ArgumentError(L, stackPos, "number");
            }
            return lua.ToNumber(stackPos);
        }

        /// <summary>
        /// Only a real boolean passes.
        /// </summary>
        public static bool luaL_checkboolean(IntPtr L, int stackPos)
        {
            Lua lua = Lua.FromIntPtr(L);
            if (!lua.IsBoolean(stackPos))
            {
                throw ArgumentError(L, stackPos, "boolean");
            }
            return lua.ToBoolean(stackPos);
        }

        public static void lua_pushboolean(IntPtr L, bool value)
        {
            Lua.FromIntPtr(L).PushBoolean(value);
        }

        public static void lua_pushnumber(IntPtr L, double number)
        {
            Lua.FromIntPtr(L).PushNumber(number);
        }

        public static void lua_pushinteger(IntPtr L, long n)
        {
            Lua.FromIntPtr(L).PushInteger(n);
        }

        /// <summary>
        /// Records the exception's message as the error that the callback reports to Lua.
        /// </summary>
        public static int toluaL_exception(IntPtr L, Exception e)
        {
            error = e.Message;
            return 0;
        }

        /// <summary>
        /// As toluaL_exception(L, e), but msg is the message when o is null.
        /// </summary>
        public static int toluaL_exception(IntPtr L, Exception e, object o, string msg)
        {
            error = o == null && msg != null ? msg : e.Message;
            return 0;
        }

        internal static LuaException ArgumentError(IntPtr L, int stackPos, string expected)
        {
            Lua lua = Lua.FromIntPtr(L);
            return new LuaException("bad argument #" + stackPos + " (" + expected + " expected, got " + lua.TypeName(lua.Type(stackPos)) + ")");
        }
    }
}
