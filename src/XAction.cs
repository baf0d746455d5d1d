/*
 * Runs the given Action delegate at once through a static entry point.
 */
using LuaInterface;
using System;

public class XAction
{
	public static void Call(Action at)
	{
		at();
	}
}
