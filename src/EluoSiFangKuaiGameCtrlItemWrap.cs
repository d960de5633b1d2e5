/// <summary>
/// Exposes EluoSiFangKuaiGameCtrlItem to Lua scripts through ToLua. Register declares the class
/// with its Lua name bindings: three instance methods, equality and string conversion, and eight
/// fields, each with a getter and a setter. Each callback follows the same native calling pattern.
/// It reads self from stack index 1 and any arguments from the indices after it, forwards the call
/// to the C# object, and returns how many values it pushed back. Any managed exception is caught
/// and turned into a Lua error through toluaL_exception, so the failure surfaces in the calling
/// script.
/// </summary>
public class EluoSiFangKuaiGameCtrlItemWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Naming MonoBehaviour as the base type lets lookups that find no member here fall through
		// to the base class bindings. Register must run between BeginClass and EndClass, so every
		// RegFunction and RegVar call sits inside that pair.
		L.BeginClass(typeof(EluoSiFangKuaiGameCtrlItem), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("InitData", InitData);
		L.RegFunction("SetSpeed", SetSpeed);
		L.RegFunction("SetPosAndRotate", SetPosAndRotate);
		// Mapping Lua's __eq to op_Equality makes a == b in Lua use UnityEngine.Object's
		// overloaded equality operator instead of plain userdata identity.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Each RegVar pairs a getter with a setter, so a Lua field read such as item.speed calls
		// get_speed and an assignment calls set_speed.
		L.RegVar("speed", get_speed, set_speed);
		L.RegVar("sgap", get_sgap, set_sgap);
		L.RegVar("curTime", get_curTime, set_curTime);
		L.RegVar("EluoSiFangKuaiGameCtrlCs", get_EluoSiFangKuaiGameCtrlCs, set_EluoSiFangKuaiGameCtrlCs);
		L.RegVar("pivot", get_pivot, set_pivot);
		L.RegVar("isStopDown", get_isStopDown, set_isStopDown);
		L.RegVar("parent", get_parent, set_parent);
		L.RegVar("judgepos", get_judgepos, set_judgepos);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the static method as a native callback, so ahead-of-time builds can
	/// invoke it from the Lua runtime.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int InitData(System.IntPtr L)
	{
		try
		{
			// The count includes self, so the Lua call item:InitData(a, b, ctrl) supplies exactly
			// 4 values. Any other count throws, and the catch block below reports it.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			EluoSiFangKuaiGameCtrlItem obj = (EluoSiFangKuaiGameCtrlItem)LuaInterface.ToLua.CheckObject<EluoSiFangKuaiGameCtrlItem>(L, 1);
			// luaL_checknumber returns a double and rejects non-numeric values, and the cast
			// narrows it to float. For example, 0.1 from Lua arrives as the nearest float.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			EluoSiFangKuaiGameCtrl arg2 = (EluoSiFangKuaiGameCtrl)LuaInterface.ToLua.CheckObject<EluoSiFangKuaiGameCtrl>(L, 4);
			obj.InitData(arg0, arg1, arg2);
			// Returning 0 tells Lua that no results were pushed.
			return 0;
		}
		catch (System.Exception e)
		{
			// Converting the exception here keeps it from unwinding across the native boundary
			// into the Lua runtime.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetSpeed(System.IntPtr L)
	{
		try
		{
			// Only self is expected, so this must be called as item:SetSpeed() with no further
			// arguments.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			EluoSiFangKuaiGameCtrlItem obj = (EluoSiFangKuaiGameCtrlItem)LuaInterface.ToLua.CheckObject<EluoSiFangKuaiGameCtrlItem>(L, 1);
			obj.SetSpeed();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetPosAndRotate(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			EluoSiFangKuaiGameCtrlItem obj = (EluoSiFangKuaiGameCtrlItem)LuaInterface.ToLua.CheckObject<EluoSiFangKuaiGameCtrlItem>(L, 1);
			// The Lua-side Vector3 value at index 2 is converted into a UnityEngine.Vector3
			// struct, so the C# method receives its own value.
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.SetPosAndRotate(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// ToObject is used instead of CheckObject, so either operand may be nil. A non-Unity
			// object fails the cast, and the catch block reports it as a Lua error.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			// Returning 1 tells Lua that exactly one result, the boolean, was pushed.
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_speed(System.IntPtr L)
	{
		// o is declared before the try block so the catch can pass it to toluaL_exception. This
		// lets the error path tell a nil self, which gets the supplied "attempt to index" message,
		// from other failures.
		object o = null;

		try
		{
			// There is no type check here. If self is nil, obj is null and the field read throws,
			// which leads to the catch with o still null.
			o = LuaInterface.ToLua.ToObject(L, 1);
			EluoSiFangKuaiGameCtrlItem obj = (EluoSiFangKuaiGameCtrlItem)o;
			float ret = obj.speed;
			// The float field is widened to a Lua number (double) when pushed. For example, 0.5f
			// arrives as exactly 0.5.
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index speed on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_sgap(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EluoSiFangKuaiGameCtrlItem obj = (EluoSiFangKuaiGameCtrlItem)o;
			float ret = obj.sgap;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index sgap on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_curTime(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EluoSiFangKuaiGameCtrlItem obj = (EluoSiFangKuaiGameCtrlItem)o;
			float ret = obj.curTime;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index curTime on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_EluoSiFangKuaiGameCtrlCs(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EluoSiFangKuaiGameCtrlItem obj = (EluoSiFangKuaiGameCtrlItem)o;
			EluoSiFangKuaiGameCtrl ret = obj.EluoSiFangKuaiGameCtrlCs;
			// Reference-typed fields are pushed with ToLua.Push, which hands Lua a userdata
			// wrapping the C# object rather than a copy of its state.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index EluoSiFangKuaiGameCtrlCs on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_pivot(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EluoSiFangKuaiGameCtrlItem obj = (EluoSiFangKuaiGameCtrlItem)o;
			UnityEngine.Transform ret = obj.pivot;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index pivot on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_isStopDown(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EluoSiFangKuaiGameCtrlItem obj = (EluoSiFangKuaiGameCtrlItem)o;
			// Bool fields use lua_pushboolean, so Lua receives a real boolean rather than a
			// number.
			bool ret = obj.isStopDown;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index isStopDown on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_parent(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EluoSiFangKuaiGameCtrlItem obj = (EluoSiFangKuaiGameCtrlItem)o;
			UnityEngine.Transform ret = obj.parent;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index parent on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_judgepos(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EluoSiFangKuaiGameCtrlItem obj = (EluoSiFangKuaiGameCtrlItem)o;
			bool ret = obj.judgepos;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index judgepos on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_speed(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EluoSiFangKuaiGameCtrlItem obj = (EluoSiFangKuaiGameCtrlItem)o;
			// Setters receive the new value at stack index 2, after self. A non-number is rejected
			// here, before the field is touched.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.speed = arg0;
			// Returning 0 means the assignment produces no values for Lua.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index speed on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_sgap(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EluoSiFangKuaiGameCtrlItem obj = (EluoSiFangKuaiGameCtrlItem)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.sgap = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index sgap on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_curTime(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EluoSiFangKuaiGameCtrlItem obj = (EluoSiFangKuaiGameCtrlItem)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.curTime = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index curTime on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_EluoSiFangKuaiGameCtrlCs(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EluoSiFangKuaiGameCtrlItem obj = (EluoSiFangKuaiGameCtrlItem)o;
			// CheckObject requires the value to be an EluoSiFangKuaiGameCtrl, so the wrong kind of
			// object raises a Lua error instead of being stored.
			EluoSiFangKuaiGameCtrl arg0 = (EluoSiFangKuaiGameCtrl)LuaInterface.ToLua.CheckObject<EluoSiFangKuaiGameCtrl>(L, 2);
			obj.EluoSiFangKuaiGameCtrlCs = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index EluoSiFangKuaiGameCtrlCs on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_pivot(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EluoSiFangKuaiGameCtrlItem obj = (EluoSiFangKuaiGameCtrlItem)o;
			// The value must resolve to a UnityEngine.Transform before it is stored in pivot.
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 2);
			obj.pivot = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index pivot on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_isStopDown(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EluoSiFangKuaiGameCtrlItem obj = (EluoSiFangKuaiGameCtrlItem)o;
			// luaL_checkboolean reads index 2 as a boolean and raises an error if the value cannot
			// be read that way, so the field is left unchanged.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.isStopDown = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index isStopDown on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_parent(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EluoSiFangKuaiGameCtrlItem obj = (EluoSiFangKuaiGameCtrlItem)o;
			// As with pivot, the value for parent must resolve to a UnityEngine.Transform before
			// it is assigned.
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 2);
			obj.parent = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index parent on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_judgepos(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			EluoSiFangKuaiGameCtrlItem obj = (EluoSiFangKuaiGameCtrlItem)o;
			// judgepos is set the same way as isStopDown: the value at index 2 is checked as a
			// boolean before it is written.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.judgepos = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			// The message passed here names judgepos, so a nil self on assignment reports which
			// field the script tried to reach.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index judgepos on a nil value");
		}
	}
}
