using System;
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;

namespace calrivio
{
    /// <summary>
    /// Reads vectors that Lua passes as loose numbers or as number lists.
    /// </summary>
    public static class XVector3
    {
        /// <summary>
        /// Three numbers at idx, idx + 1 and idx + 2.
        /// </summary>
        public static Vector3 CheckVector3(IntPtr L, int idx)
        {
            return new Vector3((float)LuaDLL.luaL_checknumber(L, idx), (float)LuaDLL.luaL_checknumber(L, idx + 1), (float)LuaDLL.luaL_checknumber(L, idx + 2));
        }

        /// <summary>
        /// Appends the points of the list at idx: either flat numbers {x1, y1, z1, x2, ...} or
        /// one {x = , y = , z = } table (a Vector3) per point. A trailing incomplete point is dropped.
        /// </summary>
        public static void CheckArray(IntPtr L, int idx, ref List<Vector3> points)
        {
            if (LuaDLL.lua_type(L, idx) != LuaTypes.LUA_TTABLE)
            {
                throw new LuaException("XVector3.CheckArray: table expected at argument " + idx);
            }
            float[] xyz = new float[3];
            int n = 0;
            for (int i = 1; ; ++i)
            {
                LuaDLL.lua_rawgeti(L, idx, i);
                LuaTypes type = LuaDLL.lua_type(L, -1);
                if (type == LuaTypes.LUA_TNUMBER)
                {
                    xyz[n++] = (float)LuaDLL.lua_tonumber(L, -1);
                    if (n == 3)
                    {
                        points.Add(new Vector3(xyz[0], xyz[1], xyz[2]));
                        n = 0;
                    }
                }
                else if (type == LuaTypes.LUA_TTABLE)
                {
                    points.Add(new Vector3(Field(L, "x"), Field(L, "y"), Field(L, "z")));
                }
                LuaDLL.lua_pop(L, 1);
                if (type != LuaTypes.LUA_TNUMBER && type != LuaTypes.LUA_TTABLE)
                {
                    break;
                }
            }
        }

        static float Field(IntPtr L, string name)
        {
            LuaDLL.lua_pushstring(L, name);
            LuaDLL.lua_rawget(L, -2);
            float v = (float)LuaDLL.lua_tonumber(L, -1);
            LuaDLL.lua_pop(L, 1);
            return v;
        }
    }
}
