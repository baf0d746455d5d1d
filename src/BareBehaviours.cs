using NiceJson;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using calrivio;
using System;

/*
更换文件名

namespace 下的类名必须与文件名一致，否则会调用失败
 */
[System.Serializable]
public class GameObjectEvent : UnityEvent<GameObject>
{

}

/// <summary>
/// Concrete subclasses let Unity serialize these generic events in the inspector.
/// </summary>
[System.Serializable]
public class StringEvent : UnityEvent<string>
{

}

[System.Serializable]
public class StringIntEvent : UnityEvent<string, int>
{
}

/// <summary>
/// 简易性能分析,调试功效
/// .
/// </summary>
public sealed class calrivioProfilerScope : IDisposable
{
    /// <summary>
    /// Initializes a new instance of the <see cref="calrivioProfilerScope"/> class.
    /// .
    /// </summary>
    public calrivioProfilerScope(string name)
	{
	}

	/// <summary>
	/// Finalizes an instance of the <see cref="calrivioProfilerScope"/> class.
	/// .
	/// </summary>
	~calrivioProfilerScope()
	{
		Dispose(false); 
	}	 

	/// <summary>
	/// The constructor and Dispose hold no work. Suppressing finalization means the finalizer runs
	/// only for scopes that were never disposed.
	/// </summary>
	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}

	private void Dispose(bool disposing) 
	{
	}
}
