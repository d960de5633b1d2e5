/// <summary>
/// Registers the wraps with a Lua state. Each wrap's Register runs inside the module opened here.
/// </summary>
public static class LuaBinder
{
	public static void Bind(LuaInterface.LuaState L)
	{
		L.BeginModule(null);
		EluoSiFangKuaiGameCtrlWrap.Register(L);
		EluoSiFangKuaiGameCtrlItemWrap.Register(L);
		L.EndModule();
	}
}
