/*
 * Maps calrivio.EntityView objects to uint handles through one shared static HandleSet, so
 * callers, including Lua stack readers via CheckEntityView, can pass numbers instead of
 * references. CloseHandle zeroes the view's own handle at once but by default queues the real
 * release 0.1 s ahead, and update must be called regularly to drain that queue.
 */
using UnityEngine;
using LuaInterface;
using System.Collections.Generic;

public class XEntityView
{
    static private calrivio.HandleSet<calrivio.EntityView> sEntityHandle = new calrivio.HandleSet<calrivio.EntityView>(1, 16384);
    /// <summary>
    /// Pending closes as (due time, handle). Each due time is the current real time plus the same
    /// 0.1 s, so appended entries stay sorted by due time.
    /// </summary>
    static private List<KeyValuePair<float, uint>> sCloseList = new List<KeyValuePair<float, uint>>();

	[NoToLuaAttribute]
    public static uint CreateHandle(calrivio.EntityView view)
    {
        return sEntityHandle.CreateHandle(view);
    }

	[NoToLuaAttribute]
    public static calrivio.EntityView GetEntityView(uint hEntity)
    {
        return sEntityHandle.Get(hEntity);
    }

    /// <summary>
    /// 目前暂定delay 0.1秒后释放.因为有些地方可能在关闭的时候还准备使用.
    /// </summary>
    /// <param name="hEntity"></param>
    [NoToLuaAttribute]
    public static void CloseHandle(uint hEntity, bool delay = true)
    {
        // 当EntityView未成功关闭的时候，立即置空
        var v = sEntityHandle.Get(hEntity);
        if (v != null && v.handle == hEntity)
        {
            v.handle = 0;
        }

        if (delay)
        {
            sCloseList.Add(new KeyValuePair<float, uint>(Time.realtimeSinceStartup + 0.1f, hEntity));
        }
        else
        {
            sEntityHandle.CloseHandle(hEntity);
        }
    }

	[NoToLuaAttribute]
    public static calrivio.EntityView CheckEntityView(System.IntPtr L, int stackPos)
    {
        calrivio.EntityView view = null;

		view = GetEntityView((uint)LuaDLL.luaL_checknumber(L, stackPos));

        return view;
    }

    [NoToLuaAttribute]
    public static void update()
    {
        if (sCloseList.Count == 0)
        {
            return;
        }

        float time = Time.realtimeSinceStartup;
        // Because the list is sorted, the loop stops at the first entry not yet due: with entries
        // due at 5.1 and 5.3 and time 5.2, only the first handle is released.
        while (sCloseList.Count > 0)
        {
            var item = sCloseList[0];
            if (item.Key > time)
            {
                break;
            }

            uint hEntityView = sCloseList[0].Value;
            sCloseList.RemoveAt(0);
            sEntityHandle.CloseHandle(hEntityView);
        }
    }
}
