/*
 * Builds and runs the launcher's Lua runtime. Awake stores the singleton and tunes the launcher
 * canvas; Start resets the Lua file processors, loads review data, fills the static search paths
 * and starts WaitAppReviewChecking. That coroutine waits until the review state is set, then
 * either loads a separate scene or runs update reporting, starts EntryService and calls Init. Init
 * registers script processors, creates the LuaState, opens native libraries, binds, adds the
 * search paths, runs LauncherStart.lua and keeps its OnLateUpdate function for LateUpdate.
 * DestroyState tears this down, and ReAwake rebuilds it with "Start" as the entry function.
 */
using UnityEngine;
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using LuaInterface;
using Object = UnityEngine.Object;
using UnityEngine.UI;
using DG.Tweening;
using calrivio;
using lbsdk;


public class LauncherStart : MonoBehaviour
{
    private LuaState luaState;
    private LuaLooper loop;
    private LuaFunction levelLoaded;
    private LuaFunction update;
    /// <summary>
    /// Name of the global Lua function CallMain calls once after LauncherStart.lua runs;
    /// RealReAwake changes it to "Start" for every later rebuild.
    /// </summary>
    private string beginFunc = "Awake";
    /// <summary>
    /// Set in Awake and RealReAwake and cleared by DestroyState, so it is null between a teardown
    /// and the next rebuild.
    /// </summary>
    public static LauncherStart Instance
    {
        get;
        protected set;
    }

    // Use this for initialization
    void Awake()
    {
        Instance = this;

        AdjustUI();
    }

    void AdjustUI() {
        GameObject obj = CoreUtility.GetTopObject("UILauncherCanvas");
        if (null != obj) {
            var cs = obj.GetComponent<CanvasScaler>();
            if (null != cs) {
                var refSize = cs.referenceResolution;
                int width = Screen.width;
                int height = Screen.height;
                // Wider screens match height and narrower ones match width. For example, with a
                // 1920x1080 reference (1.78), a 2340x1080 screen (2.17) gets 1.0, while a 1024x768
                // screen (1.33) gets 0.0.
                if (width / (float)height > refSize.x / refSize.y) {
                    cs.matchWidthOrHeight = 1.0f;
                }
                else {
                    cs.matchWidthOrHeight = 0.0f;
                }
            }
            var trans = obj.transform.Find("Background");
            var f = trans.GetComponent<calrivio.UIFullScreenWidgetFitter>();
            if (f) {
                f.DoFit = true;
            }
        }
    }

    // Use this for initialization
    void Start()
    {

        // Starts from an empty processor list; Init's LoadScriptFile registers the processors
        // again.
        LuaFileUtils.Instance.RemoveAllLuaFileProc();
        calrivioLogUtil.GLog("sandboxPath := " + Application.persistentDataPath);

        var initializer = BackgroundWorker.Me;

        // Loads the review state that WaitAppReviewChecking polls and the values it reads, such as
        // vest_start_scene.
        AppReviewCheck.LoadAppReview();
        AppReviewCheck.LoadRenameFileMap();

        BaseHelper.Init();

        // The '?' in each pattern stands for the required module name. Launcher paths come before
        // ToLua paths, each as a bare name, .lua and LuaHelper.LuaCryptoExt. They are only stored
        // here; AddSearchPath applies them once a LuaState exists.
        searchPath = new string[] {
            Application.persistentDataPath + "/BinaryAssets/Launcher/?",
            Application.persistentDataPath + "/BinaryAssets/Launcher/?.lua",
            Application.persistentDataPath + "/BinaryAssets/Launcher/?" + LuaHelper.LuaCryptoExt,
            Application.persistentDataPath + "/BinaryAssets/ToLua/?",
            Application.persistentDataPath + "/BinaryAssets/ToLua/?.lua",
            Application.persistentDataPath + "/BinaryAssets/ToLua/?" + LuaHelper.LuaCryptoExt
        };

        StartCoroutine(WaitAppReviewChecking());
    }

