using System;
using UnityEngine;

/// <summary>
/// The client's utility library: files, hashes, conversions, zips, hierarchy helpers, time and
/// device facts, used by the C# components and, through CoreUtilityWrap, by Lua.
/// </summary>
public static class CoreUtility
{
}
