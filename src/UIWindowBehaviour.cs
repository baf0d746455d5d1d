/*
 * Exposes a UI window's serialized controls to a Lua table and runs the window's lifecycle hooks.
 * Get attaches or reuses the component and binds a Lua table, and FillLuaControlList then hands
 * the named controls to a Lua setter in a single table. On recycle or destroy the matching C#
 * event fires first, then a global Lua handler of that name gets the bound table, which is
 * disposed and cleared, and finally all listeners are removed. Sprites for Images are looked up in
 * a per-window cache, then in the Objects list, then loaded asynchronously, and each one found is
 * recorded in the cache.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using OPPO.Unity.Purchasing.UnityChannel;
using DG.Tweening;
using LuaInterface;

public class UIWindowBehaviour : IRecyclableComponent {
	[System.Serializable]
	public class ControlElement {
		public string Name;
		public RectTransform Control;
	}
	[System.Serializable]
	public class TextElement {
		public string Name;
		public Text Control;
	}
	[System.Serializable]
	public class ImageElement {
		public string Name;
		public Image Control;
	}
	[System.Serializable]
	public class ButtonElement {
		public string Name;
		public Button Control;
	}
	[System.Serializable]
	public class ToggleElement {
		public string Name;
		public Toggle Control;
	}
	[System.Serializable]
	public class ScrollRectElement {
		public string Name;
		public ScrollRect Control;
	}
	[System.Serializable]
	public class ObjectElement {
		public string Name;
		public UnityEngine.Object Control;
	}
	/// <summary>
	/// Inspector-filled pairs of a name and a reference. The names become keys in the Lua table
	/// that FillLuaControlList builds, and Objects is also searched for sprites by name.
	/// </summary>
	[NoToLuaAttribute]
	public ControlElement[] Controls;
	[NoToLuaAttribute]
	public TextElement[] Labels;
	[NoToLuaAttribute]
	public ImageElement[] Images;
	[NoToLuaAttribute]
	public ButtonElement[] Buttons;
	[NoToLuaAttribute]
	public ToggleElement[] Toggles;
	[NoToLuaAttribute]
	public ScrollRectElement[] ScrollRects;
	[NoToLuaAttribute] 
	public ObjectElement[] Objects;
	/// <summary>
	/// These events stay null until their property is first read, so every Invoke or
	/// RemoveAllListeners site checks for null first.
	/// </summary>
	protected UnityEvent m_OnEnable;
	protected UnityEvent m_OnDisable;
	protected UnityEvent m_OnRecycle;
	protected UnityEvent m_OnDestroy;
	public UnityEvent onEnable {
		get {
			if (null == m_OnEnable) {
				m_OnEnable = new UnityEvent();
			}
			return m_OnEnable;
		}
	}
	public UnityEvent onDisable {
		get {
			if (null == m_OnDisable) {
				m_OnDisable = new UnityEvent();
			}
			return m_OnDisable;
		}
	}
	public UnityEvent onRecycle {
		get {
			if (null == m_OnRecycle) {
				m_OnRecycle = new UnityEvent();
			}
			return m_OnRecycle;
		}
	}
	public UnityEvent onDestroy {
		get {
			if (null == m_OnDestroy) {
				m_OnDestroy = new UnityEvent();
			}
			return m_OnDestroy;
		}
	}
	private LuaTable m_LuaObject = null;
	public LuaTable LuaObject {
		get {
			return m_LuaObject;
		}
	}
	/// <summary>
	/// Reuses the component if the GameObject already has one, and always replaces the bound Lua
	/// table with the one passed in.
	/// </summary>
	public static UIWindowBehaviour Get(GameObject go, LuaTable luaObject) {
		UIWindowBehaviour wnd = go.GetComponent<UIWindowBehaviour>();
		if (null == wnd) {
			wnd = go.AddComponent<UIWindowBehaviour>();
		}
		wnd.m_LuaObject = luaObject;
		return wnd;
	}
	/// <summary>
	/// Walks every array in a fixed order, skipping entries with an empty name or a null reference.
	/// Entries share one Lua table, so a name used twice keeps the reference from the later array
	/// or index. Returns quietly if the setter or its Lua state is missing.
	/// </summary>
	public void FillLuaControlList(LuaFunction setfunc) {
		if (null == setfunc) {
			return;
		}
		LuaState L = setfunc.GetLuaState();
		if (null == L || L.nativePointer == System.IntPtr.Zero) {
			return;
		}
		LuaTable controls = L.CreateLuaTable(0, 0);
		int c = 0;
		if (null != Controls) {
			for (int i = 0; i < Controls.Length; ++i) {
				var tmp = Controls[i];
				if (string.IsNullOrEmpty(tmp.Name)) {
					continue;
				}
				if (null == tmp.Control) {
					continue;
				}
				controls.SetValue(tmp.Name, (UnityEngine.Object)tmp.Control);
				++c;
			}
		}
		if (null != Labels) {
			foreach (var tmp in Labels) {
				if (string.IsNullOrEmpty(tmp.Name)) {
					continue;
				}
				if (null == tmp.Control) {
					continue;
				}
				controls.SetValue(tmp.Name, (UnityEngine.Object)tmp.Control);
				++c;
			}
		}
		if (null != Images) {
			foreach (var tmp in Images) {
				if (string.IsNullOrEmpty(tmp.Name)) {
					continue;
				}
				if (null == tmp.Control) {
					continue;
				}
				controls.SetValue(tmp.Name, (UnityEngine.Object)tmp.Control);
				++c;
			}
		}
		if (null != Buttons) {
			foreach (var tmp in Buttons) {
				if (string.IsNullOrEmpty(tmp.Name)) {
					continue;
				}
				if (null == tmp.Control) {
					continue;
				}
				controls.SetValue(tmp.Name, (UnityEngine.Object)tmp.Control);
				++c;
			}
		}
		if (null != Toggles) {
			foreach (var tmp in Toggles) {
				if (string.IsNullOrEmpty(tmp.Name)) {
					continue;
				}
				if (null == tmp.Control) {
					continue;
				}
				controls.SetValue(tmp.Name, (UnityEngine.Object)tmp.Control);
				++c;
			}
		}
		if (null != ScrollRects) {
			foreach (var tmp in ScrollRects) {
				if (string.IsNullOrEmpty(tmp.Name)) {
					continue;
				}
				if (null == tmp.Control) {
					continue;
				}
				controls.SetValue(tmp.Name, (UnityEngine.Object)tmp.Control);
				++c;
			}
		}
		if (null != Objects)
		{
			foreach (var tmp in Objects)
			{
				if (string.IsNullOrEmpty(tmp.Name))
				{
					continue;
				}
				if (null == tmp.Control)
				{
					continue;
				}
				controls.SetValue(tmp.Name, tmp.Control);
				++c;
			}
		}
		// c counts the entries written, so the setter is never called with an empty table.
		if (c > 0) {
			setfunc.Call<LuaTable>(controls);
		}
	}
	/// <summary>
	/// Only drops the reference: no Lua hook runs and nothing is disposed, unlike the recycle and
	/// destroy paths.
	/// </summary>
	public void RemoveLuaObject() {
		m_LuaObject = null;
	}

	public virtual void RemoveAllEvents() {
		if (null != m_OnEnable) {
			m_OnEnable.RemoveAllListeners();
		}
		if (null != m_OnDisable) {
			m_OnDisable.RemoveAllListeners();
		}
		if (null != m_OnRecycle) {
			m_OnRecycle.RemoveAllListeners();
		}
		if (null != m_OnDestroy) {
			m_OnDestroy.RemoveAllListeners();
		}
	}

	/// <summary>
	/// The C# event fires before the Lua handler. The table is disposed only after the handler has
	/// received it, and listeners are cleared last so that the recycle listeners have already run.
	/// </summary>
	public virtual void ManualRecycle()
	{
		if (null != m_OnRecycle) {
			m_OnRecycle.Invoke();
		}
		if (null != m_LuaObject) {
			if (null != m_LuaObject.GetLuaState()) {
				// The looked-up function is wrapped in using so the wrapper is released after the
				// call. If the lookup yields null, the call is skipped but the table is still
				// disposed.
				using (LuaFunction func = m_LuaObject.GetLuaState().GetFunction("UIManager.OnWindowRecycle", true)) {
					if (null != func) {
						func.Call<LuaTable>(m_LuaObject);
					}
				}
			}
			m_LuaObject.Dispose();
			m_LuaObject = null;
		}
		RemoveAllEvents();
	}

	protected override void OnRecycle()
	{
		if (null != m_OnRecycle) {
			m_OnRecycle.Invoke();
		}
		if (null != m_LuaObject) {
			if (null != m_LuaObject.GetLuaState()) {
				using (LuaFunction func = m_LuaObject.GetLuaState().GetFunction("UIManager.OnWindowRecycle", true)) {
					if (null != func) {
						func.Call<LuaTable>(m_LuaObject);
					}
				}
			}
			m_LuaObject.Dispose();
			m_LuaObject = null;
		}
		RemoveAllEvents();
	}

	/// <summary>
	/// Same sequence as recycling, but it fires onDestroy and looks up the Lua destroy handler
	/// instead.
	/// </summary>
	protected virtual void OnDestroy()
	{
		if (null != m_OnDestroy) {
			m_OnDestroy.Invoke();
		}
		if (null != m_LuaObject) {
			if (null != m_LuaObject.GetLuaState()) {
				using (LuaFunction func = m_LuaObject.GetLuaState().GetFunction("UIManager.OnWindowDestroy", true)) {
					if (null != func) {
						func.Call<LuaTable>(m_LuaObject);
					}
				}
			}
			m_LuaObject.Dispose();
			m_LuaObject = null;
		}
		RemoveAllEvents();
	}

	protected virtual void OnEnable()
	{
		// A request made while the window is inactive is applied on the next enable and then
		// cleared. A window without a Canvas just drops the request.
		if (requestSetCanvas_overrideSorting) {
			Canvas canvas = GetComponent<Canvas>();
			if (null != canvas) {
				canvas.overrideSorting = true;
			}
			requestSetCanvas_overrideSorting = false;
		}
		if (null != m_OnEnable) {
			m_OnEnable.Invoke();
		}
	}
	protected virtual void OnDisable() {
		// While the app is quitting, onDisable listeners are not invoked.
		if (CoreUtility.IsAppQuiting) {
			return;
		}
		if (null != m_OnDisable) {
			m_OnDisable.Invoke();
		}
	}
	private bool requestSetCanvas_overrideSorting;
	public void RequestSetCanvasOverrideSortingOnEnable() {
		requestSetCanvas_overrideSorting = true;
	}

	private calrivio.AssetRefComponent m_cachedAssetRef;
	private Dictionary<string, UnityEngine.Object> m_cachedAssets;

	/// <summary>
	/// Only null is rejected here, so an empty path still goes on to the lookup.
	/// </summary>
	public void SetCachedImageSprite(Image image, string assetPath, System.Action setCallback, GameObject refRoot = null) {
		if (null == image) {
			calrivioLogUtil.SError("SetCachedImageSprite image is nil");
			return;
		}
		if (assetPath == null) {
			calrivioLogUtil.SError("SetCachedImageSprite assetPath is nil");
			return;
		}
		_SetCachedImageSprite(image, assetPath, setCallback, refRoot);
	}

	/// <summary>
	/// Tries four sources in order and stops at the first hit. For "UI/Icons/hero.png" the name is
	/// "hero": first it checks whether the image already shows a sprite named "hero", then the
	/// cache keyed by the full path, then any Objects entry that is a Sprite named "hero" (which is
	/// also cached), and otherwise it starts an asynchronous load.
	/// </summary>
	private void _SetCachedImageSprite(Image image, string assetPath, System.Action setCallback, GameObject refRoot) {
		string assetName = System.IO.Path.GetFileNameWithoutExtension(assetPath);
		if (null != image.sprite && image.sprite.name == assetName) {
			if (null != setCallback) {
				setCallback();
			}
			return;
		}
		Sprite assettmp = GetCachedAsset(assetPath) as Sprite;
		if (null != assettmp) {
			image.sprite = assettmp;
			if (null != setCallback) {
				setCallback();
			}
			return;
		}

		if (null != Objects && Objects.Length > 0) {
			for (int i = 0; i < Objects.Length; ++i) {
				var tmp = Objects[i];
				Sprite tmpSprite = tmp.Control as Sprite;
				if (null != tmpSprite && tmpSprite.name == assetName) {  
					image.sprite = tmpSprite;
					if (null != setCallback) {
						setCallback();
					}
                    AddCachedAsset(assetPath, tmpSprite);
					return;
				}
			}
		}

		// The load callback caches whatever sprite the image holds when it fires, and only then
		// runs setCallback. AddCachedAsset ignores a null sprite.
		image.CalrivioSetSprite(assetPath, (obj) => {
			AddCachedAsset(assetPath, image.sprite);
			if (null != setCallback) {
				setCallback();
			}
		}, this.gameObject);

	}

	public UnityEngine.Object GetCachedAsset(string assetPath) {
		UnityEngine.Object tmp;
		if (null != m_cachedAssets && m_cachedAssets.TryGetValue(assetPath, out tmp)) {
			return tmp;
		} else {
			return null;
		}
	}

	/// <summary>
	/// The first asset stored under a path wins, and later adds for that path are ignored. Each new
	/// entry is also registered with an AssetRefComponent on this GameObject, under a name suffixed
	/// with the current tick count.
	/// </summary>
	public void AddCachedAsset(string assetPath, UnityEngine.Object asset) {
		if (string.IsNullOrEmpty(assetPath) || null == asset) {
			return;
		}
		if (null == m_cachedAssets) {
			m_cachedAssets = new Dictionary<string, UnityEngine.Object>();
		}
		if (m_cachedAssets.ContainsKey(assetPath)) {
			return;
		}
		m_cachedAssets[assetPath] = asset;
		if (null == m_cachedAssetRef) {
			m_cachedAssetRef = calrivio.AssetRefComponent.GetOrAttach(this.gameObject);
		}
		m_cachedAssetRef.AssignSubAsset(this, asset.GetType(), assetPath, "UIWindowBehaviour_CachedAsset_" + CoreUtility.NowTickCount);
	}
}
