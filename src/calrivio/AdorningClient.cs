/*
 * Adapts the static AdorningManager load flags and singleton to the IAdorningClient interface.
 * BaseHelper wires the client-side helper singletons, routes Lua calls through a shared
 * ILuaClient, and boots the mini-client asset download. Init assigns the helpers; SetLuaClient is
 * a separate step, and until it runs the Lua accessors return null, do nothing, or return an empty
 * invoker. The mini-client path fetches versionlist.json, resolves a compatible channel id from
 * it, builds the assets manifest URL for that id, and starts the download thread and then pauses
 * it.
 */
using System;
using UnityEngine;
using calrivio;

namespace calrivio
{
    public class AdorningClient : IAdorningClient
    {
        #region creat

        public AdorningClient()
        {
        }

        #endregion

        #region IAdorningClient

        /// <summary>
        /// 是不是装饰场景
        /// </summary>
        public bool IsAdorningScene()
        {
            return AdorningManager.Me != null;
        }

        /// <summary>
        /// 装饰场景加载进度
        /// </summary>
        public float GetLoadProgress()
        {
            // Progress is 0 before the scene itself has loaded, whether or not a manager exists.
            if (!AdorningManager.SceneLoaded)
            {
                return 0;
            }

            //暂定没有加载管理器则进度为1
            if (!AdorningManager.Me)
            {
                return 1;
            }

            return AdorningManager.Me.GetLoadProgress();
        }

        /// <summary>
        /// 清除装饰场景加载进度
        /// </summary>
        public void CleanLoadProgress()
        {
            if (AdorningManager.Me == null)
            {
                return;
            }
            AdorningManager.Me.ClearLoadProgress();
        }

        /// <summary>
        /// 暂停装饰场景加载
        /// </summary>
        public void PauseLoad()
        {
            AdorningManager.Pause();
        }

        /// <summary>
        /// 恢复装饰场景加载
        /// </summary>
        public void ResumeLoad()
        {
            AdorningManager.Resume();
        }

        /// <summary>
        /// 开始加载装饰场景
        /// </summary>
        public void BeginLoadScene()
        {
            // Call before loading a scene and SceneLoaded after it; between the two calls
            // GetLoadProgress reports 0.
            AdorningManager.LoadingInited = false;
            AdorningManager.SceneLoaded = false;
        }

        /// <summary>
        /// 装饰场景加载完成
        /// </summary>
        public void SceneLoaded()
        {
            AdorningManager.SceneLoaded = true;
        }

        #endregion
    }
}

public class BaseHelper : ILuaConst
{
    /// <summary>
    /// Static, so it is shared by all BaseHelper instances; it is null until SetLuaClient assigns
    /// it.
    /// </summary>
    static ILuaClient m_LuaClient;

    public string GetOSDir()
    {
        return LuaConst.osDir;
    }

    public string GetResDir()
    {
        return LuaConst.luaResDir;
    }

    public bool isOpenDebugger()
    {
        return LuaConst.openLuaDebugger;
    }

    public LuaInterface.LuaState GetLuaState()
    {
        if (m_LuaClient != null)
        {
            return m_LuaClient.GetMainState();
        }
        return null;
    }
    public LuaInterface.LuaFunction GetGlobalMethod(string methodName)
    {
        if (m_LuaClient != null)
        {
            return m_LuaClient.GetGlobalMethod(methodName);
        }
        return null;
    }

    //面板提示
    public void ShowConfirmWindow(string msg,
        string titleOK, Action cbOK,
        string titleCancel, Action cbCancel)
    {
        if (m_LuaClient == null)
            return;

        LuaInterface.LuaState luaState = m_LuaClient.GetMainState();
        if (luaState == null)
            return;
        luaState.Call("ShowConfirmWindow", msg,
        titleOK, cbOK,
        titleCancel, cbCancel, true);
    }

    public calrivioLuaInvoker INVOKE(string funcName)
    {
        if (m_LuaClient != null)
        {
            return m_LuaClient.INVOKE(funcName);
        }
        return new calrivioLuaInvoker();
    }

    public static bool Initialized
    {
        // Keyed on ClientHelper.Instance, which Init assigns, so a second Init call returns at
        // once.
        get { return ClientHelper.Instance != null; }
    }
    public static void SetLuaClient(ILuaClient luaClient)
    {
        m_LuaClient = luaClient;
    }
    public static void Init()
    {
        if (Initialized)
        {
            return;
        }
        calrivioLogUtil.GInfo("persistentDataPath=" + Application.persistentDataPath);
        calrivioLogUtil.GInfo("streamingAssetsPath=" + Application.streamingAssetsPath);
        //App相关
        ClientHelper.Instance = new RocketClient();
        LuaHelper.luaConst = new BaseHelper();
        DelegateHelper.callCreator = DelegateFactory.CreateDelegate;
        DelegateHelper.callCreatorLua = DelegateFactory.CreateDelegate;
        DelegateHelper.callRemove = DelegateFactory.RemoveDelegate;
        DelegateHelper.callRemove = DelegateFactory.RemoveDelegate;

        /////////////////////////////////////////////////////////////////
        AdorningClientHelper.Instance = new AdorningClient();
        FXMakerHelper.Instance = new FXMakerClient();
        WindowHelper.Instance = new UIWindowClient();
        RocketEffectHelper.Instance = new RocketEffectClient();
        EnvironmentHelper.Instance = new ClientEnironment();
        QualitySettingHelper.Instance = new ClientQualitySetting();
        NavGraphHelper.Instance = new NavGraphClient();

        calrivioLogUtil.CheckLogThread();
    }

