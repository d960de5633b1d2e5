/*
 * Exposes a MonoBehaviour-derived controller class to Lua through the ToLua bridge. Register
 * declares the class, its methods and its fields on a LuaState, and every other member is a static
 * callback that Lua reaches through that registration. Method callbacks check the exact argument
 * count, read the controller from stack slot 1 and any arguments from the following slots, forward
 * the call and push at most one result back. Getter and setter callbacks map Lua field reads and
 * writes one to one onto the controller's public fields. Every callback catches any exception and
 * turns it into a Lua error, so Register must run before any Lua script touches the class.
 */
using System;
using LuaInterface;

/// <summary>
/// Has no fields and no instance members; every member is static, and the controller instance used
/// by each call always comes off the Lua stack.
/// </summary>
public class EluoSiFangKuaiGameCtrlWrap
{
	/// <summary>
	/// Everything registered between BeginClass and EndClass is attached to the class table, so a
	/// new RegFunction or RegVar must be added inside that pair. Naming MonoBehaviour as the base
	/// type links this class table to the base binding for inherited members.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(EluoSiFangKuaiGameCtrl), typeof(UnityEngine.MonoBehaviour));
		// Each string is the name Lua code uses, so it must stay spelled exactly as scripts call
		// it, including SetDirction and CheckisGameOver, even where it differs from ordinary
		// spelling.
		L.RegFunction("SetInitFunction", SetInitFunction);
		L.RegFunction("StartGame", StartGame);
		L.RegFunction("SetPause", SetPause);
		L.RegFunction("GameOver", GameOver);
		L.RegFunction("RestartGameClear", RestartGameClear);
		L.RegFunction("SpawnNextTetromino", SpawnNextTetromino);
		L.RegFunction("SetDirction", SetDirction);
		L.RegFunction("CheckPos", CheckPos);
		L.RegFunction("SaveCellData", SaveCellData);
		L.RegFunction("CheckXiaoChu", CheckXiaoChu);
		L.RegFunction("XiaoChuHandler", XiaoChuHandler);
		L.RegFunction("AfterXiChuMove", AfterXiChuMove);
		L.RegFunction("CheckisGameOver", CheckisGameOver);
		// __eq is the Lua equality metamethod, so comparing two wrapped instances with == in Lua
		// runs op_Equality rather than comparing the userdata directly.
		L.RegFunction("__eq", op_Equality);
		// tostring on an instance uses the shared ToLua helper, so no conversion code is needed in
		// this class.
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each RegVar pairs a getter and a setter: reading obj.MaxPosX in Lua calls the first, and
		// assigning obj.MaxPosX = t calls the second.
		L.RegVar("MaxPosX", get_MaxPosX, set_MaxPosX);
		L.RegVar("MinPosX", get_MinPosX, set_MinPosX);
		L.RegVar("MaxPosY", get_MaxPosY, set_MaxPosY);
		L.RegVar("MinPosY", get_MinPosY, set_MinPosY);
		L.RegVar("MaxX", get_MaxX, set_MaxX);
		L.RegVar("MaxY", get_MaxY, set_MaxY);
		// map is a two-dimensional Transform array and crosses the bridge as a single Transform[,]
		// object in both directions.
		L.RegVar("map", get_map, set_map);
		L.RegVar("objsList", get_objsList, set_objsList);
		L.RegVar("curShape", get_curShape, set_curShape);
		L.RegVar("nextShape", get_nextShape, set_nextShape);
		L.RegVar("EluoSiFangKuaiGameCtrlItemCs", get_EluoSiFangKuaiGameCtrlItemCs, set_EluoSiFangKuaiGameCtrlItemCs);
		L.RegVar("level", get_level, set_level);
		L.RegVar("speed", get_speed, set_speed);
		L.RegVar("shapePool", get_shapePool, set_shapePool);
		L.RegVar("s_gap", get_s_gap, set_s_gap);
		L.RegVar("preview", get_preview, set_preview);
		L.RegVar("isGameOver", get_isGameOver, set_isGameOver);
		L.RegVar("isPause", get_isPause, set_isPause);
		L.RegVar("xiaochuCount", get_xiaochuCount, set_xiaochuCount);
		L.RegVar("AddLevel", get_AddLevel, set_AddLevel);
		L.RegVar("MaxLevel", get_MaxLevel, set_MaxLevel);
		L.RegVar("ReduceGap", get_ReduceGap, set_ReduceGap);
		// These four fields hold LuaFunction references and can be read or replaced one at a time
		// here, apart from SetInitFunction, which takes four LuaFunction arguments in a single
		// call.
		L.RegVar("startFun", get_startFun, set_startFun);
		L.RegVar("overFun", get_overFun, set_overFun);
		L.RegVar("xiaoChuFun", get_xiaoChuFun, set_xiaoChuFun);
		L.RegVar("xiaLuoLuaFun", get_xiaLuoLuaFun, set_xiaLuoLuaFun);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the static method as a native callback so ahead-of-time builds can call
	/// it from the Lua runtime; every callback in this class carries it.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetInitFunction(IntPtr L)
	{
		try
		{
			// The count of 5 includes self: the controller in slot 1 plus four Lua functions in
			// slots 2 to 5. Calling with dot syntax instead of colon syntax leaves slot 1 without
			// the controller, so the count or the type check raises an error.
			ToLua.CheckArgsCount(L, 5);
			// CheckObject verifies that slot 1 really holds this controller type before the cast,
			// unlike the getters and setters further down, which use the unchecked ToObject.
			EluoSiFangKuaiGameCtrl obj = (EluoSiFangKuaiGameCtrl)ToLua.CheckObject<EluoSiFangKuaiGameCtrl>(L, 1);
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			LuaFunction arg1 = ToLua.CheckLuaFunction(L, 3);
			LuaFunction arg2 = ToLua.CheckLuaFunction(L, 4);
			LuaFunction arg3 = ToLua.CheckLuaFunction(L, 5);
			// Arguments go on in stack order, slot 2 as the first and slot 5 as the last; since
			// all four share one type, swapping two of them in the Lua call raises no error here.
			obj.SetInitFunction(arg0, arg1, arg2, arg3);
			// The return value is the number of results pushed for Lua; 0 means the Lua call
			// yields nothing.
			return 0;
		}
		catch (Exception e)
		{
			// Any exception, including a failed argument check above, is turned into a Lua error
			// here instead of unwinding through the native call into Lua; every other catch block
			// follows the same rule.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int StartGame(IntPtr L)
	{
		try
		{
			// Only self is accepted: an extra argument makes CheckArgsCount raise an error rather
			// than being ignored.
			ToLua.CheckArgsCount(L, 1);
			EluoSiFangKuaiGameCtrl obj = (EluoSiFangKuaiGameCtrl)ToLua.CheckObject<EluoSiFangKuaiGameCtrl>(L, 1);
			obj.StartGame();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetPause(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			EluoSiFangKuaiGameCtrl obj = (EluoSiFangKuaiGameCtrl)ToLua.CheckObject<EluoSiFangKuaiGameCtrl>(L, 1);
			// luaL_checkboolean requires a real Lua boolean in slot 2, so nil or a number raises
			// an error instead of being read by Lua truthiness.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetPause(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GameOver(IntPtr L)
	{
		try
		{
			// Self only, nothing pushed back; the same shape as StartGame.
			ToLua.CheckArgsCount(L, 1);
			EluoSiFangKuaiGameCtrl obj = (EluoSiFangKuaiGameCtrl)ToLua.CheckObject<EluoSiFangKuaiGameCtrl>(L, 1);
			obj.GameOver();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int RestartGameClear(IntPtr L)
	{
		try
		{
			// Self only; the wrapper passes no data, so what gets cleared is decided entirely
			// inside RestartGameClear.
			ToLua.CheckArgsCount(L, 1);
			EluoSiFangKuaiGameCtrl obj = (EluoSiFangKuaiGameCtrl)ToLua.CheckObject<EluoSiFangKuaiGameCtrl>(L, 1);
			obj.RestartGameClear();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SpawnNextTetromino(IntPtr L)
	{
		try
		{
			// Takes no arguments besides self and returns nothing to Lua.
			ToLua.CheckArgsCount(L, 1);
			EluoSiFangKuaiGameCtrl obj = (EluoSiFangKuaiGameCtrl)ToLua.CheckObject<EluoSiFangKuaiGameCtrl>(L, 1);
			obj.SpawnNextTetromino();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetDirction(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			EluoSiFangKuaiGameCtrl obj = (EluoSiFangKuaiGameCtrl)ToLua.CheckObject<EluoSiFangKuaiGameCtrl>(L, 1);
			// Slot 2 goes through CheckString and is forwarded as is; this wrapper does not limit
			// which strings are accepted, leaving that to SetDirction.
			string arg0 = ToLua.CheckString(L, 2);
			obj.SetDirction(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CheckPos(IntPtr L)
	{
		try
		{
			// Three slots: self, a Transform in slot 2 and a vector in slot 3.
			ToLua.CheckArgsCount(L, 3);
			EluoSiFangKuaiGameCtrl obj = (EluoSiFangKuaiGameCtrl)ToLua.CheckObject<EluoSiFangKuaiGameCtrl>(L, 1);
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 2);
			// ToVector3 converts the Lua-side vector value in slot 3 into a Unity Vector3 struct
			// before the call.
			UnityEngine.Vector3 arg1 = ToLua.ToVector3(L, 3);
			bool o = obj.CheckPos(arg0, arg1);
			// The boolean result is pushed and 1 is returned; among the registered functions only
			// this one and op_Equality hand a value back to Lua.
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SaveCellData(IntPtr L)
	{
		try
		{
			// The count of 2 includes self, so the Transform to save must sit in slot 2.
			ToLua.CheckArgsCount(L, 2);
			EluoSiFangKuaiGameCtrl obj = (EluoSiFangKuaiGameCtrl)ToLua.CheckObject<EluoSiFangKuaiGameCtrl>(L, 1);
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 2);
			obj.SaveCellData(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CheckXiaoChu(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			EluoSiFangKuaiGameCtrl obj = (EluoSiFangKuaiGameCtrl)ToLua.CheckObject<EluoSiFangKuaiGameCtrl>(L, 1);
			obj.CheckXiaoChu();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int XiaoChuHandler(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			EluoSiFangKuaiGameCtrl obj = (EluoSiFangKuaiGameCtrl)ToLua.CheckObject<EluoSiFangKuaiGameCtrl>(L, 1);
			// The argument is checked against the closed type List<int>; a value of any other type
			// makes CheckObject raise a Lua error before XiaoChuHandler runs.
			System.Collections.Generic.List<int> arg0 = (System.Collections.Generic.List<int>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<int>));
			obj.XiaoChuHandler(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int AfterXiChuMove(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			EluoSiFangKuaiGameCtrl obj = (EluoSiFangKuaiGameCtrl)ToLua.CheckObject<EluoSiFangKuaiGameCtrl>(L, 1);
			// Uses the same List<int> check and the same two-slot layout as XiaoChuHandler.
			System.Collections.Generic.List<int> arg0 = (System.Collections.Generic.List<int>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<int>));
			obj.AfterXiChuMove(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CheckisGameOver(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			EluoSiFangKuaiGameCtrl obj = (EluoSiFangKuaiGameCtrl)ToLua.CheckObject<EluoSiFangKuaiGameCtrl>(L, 1);
			// Nothing is pushed, so from Lua this call yields no value; the isGameOver field can
			// be read on its own through its getter.
			obj.CheckisGameOver();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// Neither operand is type-checked by ToObject; if a value is not a UnityEngine.Object
			// the cast throws and the catch reports it as a Lua error.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// This is Unity's overloaded == for UnityEngine.Object, which also treats a destroyed
			// object as equal to null, not plain reference equality.
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_MaxPosX(IntPtr L)
	{
		// o is declared outside the try so the catch can hand whatever was read as self to
		// toluaL_exception along with the nil-index message; if slot 1 is nil, the cast gives null
		// and reading the field throws.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			// The cast is unchecked: a value of another type in slot 1 throws
			// InvalidCastException, which the catch also turns into a Lua error.
			UnityEngine.Transform ret = ((EluoSiFangKuaiGameCtrl)o).MaxPosX;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index MaxPosX on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_MinPosX(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Transform ret = ((EluoSiFangKuaiGameCtrl)o).MinPosX;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index MinPosX on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_MaxPosY(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Transform ret = ((EluoSiFangKuaiGameCtrl)o).MaxPosY;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index MaxPosY on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_MinPosY(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Transform ret = ((EluoSiFangKuaiGameCtrl)o).MinPosY;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index MinPosY on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_MaxX(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			// The int is pushed with lua_pushinteger, so a value such as 10 reaches Lua as the
			// whole number 10.
			int ret = ((EluoSiFangKuaiGameCtrl)o).MaxX;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index MaxX on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_MaxY(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			int ret = ((EluoSiFangKuaiGameCtrl)o).MaxY;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index MaxY on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_map(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			// The whole grid is pushed as one object through the generic Push overload rather than
			// being turned into a Lua table.
			UnityEngine.Transform[,] ret = ((EluoSiFangKuaiGameCtrl)o).map;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index map on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_objsList(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Collections.Generic.List<UnityEngine.GameObject> ret = ((EluoSiFangKuaiGameCtrl)o).objsList;
			// The list goes out through PushSealed, as do curShape and nextShape; the other
			// reference-type fields use Push.
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index objsList on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_curShape(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.GameObject ret = ((EluoSiFangKuaiGameCtrl)o).curShape;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index curShape on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_nextShape(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.GameObject ret = ((EluoSiFangKuaiGameCtrl)o).nextShape;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index nextShape on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_EluoSiFangKuaiGameCtrlItemCs(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			// The field's declared type is EluoSiFangKuaiGameCtrlItem, so Lua receives the object
			// with that type's binding.
			EluoSiFangKuaiGameCtrlItem ret = ((EluoSiFangKuaiGameCtrl)o).EluoSiFangKuaiGameCtrlItemCs;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index EluoSiFangKuaiGameCtrlItemCs on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_level(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			int ret = ((EluoSiFangKuaiGameCtrl)o).level;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index level on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_speed(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			float ret = ((EluoSiFangKuaiGameCtrl)o).speed;
			// The float is widened to a Lua double, so a stored 0.1f reads back in Lua as
			// 0.10000000149011612 rather than exactly 0.1.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index speed on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_shapePool(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Transform ret = ((EluoSiFangKuaiGameCtrl)o).shapePool;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index shapePool on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_s_gap(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			// Same widening as speed: the float is pushed through lua_pushnumber.
			float ret = ((EluoSiFangKuaiGameCtrl)o).s_gap;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index s_gap on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_preview(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Transform ret = ((EluoSiFangKuaiGameCtrl)o).preview;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index preview on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_isGameOver(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			// Pushed as a Lua boolean, so Lua can test it directly in an if statement.
			bool ret = ((EluoSiFangKuaiGameCtrl)o).isGameOver;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isGameOver on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_isPause(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			bool ret = ((EluoSiFangKuaiGameCtrl)o).isPause;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isPause on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_xiaochuCount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			int ret = ((EluoSiFangKuaiGameCtrl)o).xiaochuCount;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index xiaochuCount on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_AddLevel(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			int ret = ((EluoSiFangKuaiGameCtrl)o).AddLevel;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index AddLevel on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_MaxLevel(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			int ret = ((EluoSiFangKuaiGameCtrl)o).MaxLevel;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index MaxLevel on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_ReduceGap(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			float ret = ((EluoSiFangKuaiGameCtrl)o).ReduceGap;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ReduceGap on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_startFun(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			// Pushes the stored LuaFunction reference back onto the stack, so Lua gets back the
			// function it stored.
			LuaFunction ret = ((EluoSiFangKuaiGameCtrl)o).startFun;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index startFun on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_overFun(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFunction ret = ((EluoSiFangKuaiGameCtrl)o).overFun;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index overFun on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_xiaoChuFun(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFunction ret = ((EluoSiFangKuaiGameCtrl)o).xiaoChuFun;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index xiaoChuFun on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_xiaLuoLuaFun(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFunction ret = ((EluoSiFangKuaiGameCtrl)o).xiaLuoLuaFun;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index xiaLuoLuaFun on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_MaxPosX(IntPtr L)
	{
		// Setters do not call CheckArgsCount; an assignment obj.MaxPosX = t passes self in slot 1
		// and t in slot 2.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EluoSiFangKuaiGameCtrl obj = (EluoSiFangKuaiGameCtrl)o;
			// The new value is type-checked before the assignment, so a non-Transform raises a Lua
			// error and leaves the field unchanged.
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 2);
			obj.MaxPosX = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index MaxPosX on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_MinPosX(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EluoSiFangKuaiGameCtrl obj = (EluoSiFangKuaiGameCtrl)o;
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 2);
			obj.MinPosX = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index MinPosX on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_MaxPosY(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EluoSiFangKuaiGameCtrl obj = (EluoSiFangKuaiGameCtrl)o;
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 2);
			obj.MaxPosY = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index MaxPosY on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_MinPosY(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EluoSiFangKuaiGameCtrl obj = (EluoSiFangKuaiGameCtrl)o;
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 2);
			obj.MinPosY = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index MinPosY on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_MaxX(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EluoSiFangKuaiGameCtrl obj = (EluoSiFangKuaiGameCtrl)o;
			// The C# cast truncates the Lua number toward zero: assigning 9.8 stores 9, and
			// assigning -1.5 stores -1.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.MaxX = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index MaxX on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_MaxY(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EluoSiFangKuaiGameCtrl obj = (EluoSiFangKuaiGameCtrl)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.MaxY = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index MaxY on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_map(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EluoSiFangKuaiGameCtrl obj = (EluoSiFangKuaiGameCtrl)o;
			// The value must already be a Transform[,] object; nothing here compares its size with
			// MaxX or MaxY before it replaces the stored grid.
			UnityEngine.Transform[,] arg0 = (UnityEngine.Transform[,])ToLua.CheckObject(L, 2, typeof(UnityEngine.Transform[,]));
			obj.map = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index map on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_objsList(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EluoSiFangKuaiGameCtrl obj = (EluoSiFangKuaiGameCtrl)o;
			// Must be the exact List<GameObject> type; the assignment replaces the stored list
			// reference as a whole.
			System.Collections.Generic.List<UnityEngine.GameObject> arg0 = (System.Collections.Generic.List<UnityEngine.GameObject>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<UnityEngine.GameObject>));
			obj.objsList = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index objsList on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_curShape(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EluoSiFangKuaiGameCtrl obj = (EluoSiFangKuaiGameCtrl)o;
			// Checked against GameObject, so passing a Transform or another component raises a Lua
			// error rather than storing it.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			obj.curShape = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index curShape on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_nextShape(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EluoSiFangKuaiGameCtrl obj = (EluoSiFangKuaiGameCtrl)o;
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			obj.nextShape = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index nextShape on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_EluoSiFangKuaiGameCtrlItemCs(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EluoSiFangKuaiGameCtrl obj = (EluoSiFangKuaiGameCtrl)o;
			// The generic CheckObject verifies the EluoSiFangKuaiGameCtrlItem type before the
			// field is replaced.
			EluoSiFangKuaiGameCtrlItem arg0 = (EluoSiFangKuaiGameCtrlItem)ToLua.CheckObject<EluoSiFangKuaiGameCtrlItem>(L, 2);
			obj.EluoSiFangKuaiGameCtrlItemCs = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index EluoSiFangKuaiGameCtrlItemCs on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_level(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EluoSiFangKuaiGameCtrl obj = (EluoSiFangKuaiGameCtrl)o;
			// Truncated like MaxX: assigning 3.9 from Lua stores level 3.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.level = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index level on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_speed(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EluoSiFangKuaiGameCtrl obj = (EluoSiFangKuaiGameCtrl)o;
			// Narrowed from a Lua double to float, so 0.1 is stored as the nearest float,
			// 0.100000001490116..., and a later read shows that value, not 0.1.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.speed = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index speed on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_shapePool(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EluoSiFangKuaiGameCtrl obj = (EluoSiFangKuaiGameCtrl)o;
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 2);
			obj.shapePool = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index shapePool on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_s_gap(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EluoSiFangKuaiGameCtrl obj = (EluoSiFangKuaiGameCtrl)o;
			// Same double-to-float narrowing as speed.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.s_gap = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index s_gap on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_preview(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EluoSiFangKuaiGameCtrl obj = (EluoSiFangKuaiGameCtrl)o;
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 2);
			obj.preview = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index preview on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_isGameOver(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EluoSiFangKuaiGameCtrl obj = (EluoSiFangKuaiGameCtrl)o;
			// Like SetPause, requires a real Lua boolean; nil or 0 raises an error instead of
			// being treated as false.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.isGameOver = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isGameOver on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_isPause(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EluoSiFangKuaiGameCtrl obj = (EluoSiFangKuaiGameCtrl)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.isPause = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isPause on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_xiaochuCount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EluoSiFangKuaiGameCtrl obj = (EluoSiFangKuaiGameCtrl)o;
			// Truncated toward zero like the other int fields; assigning 2.5 stores 2.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.xiaochuCount = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index xiaochuCount on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_AddLevel(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EluoSiFangKuaiGameCtrl obj = (EluoSiFangKuaiGameCtrl)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.AddLevel = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index AddLevel on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_MaxLevel(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EluoSiFangKuaiGameCtrl obj = (EluoSiFangKuaiGameCtrl)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.MaxLevel = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index MaxLevel on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_ReduceGap(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EluoSiFangKuaiGameCtrl obj = (EluoSiFangKuaiGameCtrl)o;
			// Narrowed from double to float like speed and s_gap.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.ReduceGap = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ReduceGap on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_startFun(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EluoSiFangKuaiGameCtrl obj = (EluoSiFangKuaiGameCtrl)o;
			// Slot 2 goes through CheckLuaFunction before it replaces the stored function
			// reference.
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			obj.startFun = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index startFun on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_overFun(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EluoSiFangKuaiGameCtrl obj = (EluoSiFangKuaiGameCtrl)o;
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			obj.overFun = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index overFun on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_xiaoChuFun(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EluoSiFangKuaiGameCtrl obj = (EluoSiFangKuaiGameCtrl)o;
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			obj.xiaoChuFun = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index xiaoChuFun on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_xiaLuoLuaFun(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EluoSiFangKuaiGameCtrl obj = (EluoSiFangKuaiGameCtrl)o;
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			// Same pattern as the other three function fields: the checked function replaces
			// whatever xiaLuoLuaFun held before.
			obj.xiaLuoLuaFun = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index xiaLuoLuaFun on a nil value");
		}
	}
}