    /// <summary>
    /// Init ignores the returned object, so an override only matters through what it does to the
    /// loader.
    /// </summary>
    protected virtual LuaFileUtils InitLoader()
    {
        var luaFileUtils = LuaFileUtils.Instance;
        return luaFileUtils;
    }

    void AddSearchPath()
    {
        for (int i = 0; i < searchPath.Length; ++i)
        {
            luaState.AddSearchPath(searchPath[i]);
        }
    }

    /// <summary>
    /// Static, so it is shared by all instances. Start must assign it before Init reaches
    /// AddSearchPath.
    /// </summary>
    static string[] searchPath;

    /// <summary>
    /// Reports the result of an update flagged by an earlier run through the PlayerPrefs key
    /// "LebianUpdated", then asks LebianSdkAgent whether a new update is pending.
    /// </summary>
    private void Notified()
    {
        print("Notified!");
        // The flag is reset before afterUpdate is checked, so each flagged update is reported
        // once.
        if (PlayerPrefs.HasKey("LebianUpdated") && PlayerPrefs.GetInt("LebianUpdated") == 1) {
            calrivioLogUtil.GLog("Lebian Updated");
            PlayerPrefs.SetInt("LebianUpdated", 0);
            if (LebianSdkAgent.afterUpdate()) {
                NiPlatformSDK.SdkStartEventReport("updateEnd", "ver=" + Application.version);
                calrivioLogUtil.GLog("Lebian updateEnd");
            }
            else {
                NiPlatformSDK.SdkStartEventReport("updateError", "ver=" + Application.version);
                calrivioLogUtil.GLog("Lebian udpateError");
            }
        }

        // Callback codes: a value above 2 sets the flag and reports updateBegin; 2 does nothing;
        // -2 returns silently; any other value of 1 or less, for example 1 or 0, reports
        // updateError.
        LebianSdkAgent.queryUpdate((ret) => {
           if (ret > 1) {
               if (ret > 2) {
                   PlayerPrefs.SetInt("LebianUpdated", 1);
                   NiPlatformSDK.SdkStartEventReport("updateBegin", "ver=" + Application.version);
                   calrivioLogUtil.GLog("Lebian updateBegin");
               }
           }
           else {
               if (ret == -2) return;
               NiPlatformSDK.SdkStartEventReport("updateError", "ver=" + Application.version);
               calrivioLogUtil.GLog("Lebian updateError");
           }
        },"Done in start");
    }

    // Update is called once per frame
    void LateUpdate()
    {
        // Stays null until CallMain and again after DestroyState, so nothing is called while no
        // Lua state runs.
        if (null != update)
        {
            update.Call();
        }
	}

    /// <summary>
    /// Listener for EntryService.OnInitalizeFinish; it starts the mini client only when CoreUtility
    /// reports one.
    /// </summary>
    private void OnAssetServerUriFetched() {
        calrivioLogUtil.GLog("MiniClient={0}", CoreUtility.IsMiniClient());
        if (CoreUtility.IsMiniClient()) {
            BaseHelper.StartMiniClient();
        }
    }

    /// <summary>
    /// Reads the binary resource, DES-decrypts the whole buffer with the LuaHelper key and IV, and
    /// wraps the plaintext as a zip archive; returns null when the resource is missing.
    /// </summary>
    private calrivioZipFile LoadZipScriptFile(string file) {
        var data = GResources.LoadBinary(file);
        if (null == data) return null;
        var vec = calrivioDesHelper.Decrypt(data, 0, data.Length, LuaHelper.LuaDesKey, LuaHelper.LuaDesIV);
        var z = new calrivioZipFile(vec);
        return z;
    }

    /// <summary>
    /// The ToLua and Launcher archives share one zip processor, registered before the buffer-packer
    /// processor.
    /// </summary>
    private void LoadScriptFile() {
        var zipLuaFileProc = new calrivioLuaFileProc_Zip();
        LuaFileUtils.Instance.AddLuaFileProc(zipLuaFileProc);
        zipLuaFileProc.AddCalrivioZipFile(calrivioLuaFileProc_Zip.Load_ToLua());
        zipLuaFileProc.AddCalrivioZipFile(calrivioLuaFileProc_Zip.Load_Launcher());
        LuaFileUtils.Instance.AddLuaFileProc(new calrivioLuaFileProc_BufferPacker());
    }