    public static void StartMiniClient()
    {
        AssetDownloadThread miniClient = AssetDownloadThread.Me;
        // The download thread gets its persistent path before the coroutine that configures and
        // starts it is scheduled.
        miniClient.PersistentDataPath = Application.persistentDataPath;
        BackgroundWorker.Me.StartCoroutine(RunMiniClient());
    }

    public static System.Collections.IEnumerator RunMiniClient()
    {
        calrivioLogUtil.GLog("Start MiniClient ...");
        string url = EntryService.Me.game_entry + "versionlist.json";
        calrivioLogUtil.GLog("load versionlist : {0}", url);
        string cur_url = url;
        string _info = null;
        int times = 0;
        // Retries the same URL for up to three attempts in total; if all fail, _info stays null
        // and compid keeps the channel id.
        while (true)
        {
            using (UnityEngine.Networking.UnityWebRequest www = new UnityEngine.Networking.UnityWebRequest(cur_url))
            {
                www.downloadHandler = new UnityEngine.Networking.DownloadHandlerBuffer();
                yield return www.SendWebRequest();

                if (!(www.isHttpError || www.isNetworkError))
                {
                    _info = www.downloadHandler.text;
                    break;
                }
                if (++times >= 3)
                {
                    break;
                }
            }
        }

        int pid = CoreUtility.GetChannelId();
        calrivioLogUtil.GLog("Pid={0}", pid);
        // compid changes only when a versionlist entry's channel equals pid.
        int compid = pid;

        if (!string.IsNullOrEmpty(_info))
        {
            LitJson.JsonData versionlist = LitJson.JsonMapper.ToObject(_info);
            for (int i = 0; i < versionlist.Count; ++i)
            {
                // When several entries match the channel, the last one with a parsable game URL
                // decides compid.
                if ((int)versionlist[i]["channel"] == pid)
                {
                    string szGameUrl = (string)versionlist[i]["game"];
                    if (!string.IsNullOrEmpty(szGameUrl))
                    {
                        // Takes the path segment between the last two slashes: for a game URL
                        // ending in "/123/", j is the final slash, k the one before, and "123" is
                        // parsed. A segment that is not a number makes TryParse set compid to 0.
                        int j = szGameUrl.LastIndexOf('/');
                        if (j > 0)
                        {
                            int k = szGameUrl.LastIndexOf('/', j - 1);
                            if (k > 0)
                            {
                                int.TryParse(szGameUrl.Substring(k + 1, j - k - 1), out compid);
                                calrivioLogUtil.GLog("Compatible Pid : {0}", compid);
                            }
                        }
                    }
                }
            }
        }

        AssetDownloadThread miniClient = AssetDownloadThread.Me;

        miniClient.UrlFiles = GetMiniClientAssetsUrl(compid);

        miniClient.Start();
        // Started and then paused at once, so downloads wait until the Pause flag is cleared.
        miniClient.Pause = true;
    }

    static string GetMiniClientAssetsUrl(int pid)
    {
        string version = string.Empty;
        byte[] bs = null;
        // The version is read from the Resources text asset first, falling back to game.json
        // through AssetBundleManager when the asset is missing or empty.
        TextAsset tx = Resources.Load<TextAsset>("game");
        if (tx == null || tx.bytes == null || tx.bytes.Length == 0)
        {
            bs = AssetBundleManager.ReadAssets("game.json");
        }
        else
        {
            bs = tx.bytes;
        }
        if (bs != null)
        {
            LitJson.JsonData data = LitJson.JsonMapper.ToObject(System.Text.Encoding.UTF8.GetString(bs));
            if (data.Keys.Contains("version"))
            {
                version = data["version"].ToString();
            }
            calrivioLogUtil.GLog("version = {0}", version);
        }

        // A configured mini_assets entry takes precedence; its [pid] and [version] placeholders
        // are substituted, and version may be empty.
        string url = EntryService.Me.GetEntry("mini_assets");
        if (!string.IsNullOrEmpty(url))
        {
            if (url.IndexOf("[pid]") >= 0)
            {
                url = url.Replace("[pid]", pid.ToString());
            }
            if (url.IndexOf("[version]") >= 0)
            {
                url = url.Replace("[version]", version);
            }
            return url;
        }

        // Otherwise the URL is built under game_entry: pid 7 and version 1.2 give game_entry +
        // "android/7/assets/1.2/assets.json", and an empty version drops the version segment.
        url = EntryService.Me.game_entry;

        string char_string = url;
        url = char_string + "android/" + pid + "/";

        if (string.IsNullOrEmpty(version))
        {
            return url + "assets/assets.json";
        }
        else
        {
            return url + "assets/" + version + "/assets.json";
        }
    }
}
