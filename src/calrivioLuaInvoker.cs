using LuaInterface;

/// <summary>
/// A call into one Lua global function, found by name. Without the function (no Lua state yet,
/// or no such global) every call does nothing.
/// </summary>
public class calrivioLuaInvoker
{
    private LuaFunction m_Func;
    private string m_Name;

    public calrivioLuaInvoker()
    {
    }

    public calrivioLuaInvoker(LuaFunction func, string name)
    {
        m_Func = func;
        m_Name = name;
    }

    public void Call()
    {
        if (m_Func != null)
            m_Func.Call();
    }

    public void Call<T1>(T1 arg1)
    {
        if (m_Func != null)
            m_Func.Call(arg1);
    }

    public void Call<T1, T2>(T1 arg1, T2 arg2)
    {
        if (m_Func != null)
            m_Func.Call(arg1, arg2);
    }

    public void Call<T1, T2, T3>(T1 arg1, T2 arg2, T3 arg3)
    {
        if (m_Func != null)
            m_Func.Call(arg1, arg2, arg3);
    }
}