    protected IEnumerator WaitAppReviewChecking() {
        // Checks once per frame until the review state leaves 0.
        while(AppReviewCheck.appReviewState == 0) {
            yield return null;
        }
        var vest_start_scene = AppReviewCheck.GetValue("vest_start_scene");
        calrivioLogUtil.GLog("vest_start_scene : " + vest_start_scene);

        // In this branch Init never runs, so no Lua state is created.
        if (AppReviewCheck.appReviewState == 1 && Application.platform == RuntimePlatform.IPhonePlayer) {
            if (string.IsNullOrEmpty(vest_start_scene))
                UnityEngine.SceneManagement.SceneManager.LoadScene("start");
            else
                UnityEngine.SceneManagement.SceneManager.LoadScene(vest_start_scene);
        }
        else {
            // beginDownload is called only when vest_start_scene is non-empty. If it returns true,
            // the coroutine polls once a second until twiceloadIsFinish.
            if (!string.IsNullOrEmpty(vest_start_scene) && LebianSdkAgent.beginDownload()) {
                while (!LebianSdkAgent.twiceloadIsFinish()) {
                    yield return new UnityEngine.WaitForSeconds(1);
                }
            }
            Notified();
            EntryService.Me.Initialize();
            EntryService.OnInitalizeFinish.AddListener(OnAssetServerUriFetched);
            Init();
        }
    }

    /// <summary>
    /// Processors must exist before scripts load, and luaState must exist before OpenLibs, Bind and
    /// AddSearchPath use it.
    /// </summary>
    void Init()
	{
		calrivioLogUtil.GLog("初始化Launcher");
        InitLoader();
        LoadScriptFile();
        luaState = new LuaState();
        OpenLibs();
        // Clears the stack. This includes the _LOADED table that OpenCJson pushes and leaves
        // behind.
        luaState.LuaSetTop(0);

        Bind();

		AddSearchPath();
		LoadLuaFiles();
	}

	protected virtual void OpenLibs() {
        luaState.OpenLibs(LuaDLL.luaopen_pb);
        luaState.OpenLibs(LuaDLL.luaopen_struct);
        luaState.OpenLibs(LuaDLL.luaopen_lpeg);

        if (LuaConst.openLuaSocket) {
            OpenLuaSocket();
        }

        if (LuaConst.openLuaDebugger) {
            OpenZbsDebugger("localhost");
        }

        OpenCJson();
    }

	void OpenLuaSocket()
	{
		// Setting the flag here keeps OpenZbsDebugger from registering the socket modules twice.
		LuaConst.openLuaSocket = true;
		// Registers socket.core and mime.core as preload loaders, so a Lua require for those names
		// calls the two static callbacks below.
		luaState.BeginPreLoad();
		luaState.RegFunction("socket.core", LuaOpen_Socket_Core);
		luaState.RegFunction("mime.core", LuaOpen_Mime_Core);
		luaState.EndPreLoad();
	}

