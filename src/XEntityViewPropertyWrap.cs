using System;
using System.Reflection;
using LuaInterface;
using calrivio;

/// <summary>
/// Registers into the XEntityView class one function per named field of EntityViewProperty:
/// XEntityView.TeamID(handle) reads the field of the view's property, XEntityView.TeamID(handle,
/// value) writes it, as LiteMode and CloakMode do for the view itself.
/// </summary>
public class XEntityViewPropertyWrap
{
    public static void Register(LuaState L)
    {
        foreach (FieldInfo field in typeof(EntityViewProperty).GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            if (!field.Name.StartsWith("_"))
            {
                L.RegFunction(field.Name, new LuaCSFunction(new PropertyAccessor(field).Access));
            }
        }
    }

    class PropertyAccessor
    {
        FieldInfo m_Field;

        public PropertyAccessor(FieldInfo field)
        {
            m_Field = field;
        }

        public int Access(IntPtr L)
        {
            try
            {
                int typecount = LuaDLL.lua_gettop(L);
                EntityView view = XEntityView.CheckEntityView(L, 1);
                if (null == view)
                {
                    return LuaDLL.luaL_throw(L, "Invalid EntityView Handle(XEntityView." + m_Field.Name + ")");
                }
                if (1 == typecount)
                {
                    ToLua.Push(L, m_Field.GetValue(view.Property));
                    return 1;
                }
                if (2 == typecount)
                {
                    m_Field.SetValue(view.Property, ToLua.CheckObject(L, 2, m_Field.FieldType));
                    return 0;
                }
                return LuaDLL.luaL_throw(L, "Invalid argument count(XEntityView." + m_Field.Name + ")");
            }
            catch (Exception e)
            {
                return LuaDLL.toluaL_exception(L, e);
            }
        }
    }
}
