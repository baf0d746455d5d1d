/*
 * Hosts a ToLua LuaState inside a Unity component and drives its whole lifetime. Start prepares
 * shared helpers and resources, then Init creates the state, opens native libraries, binds C#
 * wrappers, loads the protocol, config and script archives, and finally runs Main.lua through a
 * coroutine. Each scene load passes its build index to the Lua function OnLevelWasLoaded. Destroy
 * calls Lua OnApplicationDestroy, then releases the cached function, the looper and the state;
 * OnDestroy and OnApplicationQuit both call it, and any call after the first only repeats the curl
 * cleanup because luaState is already null.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using LuaInterface;
using Object = UnityEngine.Object;
using calrivio;

public class mjbLuaClient : MonoBehaviour, ILuaClient
{
    protected LuaState luaState = null;
    protected LuaLooper loop = null;
    protected LuaFunction levelLoaded = null;
    protected bool openLuaSocket = false;
    protected bool beZbStart = false;

    public string EditorLuaScriptFolder = "LuaScript";
    public LuaState LuaState
    {
        get { return luaState; }
    }
    protected bool mLoginWnd = false;

    /// <summary>
    /// Set only by LoadConfig; stays null when the config asset or its bytes are missing.
    /// </summary>
    public static calrivioZipFile CSV = null;

    protected virtual LuaFileUtils InitLoader()
    {
        return LuaFileUtils.Instance;
    }

    /// <summary>
    /// The state must be started before the looper is attached and Main.lua is run.
    /// </summary>
    protected virtual void LoadLuaFiles()
    {
        luaState.Start();
        StartLooper();
        StartMain();
    }

    protected virtual void OpenLibs()
    {
        luaState.OpenLibs(LuaDLL.luaopen_pb);
        luaState.OpenLibs(LuaDLL.luaopen_struct);
        luaState.OpenLibs(LuaDLL.luaopen_lpeg);

        if (LuaConst.openLuaSocket)
        {
            OpenLuaSocket();
        }

        OpenCJson();
    }

    /// <summary>
    /// These are static and marked as Lua C callbacks so native Lua can call them when the build
    /// uses ahead-of-time compilation.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int LuaOpen_Socket_Core(System.IntPtr L)
    {
        return LuaDLL.luaopen_socket_core(L);
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int LuaOpen_Mime_Core(System.IntPtr L)
    {
        return LuaDLL.luaopen_mime_core(L);
    }

    protected void OpenLuaSocket()
    {
        // Setting the flag here keeps it true even when this method is called directly rather than
        // from OpenLibs.
        LuaConst.openLuaSocket = true;
        
        // Registered between BeginPreLoad and EndPreLoad, so a Lua require of "socket.core" or
        // "mime.core" reaches these openers.
        luaState.BeginPreLoad();
        luaState.RegFunction("socket.core", LuaOpen_Socket_Core);
        luaState.RegFunction("mime.core", LuaOpen_Mime_Core);
        luaState.EndPreLoad();
    }

    protected void OpenCJson()
    {
        // Pushes the registry _LOADED table. Each cjson opener leaves its module on top, so index
        // -2 is _LOADED and a later require returns the stored table. _LOADED itself stays on the
        // stack until Init calls LuaSetTop(0).
        luaState.LuaGetField(LuaIndexes.LUA_REGISTRYINDEX, "_LOADED");
        luaState.OpenLibs(LuaDLL.luaopen_cjson);
        luaState.LuaSetField(-2, "cjson");

        luaState.OpenLibs(LuaDLL.luaopen_cjson_safe);
        luaState.LuaSetField(-2, "cjson.safe");
    }

    protected virtual void StartMain()
    {
        calrivioLogUtil.UnityLog("mjbLuaClient.StartMain()");

        // A failure while checking the previous log file is only logged, so startup still reaches
        // the Lua main coroutine.
        try
        {
            calrivioLogUtil.CheckPrevLogFile();
        }
        catch (System.Exception e)
        {
            Debug.LogException(e);
        }

        StartCoroutine(doLuaMain());
    }

    protected IEnumerator doLuaMain()
    {
        Debug.Log("Lua instance initialized.");
        luaState.DoFile("Main.lua");

        // Cached for OnLevelLoaded, which checks it for null before calling.
        levelLoaded = luaState.GetFunction("OnLevelWasLoaded", true);
        LuaFunction main = luaState.GetFunction("Main", true);
        // Main is invoked once per frame until it returns true, so Lua can spread its startup over
        // several frames.
        while (!main.Invoke<bool>())
        {
            yield return null;
        }
        main.Dispose();
        main = null;

        calrivioLogUtil.UnityLog("AppName := " + Application.identifier + " , AppVersion := " + ClientHelper.AppVersion());
	}

    protected void StartLooper()
    {
        // The looper is added to this same GameObject and shares this client's state.
        loop = gameObject.AddComponent<LuaLooper>();
        loop.luaState = luaState;
    }

    protected virtual void Bind()
    {
        LuaBinder.Bind(luaState);
        DelegateFactory.Init();
        LuaCoroutine.Register(luaState, this);

        calrivio.CsvParser.Register(luaState);
        ProtocolWrapper.Register(luaState);
        XEntityViewWrap.Register(luaState, XEntityViewPropertyWrap.Register);
        calrivio.XVector3Wrap.Register(luaState);
    }

    private void AddSearchPath()
    {
    }

	// Use this for initialization
	protected void Init()
    {
        // Init's order matters: libraries and bindings come before any script runs, and the script
        // archives are registered before LoadLuaFiles executes Main.lua.
        luaState = new LuaState();
        SceneManager.sceneLoaded += OnSceneLoaded;
        OpenLibs();
        // Clears the _LOADED table that OpenCJson leaves on the stack.
        luaState.LuaSetTop(0);
        Bind();

        AddSearchPath();

        LoadProtocol();
        // Runs after LoadProtocol so the protocol definitions are already loaded.
        calrivio.NetMessageProcessor.Me.Init();

        LoadConfig();
        LoadScriptFile();

        LoadLuaFiles();
    }

    private void LoadProtocol()
    {
        TextAsset protocol = CalrivioAssetList.LoadAsset("protocol", typeof(TextAsset)) as TextAsset;
        if (null == protocol
            || protocol.bytes == null)
        {
            calrivioLogUtil.GError("mjbLuaClient.LoadProtocol failed");
            return;
        }

        ProtocolCenter.LoadProtocolFromBytes(protocol.bytes);
    }

    private void LoadConfig()
    {
        //加载二进制配置文档
        TextAsset csv = CalrivioAssetList.LoadAsset("config", typeof(TextAsset)) as TextAsset;
        if (null == csv
            || csv.bytes == null)
        {
            calrivioLogUtil.GError("mjbLuaClient.LoadConfig falied");
            return;
        }
        
        CSV = new calrivioZipFile(csv.bytes);
        CSV.CacheEntry();
    }

    private void LoadScriptFile()
    {
        calrivioLuaFileProc_Zip proc = new calrivioLuaFileProc_Zip();
        LuaFileUtils.Instance.AddLuaFileProc(proc);
        // The ToLua archive is added before the game scripts. If the luascript asset is missing,
        // only the ToLua archive is available.
        proc.AddCalrivioZipFile(calrivioLuaFileProc_Zip.Load_ToLua());

        TextAsset lua = CalrivioAssetList.LoadAsset("luascript", typeof(TextAsset)) as TextAsset;
        if (null == lua || (null == lua.bytes))
        {
            calrivioLogUtil.GError("mjbLuaClient.LoadScriptFile failed : luascript");
            return;
        }

        proc.AddCalrivioZipFile(new calrivioZipFile(lua.bytes));
    }

    // Use this for initialization
    protected void Start()
    {
        // Clears file processors left by any earlier client before Init registers new ones.
        LuaFileUtils.Instance.RemoveAllLuaFileProc();

        // A state of 0 means the review data has not been loaded yet.
        if (AppReviewCheck.appReviewState == 0)
        {
            AppReviewCheck.LoadAppReview();
        }
        if (!BaseHelper.Initialized)
        {
            BaseHelper.Init();
        }
        BaseHelper.SetLuaClient(this);
        calrivio.BackgroundWorker bw = calrivio.BackgroundWorker.Me;

        // 启动日志文件线程
        calrivioLogUtil.CheckLogThread();
        Debug.LogFormat("{0} Initialize entry service.", System.DateTime.Now.ToString("HH:mm:ss fff"));
        if (!calrivio.GResources.initalized)
        {
            calrivio.GResources.Initalize(new mjbAssetLoader());
        }
        Init();
    }

    /// <summary>
    /// mLoginWnd is set true whether or not loading succeeded, so it marks that loading finished.
    /// On success the window is placed under MainCanvas/WindowLayer at the origin, and its
    /// LoginButton is hidden when present.
    /// </summary>
    protected void OnLoginWindowLoaded(string path, GameObject go, object ud)
    {
        if (null == go)
        {
            Debug.LogError("Login window load failed.");
            mLoginWnd = true;
            return;
        }


        GameObject windowLayer = GameObject.Find("/UGuiSystem/MainCanvas");
        go.transform.SetParent(windowLayer.transform.Find("WindowLayer"), false);
        go.transform.localPosition = Vector3.zero;
        Transform loginButton = go.transform.Find("RawImage/LoginButton");
        if (null != loginButton)
        {
            loginButton.gameObject.SetActive(false);
        }

        Debug.Log("LoginWindow loaded.");
        mLoginWnd = true;
    }

    /// <summary>
    /// The Lua callback runs as a protected call with the build index. The delegate map is
    /// refreshed after it.
    /// </summary>
    void OnLevelLoaded(int level)
    {
        calrivioLogUtil.CheckLogThread();
        if (null != levelLoaded)
        {
            levelLoaded.BeginPCall();
            levelLoaded.Push(level);
            levelLoaded.PCall();
            levelLoaded.EndPCall();
        }

        if (luaState != null)
        {
            luaState.RefreshDelegateMap();
        }
    }
    private void OnSceneLoaded(Scene scene, LoadSceneMode mode)
    {
        OnLevelLoaded(scene.buildIndex);
    }

    // Use this for ending

    public virtual void Destroy()
    {
        if (luaState != null)
        {
            LuaFunction func = luaState.GetFunction("OnApplicationDestroy", true);
            try
            {
                if (null != func)
                {
                    func.Call();
                }
            }
            finally
            {
                if (func != null)
                {
                    func.Dispose();
                }
            }

            SceneManager.sceneLoaded -= OnSceneLoaded;
            LuaState state = luaState;
            // luaState is cleared before anything is disposed, so GetGlobalMethod returns null
            // from then on and a repeated Destroy skips this block.
            luaState = null;

            if (null != levelLoaded)
            {
                levelLoaded.Dispose();
                levelLoaded = null;
            }

            if (null != loop)
            {
                loop.Destroy();
                loop = null;
            }

            // The state is disposed last, after the function and looper that depend on it are
            // released.
            state.Dispose();
        }

        calrivioLogUtil.calrivio_cleanup_curl();
    }

	protected void OnDestroy() 
    {
        Destroy();
    }

	protected void OnApplicationQuit() 
	{
        // Marks the app as quitting and waits for the log thread before Lua is torn down.
        CoreUtility.SetAppQuiting();
        calrivioLogUtil.WaitLogThreadQuit();

        Destroy();
    }

    public LuaState GetMainState()
    {
        return luaState;
    }

    public LuaLooper GetLooper()
    {
        return loop;
    }

    public LuaFunction GetGlobalMethod(string func)
    {
        // Returns null once Destroy has run or before Init has created the state.
        if (null == luaState)
            return null;

        return luaState.GetFunction(func);
    }

    public calrivioLuaInvoker INVOKE(string global_method)
    {
        // The wrapped function may be null if no state exists.
        return new calrivioLuaInvoker(GetGlobalMethod(global_method), global_method);
    }
}