	/// <summary>
	/// The attribute marks these static methods as native callbacks, which ahead-of-time compiled
	/// platforms need before they can be passed to the Lua library.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LuaOpen_Socket_Core(IntPtr L)
	{
	    return LuaDLL.luaopen_socket_core(L);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LuaOpen_Mime_Core(IntPtr L)
	{
	    return LuaDLL.luaopen_mime_core(L);
	}

	void OpenZbsDebugger(string ip = "localhost")
    {
		// Exits when the directory is missing. Otherwise socket support is opened first, because
		// the debugger code found on this search path needs it.
		if (!System.IO.Directory.Exists(LuaConst.zbsDir))
        {
            calrivioLogUtil.GWarning("ZeroBraneStudio not install or LuaConst.zbsDir not right");
            return;
        }

        if (!LuaConst.openLuaSocket) {
            OpenLuaSocket();
        }

        if (!string.IsNullOrEmpty(LuaConst.zbsDir)) {
            luaState.AddSearchPath(LuaConst.zbsDir);
        }

        // Sets the Lua global DebugServerIp to the given address.
        luaState.LuaDoString(string.Format("DebugServerIp = '{0}'", ip));
    }

    //json和其他库不太一样，不规范，没有luaopen_文件，且global全局变量
    //需要全局环境
    void OpenCJson()
    {
        // Pushes registry._LOADED. Each OpenLibs leaves its module table on top, and
        // LuaSetField(-2, name) stores it under that name and pops it, so require("cjson") and
        // require("cjson.safe") find it already loaded.
        luaState.LuaGetField(LuaIndexes.LUA_REGISTRYINDEX, "_LOADED");
        luaState.OpenLibs(LuaDLL.luaopen_cjson);
        luaState.LuaSetField(-2, "cjson");

        luaState.OpenLibs(LuaDLL.luaopen_cjson_safe);
        luaState.LuaSetField(-2, "cjson.safe");
    }

    protected virtual void Bind() {
        LuaBinder.Bind(luaState);
        DelegateFactory.Init();
        LuaCoroutine.Register(luaState, this);
    }

    protected virtual void LoadLuaFiles()
	{        		
        luaState.Start();
        StartLooper();
	    StartMain();       
    }

    void StartLooper()
    {
        // The looper is added to this GameObject and given the state; DestroyState destroys it.
        loop = gameObject.AddComponent<LuaLooper>();
        loop.luaState = luaState;
    }
    
    protected virtual void StartMain()
	{
	    calrivioLogUtil.GLog("DoFile:LauncherStart");
        luaState.DoFile("LauncherStart.lua");

        CallMain();
    }

    protected virtual void CallMain()
    {
        calrivioLogUtil.GLog("LuaFunction:beginFunc");
        // The entry function is called once and disposed. OnLateUpdate is kept in the update field
        // and disposed in DestroyState.
        LuaFunction func = luaState.GetFunction(beginFunc, true);
        func.Call();
        func.Dispose();

        update = luaState.GetFunction("OnLateUpdate", true);
	}

    public void ReAwake() {
        StartCoroutine(RealReAwake());
    }

    IEnumerator RealReAwake() {
        // Teardown waits for the end of the frame, and the rebuild waits another 0.2 seconds.
        yield return new WaitForEndOfFrame();
        DestroyState();

        yield return new WaitForSeconds(0.2f);

        // Clears the old processors so that Init's LoadScriptFile registers a fresh set.
        LuaFileUtils.Instance.RemoveAllLuaFileProc();
        beginFunc = "Start";
        Instance = this;
        Init();
    }

    /// <summary>
    /// Calls the Lua OnApplicationDestroy hook while the state is still alive; the finally block
    /// disposes the function even if the call throws.
    /// </summary>
    protected virtual void DestroyState() {
        if (luaState != null)
        {
            LuaFunction fun = luaState.GetFunction("OnApplicationDestroy", true);
            try
            {
                if (null != fun) {
                    fun.Call();
                }
            }
            finally {
                if (fun != null) {
                    fun.Dispose();
                }
            }
            
            // luaState is nulled before the rest of the cleanup, so a second call, such as
            // OnDestroy after OnApplicationQuit, skips it all.
            LuaState tmpLua = luaState;
            luaState = null;

            if (levelLoaded != null)
            {
                levelLoaded.Dispose();
                levelLoaded = null;
            }

            if (loop != null)
            {
                Destroy(loop);
                loop = null;
            }

            update.Dispose();
            update = null;

            tmpLua.Dispose();
			// Clears Instance together with the state, so it is null from teardown until a later
			// Awake or restart.
			Instance = null;
		}

	}

    protected void OnDestroy()
    {
        DestroyState();
    }

    protected void OnApplicationQuit()
    {
        // Marks the app as quitting before the Lua teardown runs.
        CoreUtility.SetAppQuiting();
        DestroyState();
    }
}
