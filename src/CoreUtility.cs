using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using calrivio;
using LuaInterface;
using UnityEngine;
using UnityEngine.Profiling;

/// <summary>
/// The client's utility library: files, hashes, conversions, zips, hierarchy helpers, time and
/// device facts, used by the C# components and, through CoreUtilityWrap, by Lua.
/// </summary>
public static class CoreUtility
{
    static bool s_AppQuiting;
    static readonly Dictionary<string, ZipArchive> s_Unpackages = new Dictionary<string, ZipArchive>();
    static readonly List<string> s_SampleNames = new List<string>();
    static readonly Dictionary<int, float> s_PPLogStarts = new Dictionary<int, float>();
    static float s_PPLogOutTime;
    static int s_PPLogTopCount;
    static LitJson.JsonData s_Settings;

    /// <summary>The address of the game gateway that Lua last set.</summary>
    public static string GatewayHost { get; private set; }
    public static int GatewayPort { get; private set; }
    /// <summary>Scenes in which lightmaps are not applied.</summary>
    public static string[] ForbitLightmapScenes { get; private set; }

    //---------------------------------------------------------------- files

    public static bool FileExists(string path)
    {
        return File.Exists(path);
    }

    public static bool DeleteFile(string path)
    {
        try
        {
            if (File.Exists(path))
                File.Delete(path);
            return true;
        }
        catch (Exception e)
        {
            Debug.LogWarning("CoreUtility.DeleteFile " + path + " : " + e.Message);
            return false;
        }
    }

    /// <summary>Moves src over dest, replacing dest.</summary>
    public static bool ReplaceFile(string src, string dest)
    {
        try
        {
            CheckAndCreateFolderExcluAB(dest);
            File.Copy(src, dest, true);
            File.Delete(src);
            return true;
        }
        catch (Exception e)
        {
            Debug.LogWarning("CoreUtility.ReplaceFile " + src + " : " + e.Message);
            return false;
        }
    }

    public static bool CheckAndCreateFolder(string path)
    {
        try
        {
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);
            return true;
        }
        catch (Exception e)
        {
            Debug.LogWarning("CoreUtility.CheckAndCreateFolder " + path + " : " + e.Message);
            return false;
        }
    }

    /// <summary>Creates the folder of a file path, leaving out its last part (the file).</summary>
    public static bool CheckAndCreateFolderExcluAB(string path)
    {
        string dir = Path.GetDirectoryName(path);
        return string.IsNullOrEmpty(dir) || CheckAndCreateFolder(dir);
    }

    public static bool CheckAndDeleteFolder(string path)
    {
        try
        {
            if (Directory.Exists(path))
                Directory.Delete(path, true);
            return true;
        }
        catch (Exception e)
        {
            Debug.LogWarning("CoreUtility.CheckAndDeleteFolder " + path + " : " + e.Message);
            return false;
        }
    }

    /// <summary>The files under a folder, one path a line, relative to the folder.</summary>
    public static string GetAllFiles(string path)
    {
        if (!Directory.Exists(path))
            return string.Empty;
        var sb = new StringBuilder();
        foreach (string f in Directory.GetFiles(path, "*", SearchOption.AllDirectories))
            sb.Append(Path.GetRelativePath(path, f).Replace('\\', '/')).Append('\n');
        return sb.ToString();
    }

    public static string ReadText(string path)
    {
        try
        {
            return File.Exists(path) ? File.ReadAllText(path) : null;
        }
        catch (Exception e)
        {
            Debug.LogWarning("CoreUtility.ReadText " + path + " : " + e.Message);
            return null;
        }
    }

    public static bool WriteText(string path, string text)
    {
        try
        {
            CheckAndCreateFolderExcluAB(path);
            File.WriteAllText(path, text);
            return true;
        }
        catch (Exception e)
        {
            Debug.LogWarning("CoreUtility.WriteText " + path + " : " + e.Message);
            return false;
        }
    }

    public static bool AppendLine(string path, string line)
    {
        try
        {
            CheckAndCreateFolderExcluAB(path);
            File.AppendAllText(path, line + "\n");
            return true;
        }
        catch (Exception e)
        {
            Debug.LogWarning("CoreUtility.AppendLine " + path + " : " + e.Message);
            return false;
        }
    }

    public static string WWW_PersistentPath(string path)
    {
        return "file://" + Application.persistentDataPath + "/" + path;
    }

    public static string WWW_StreamingAssetsPath(string path)
    {
        return "file://" + Application.streamingAssetsPath + "/" + path;
    }

    /// <summary>Starts downloading url into the file savePath; the request tells when it is done.</summary>
    public static UnityEngine.Networking.UnityWebRequest DownloadFile(string url, string savePath)
    {
        var www = new UnityEngine.Networking.UnityWebRequest(url);
        www.downloadHandler = new UnityEngine.Networking.DownloadHandlerFile(savePath);
        www.SendWebRequest();
        return www;
    }

    /// <summary>A text asset of Resources decoded with the named encoding; null if missing.</summary>
    public static string LoadTextResource(string path, string encoding)
    {
        TextAsset ta = Resources.Load<TextAsset>(path);
        if (ta == null)
            return null;
        return Encoding.GetEncoding(encoding).GetString(ta.bytes);
    }

    //---------------------------------------------------------------- hashes and conversions

    public static string CalcMD5(byte[] data)
    {
        using (MD5 md5 = MD5.Create())
            return ToHex(md5.ComputeHash(data));
    }

    /// <summary>Lower-case MD5 of a file; empty if it can't be read.</summary>
    public static string FileMD5(string path)
    {
        try
        {
            using (FileStream fs = File.OpenRead(path))
            using (MD5 md5 = MD5.Create())
                return ToHex(md5.ComputeHash(fs));
        }
        catch (Exception e)
        {
            Debug.LogWarning("CoreUtility.FileMD5 " + path + " : " + e.Message);
            return string.Empty;
        }
    }

    public static bool VerifyFile(string path, string md5)
    {
        string h = FileMD5(path);
        return !string.IsNullOrEmpty(h) && string.Compare(h, md5, true) == 0;
    }

    /// <summary>MD5 of a UTF-8 string: 16 gives the short form (middle 16 digits), else all 32.</summary>
    public static string GetMD5(string text, int length)
    {
        string h = CalcMD5(Encoding.UTF8.GetBytes(text));
        return length == 16 ? h.Substring(8, 16) : h;
    }

    static string ToHex(byte[] hash)
    {
        var sb = new StringBuilder(hash.Length * 2);
        foreach (byte b in hash)
            sb.Append(b.ToString("x2"));
        return sb.ToString();
    }

    public static string ToBase64String(string text)
    {
        return Convert.ToBase64String(Encoding.UTF8.GetBytes(text));
    }

    public static string FromBase64String(string text)
    {
        return Encoding.UTF8.GetString(Convert.FromBase64String(text));
    }

    public static byte[] StringToBytes(string text)
    {
        return Encoding.UTF8.GetBytes(text);
    }

    /// <summary>UTF-8 text of a fixed-size field: clipped to the buffer, ended at the first NUL.</summary>
    public static string Utf8BytesToStringSafe(byte[] bytes, int index, int count)
    {
        count = SafeCount(bytes, index, count, 1);
        if (count == 0)
            return string.Empty;
        int n = Array.IndexOf(bytes, (byte)0, index, count);
        return Encoding.UTF8.GetString(bytes, index, n < 0 ? count : n - index);
    }

    /// <summary>UTF-16 text of a fixed-size field (count in bytes), ended at the first NUL char.</summary>
    public static string UniBytesToStringSafe(byte[] bytes, int index, int count)
    {
        count = SafeCount(bytes, index, count, 2);
        if (count == 0)
            return string.Empty;
        string s = Encoding.Unicode.GetString(bytes, index, count);
        int n = s.IndexOf('\0');
        return n < 0 ? s : s.Substring(0, n);
    }

    static int SafeCount(byte[] bytes, int index, int count, int unit)
    {
        if (bytes == null || index < 0 || index >= bytes.Length || count <= 0)
            return 0;
        count = Math.Min(count, bytes.Length - index);
        return count - count % unit;
    }

    public static int HostToNetworkOrder_Short(int value)
    {
        return IPAddress.HostToNetworkOrder((short)value);
    }

    public static int NetworkToHostOrder_Short(int value)
    {
        return IPAddress.NetworkToHostOrder((short)value);
    }

    /// <summary>HTML markup as Unity rich text: font colour/size, line breaks, bold and italic kept, other tags dropped.</summary>
    public static string HtmlToRichText(string html)
    {
        if (string.IsNullOrEmpty(html))
            return html;
        string s = Regex.Replace(html, @"<br\s*/?>", "\n", RegexOptions.IgnoreCase);
        s = Regex.Replace(s, @"<font\s+color\s*=\s*[""']?(#?\w+)[""']?\s*>", "<color=$1>", RegexOptions.IgnoreCase);
        s = Regex.Replace(s, @"<font\s+size\s*=\s*[""']?(\d+)[""']?\s*>", "<size=$1>", RegexOptions.IgnoreCase);
        var open = new Stack<string>();
        return Regex.Replace(s, @"<(/?)(\w+)[^>]*>", m =>
        {
            string tag = m.Groups[2].Value.ToLowerInvariant();
            bool close = m.Groups[1].Value == "/";
            if (tag == "color" || tag == "size")
            {
                open.Push(tag);
                return m.Value;
            }
            if (tag == "font" && close)
                return open.Count > 0 ? "</" + open.Pop() + ">" : string.Empty;
            if (tag == "b" || tag == "i")
                return m.Value.ToLowerInvariant();
            return string.Empty;
        });
    }

    /// <summary>Index of the first element of a sorted list greater than value.</summary>
    public static int upper_bound<T>(List<T> list, T value, Comparison<T> compare)
    {
        int lo = 0, hi = list.Count;
        while (lo < hi)
        {
            int mid = (lo + hi) / 2;
            if (compare(value, list[mid]) < 0)
                hi = mid;
            else
                lo = mid + 1;
        }
        return lo;
    }

    //---------------------------------------------------------------- zips

    /// <summary>Packs the files into a new zip, each under its file name.</summary>
    public static void ZipFile(string[] files, string zipPath)
    {
        CheckAndCreateFolderExcluAB(zipPath);
        if (File.Exists(zipPath))
            File.Delete(zipPath);
        using (ZipArchive zip = System.IO.Compression.ZipFile.Open(zipPath, ZipArchiveMode.Create))
            foreach (string f in files)
                if (File.Exists(f))
                    zip.CreateEntryFromFile(f, Path.GetFileName(f));
    }

    /// <summary>Extracts one entry of a zip to the file dest.</summary>
    public static bool Unzip(string zipPath, string entry, string dest)
    {
        try
        {
            using (ZipArchive zip = System.IO.Compression.ZipFile.OpenRead(zipPath))
                return ExtractEntry(zip, entry, dest);
        }
        catch (Exception e)
        {
            Debug.LogWarning("CoreUtility.Unzip " + zipPath + " : " + e.Message);
            return false;
        }
    }

    /// <summary>Extracts every entry of a zip under the folder dest.</summary>
    public static bool UnzipFiles(string zipPath, string dest)
    {
        try
        {
            CheckAndCreateFolder(dest);
            System.IO.Compression.ZipFile.ExtractToDirectory(zipPath, dest, true);
            return true;
        }
        catch (Exception e)
        {
            Debug.LogWarning("CoreUtility.UnzipFiles " + zipPath + " : " + e.Message);
            return false;
        }
    }

    /// <summary>Extracts one entry to dest, keeping the zip open for the next entries until EndUnpackage.</summary>
    public static bool BeginUnpackage(string zipPath, string entry, string dest)
    {
        lock (s_Unpackages)
        {
            ZipArchive zip;
            if (!s_Unpackages.TryGetValue(zipPath, out zip))
            {
                if (!File.Exists(zipPath))
                    return false;
                zip = System.IO.Compression.ZipFile.OpenRead(zipPath);
                s_Unpackages[zipPath] = zip;
            }
            return ExtractEntry(zip, entry, dest);
        }
    }

    public static bool EndUnpackage(string zipPath)
    {
        lock (s_Unpackages)
        {
            ZipArchive zip;
            if (!s_Unpackages.TryGetValue(zipPath, out zip))
                return false;
            s_Unpackages.Remove(zipPath);
            zip.Dispose();
            return true;
        }
    }

    static bool ExtractEntry(ZipArchive zip, string entry, string dest)
    {
        ZipArchiveEntry e = zip.GetEntry(entry);
        if (e == null)
            return false;
        CheckAndCreateFolderExcluAB(dest);
        e.ExtractToFile(dest, true);
        return true;
    }

    //---------------------------------------------------------------- hierarchy

    /// <summary>The root object of that name in the scene.</summary>
    public static GameObject GetTopObject(string name)
    {
        foreach (GameObject go in UnityEngine.Object.FindObjectsOfType<GameObject>())
            if (go.transform.parent == null && go.name == name)
                return go;
        return null;
    }

    public static T AttachUniqueComponent<T>(GameObject go) where T : Component
    {
        return (T)AttachUniqueComponent(go, typeof(T));
    }

    /// <summary>The object's component of that type, added if it has none.</summary>
    public static Component AttachUniqueComponent(GameObject go, Type type)
    {
        Component c = go.GetComponent(type);
        return c != null ? c : go.AddComponent(type);
    }

    /// <summary>The components of that type on the object's direct children.</summary>
    public static Component[] GetChildComponents(GameObject go, Type type)
    {
        var list = new List<Component>();
        foreach (Transform child in go.transform)
        {
            Component c = child.GetComponent(type);
            if (c != null)
                list.Add(c);
        }
        return list.ToArray();
    }

    /// <summary>The components of that type under the object, leaving out the object's own.</summary>
    public static Component[] GetComponentsInChildrenNoMe(GameObject go, Type type, bool includeInactive)
    {
        var list = new List<Component>(go.GetComponentsInChildren(type, includeInactive));
        list.RemoveAll(c => c.gameObject == go);
        return list.ToArray();
    }

    public static GameObject[] GetAllChildren(GameObject go)
    {
        var list = new List<GameObject>();
        foreach (Transform child in go.transform)
            list.Add(child.gameObject);
        return list.ToArray();
    }

    /// <summary>Hands the children back to the resource pool (inactive ones too if includeInactive).</summary>
    public static void RecycleChildren(GameObject go, bool includeInactive)
    {
        foreach (Transform child in go.transform)
            if (includeInactive || child.gameObject.activeSelf)
                GResources.RecycleGameObject(child.gameObject);
    }

    public static void DestroyChildren(GameObject go, bool immediate)
    {
        foreach (Transform child in go.transform)
        {
            if (immediate)
                UnityEngine.Object.DestroyImmediate(child.gameObject);
            else
                UnityEngine.Object.Destroy(child.gameObject);
        }
    }

    /// <summary>True if parent is child itself or one of its ancestors.</summary>
    public static bool IsParent(Transform parent, Transform child)
    {
        return parent != null && child != null && child.IsChildOf(parent);
    }

    /// <summary>A descendant found by name at any depth (breadth first); null if none.</summary>
    public static Transform findTransform(Transform root, string name)
    {
        if (root == null)
            return null;
        var queue = new Queue<Transform>();
        queue.Enqueue(root);
        while (queue.Count > 0)
        {
            foreach (Transform child in queue.Dequeue())
            {
                if (child.name == name)
                    return child;
                queue.Enqueue(child);
            }
        }
        return null;
    }

    /// <summary>A descendant found by its path ("a/b/c") below root; null if none.</summary>
    public static Transform findTransformX(Transform root, string path)
    {
        return root == null ? null : root.Find(path);
    }

    public static GameObject findGameObject(GameObject root, string name)
    {
        Transform t = root == null ? null : findTransform(root.transform, name);
        return t == null ? null : t.gameObject;
    }

    public static GameObject findGameObjectX(GameObject root, string path)
    {
        Transform t = root == null ? null : findTransformX(root.transform, path);
        return t == null ? null : t.gameObject;
    }

    public static void setGameObject_layer(Transform t, int layer)
    {
        t.gameObject.layer = layer;
        foreach (Transform child in t)
            setGameObject_layer(child, layer);
    }

    public static void setGameObject_tag(Transform t, string tag)
    {
        t.gameObject.tag = tag;
        foreach (Transform child in t)
            setGameObject_tag(child, tag);
    }

    public static void setGameObject_tag_layer(Transform t, string tag, int layer)
    {
        setGameObject_tag(t, tag);
        setGameObject_layer(t, layer);
    }

    public static void clearLocalTransform(Transform t)
    {
        t.localPosition = Vector3.zero;
        t.localRotation = Quaternion.identity;
        t.localScale = Vector3.one;
    }

    public static void clearLocalTransform_noscale(Transform t)
    {
        t.localPosition = Vector3.zero;
        t.localRotation = Quaternion.identity;
    }

    public static void clearTransform(Transform t)
    {
        t.position = Vector3.zero;
        t.rotation = Quaternion.identity;
        t.localScale = Vector3.one;
    }

    /// <summary>Puts t under parent, keeping its local position, rotation and scale.</summary>
    public static void changeTransformParent(Transform t, Transform parent)
    {
        t.SetParent(parent, false);
    }

    /// <summary>Puts t where target is: position, rotation and scale.</summary>
    public static void changeTransformPosition(Transform t, Transform target)
    {
        changeTransformPosition_noScale(t, target);
        t.localScale = target.lossyScale;
    }

    public static void changeTransformPosition_noScale(Transform t, Transform target)
    {
        t.position = target.position;
        t.rotation = target.rotation;
    }

    /// <summary>Puts t at target turned by rotation, moved by offset in target's frame then by worldOffset.</summary>
    public static void changeTransformPosition_noScale(Transform t, Transform target, Quaternion rotation, Vector3 offset, Vector3 worldOffset)
    {
        t.rotation = target.rotation * rotation;
        t.position = target.position + target.rotation * offset + worldOffset;
    }

    /// <summary>Copies src's position, rotation and scale to t.</summary>
    public static void assignTransform(Transform t, Transform src)
    {
        t.position = src.position;
        t.rotation = src.rotation;
        t.localScale = src.localScale;
    }

    public static Vector3 Vector3Multiply(Vector3 a, Vector3 b)
    {
        return Vector3.Scale(a, b);
    }

    /// <summary>Places result at the point local of from, in to's space; false if one is missing.</summary>
    public static bool UILocalToTarget(Transform from, Transform to, Vector3 local, Transform result)
    {
        if (from == null || to == null || result == null)
            return false;
        result.localPosition = to.InverseTransformPoint(from.TransformPoint(local));
        return true;
    }

    public static void setTransformsCastShadow(Transform t, bool cast)
    {
        foreach (Renderer r in t.GetComponentsInChildren<Renderer>(true))
            r.shadowCastingMode = cast ? UnityEngine.Rendering.ShadowCastingMode.On : UnityEngine.Rendering.ShadowCastingMode.Off;
    }

    public static void setTransformsReceiveShadow(Transform t, bool receive)
    {
        foreach (Renderer r in t.GetComponentsInChildren<Renderer>(true))
            r.receiveShadows = receive;
    }

    public static void setTransformsShadow(Transform t, bool cast, bool receive)
    {
        setTransformsCastShadow(t, cast);
        setTransformsReceiveShadow(t, receive);
    }

    public static MaterialPropertyBlock GetPropertyBlock(Renderer renderer)
    {
        var block = new MaterialPropertyBlock();
        renderer.GetPropertyBlock(block);
        return block;
    }

    public static void SetPropertyBlock(Renderer renderer, MaterialPropertyBlock block)
    {
        renderer.SetPropertyBlock(block);
    }

    /// <summary>The particle renderer of the descendant of that name; null if none.</summary>
    public static ParticleSystemRenderer GetParticleObjRenderer(GameObject go, string name)
    {
        GameObject child = findGameObject(go, name);
        return child == null ? null : child.GetComponent<ParticleSystemRenderer>();
    }

    //---------------------------------------------------------------- cameras

    /// <summary>The camera that draws exactly that layer and no other.</summary>
    public static Camera FindSpecificLayerCamera(int layer)
    {
        foreach (Camera c in Camera.allCameras)
            if (c.cullingMask == 1 << layer)
                return c;
        return null;
    }

    /// <summary>The first camera that draws that layer.</summary>
    public static Camera FindCameraForLayer(int layer)
    {
        foreach (Camera c in Camera.allCameras)
            if ((c.cullingMask & (1 << layer)) != 0)
                return c;
        return null;
    }

    public static Camera FindCameraForLayerAndClearFlags(int layer, CameraClearFlags flags)
    {
        foreach (Camera c in Camera.allCameras)
            if ((c.cullingMask & (1 << layer)) != 0 && c.clearFlags == flags)
                return c;
        return null;
    }

    /// <summary>Turns the drawing of that layer on or off in every camera.</summary>
    public static void ToggleCameraLayerMask(int layer)
    {
        foreach (Camera c in Camera.allCameras)
            c.cullingMask ^= 1 << layer;
    }

    /// <summary>Shows or hides the UI layer in every camera (the argument is not used).</summary>
    public static void ToggleUI(float unused)
    {
        ToggleCameraLayerMask(UILayer);
    }
    const int UILayer = 5;

    /// <summary>Whether entity name titles are shown; ToggleNameTitle flips it.</summary>
    public static bool NameTitleVisible { get; private set; } = true;

    public static void ToggleNameTitle()
    {
        NameTitleVisible = !NameTitleVisible;
    }

    //---------------------------------------------------------------- Lua

    /// <summary>The table "name.csv" of the main client's config pack (mjbLuaClient.CSV); empty when there is none.</summary>
    public static byte[] ReadCsvTable(string name)
    {
        calrivioZipFile csv = mjbLuaClient.CSV;
        byte[] data = csv == null ? null : csv.Extract(csv.GetEntryByName(name + ".csv"));
        return data ?? new byte[0];
    }

    public static void SetAssetWalk(int state)
    {
        AssetDownloadThread.Me.SetAssetWalk(state);
    }

    /// <summary>Lets the mini client's background download run (it is started paused).</summary>
    public static void StartPreupdate()
    {
        AssetDownloadThread.Me.Pause = false;
    }

    public static void StopPreupdate()
    {
        AssetDownloadThread.Me.Pause = true;
    }

    /// <summary>Calls the Lua function on the next frame, from the per-frame owner.</summary>
    public static void StartCoroutine(LuaFunction func)
    {
        BackgroundWorker.Me.StartCoroutine(CallLater(null, func, null, false));
    }

    /// <summary>Calls the Lua function with userData at the end of this frame.</summary>
    public static void WaitForEndedOfFrame(LuaFunction func, string userData)
    {
        BackgroundWorker.Me.StartCoroutine(CallLater(new WaitForEndOfFrame(), func, userData, true));
    }

    public static void WaitForEndedOfFrame(Action<string> action, string userData)
    {
        BackgroundWorker.Me.StartCoroutine(CallLater(new WaitForEndOfFrame(), action, userData));
    }

    static System.Collections.IEnumerator CallLater(object wait, LuaFunction func, string userData, bool withData)
    {
        yield return wait;
        using (func)
        {
            if (withData)
                func.Call(userData);
            else
                func.Call();
        }
    }

    static System.Collections.IEnumerator CallLater(object wait, Action<string> action, string userData)
    {
        yield return wait;
        action(userData);
    }

    //---------------------------------------------------------------- time

    /// <summary>Seconds since 1970-01-01 UTC.</summary>
    public static long Now
    {
        get { return DateTimeOffset.UtcNow.ToUnixTimeSeconds(); }
    }

    /// <summary>Milliseconds since the system started.</summary>
    public static long NowTickCount
    {
        get { return Environment.TickCount64; }
    }

    public static Int64 currentMillis()
    {
        return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
    }

    public static string NowTime()
    {
        return calrivio.StatusMonitor.Me.NowTime();
    }

    public static float timeScale
    {
        get { return Time.timeScale; }
        set { Time.timeScale = value; }
    }

    //---------------------------------------------------------------- app state and settings

    public static bool isDebugBuild
    {
        get { return Debug.isDebugBuild; }
    }

    public static bool IsAppQuiting
    {
        get { return s_AppQuiting; }
    }

    public static void SetAppQuiting()
    {
        s_AppQuiting = true;
    }

    /// <summary>The shipped settings (Resources/game): version, channel, miniclient.</summary>
    static LitJson.JsonData Settings
    {
        get
        {
            if (s_Settings == null)
            {
                TextAsset ta = Resources.Load<TextAsset>("game");
                s_Settings = ta == null ? new LitJson.JsonData() : LitJson.JsonMapper.ToObject(ta.text);
                if (!s_Settings.IsObject)
                    s_Settings.SetJsonType(LitJson.JsonType.Object);
            }
            return s_Settings;
        }
    }

    static LitJson.JsonData Setting(string key)
    {
        return Settings.Keys.Contains(key) ? Settings[key] : null;
    }

    public static bool IsMiniClient()
    {
        LitJson.JsonData v = Setting("miniclient");
        return v != null && v.IsBoolean && (bool)v;
    }

    public static int GetChannelId()
    {
        LitJson.JsonData v = Setting("channel");
        return v != null && v.IsInt ? (int)v : 0;
    }

    /// <summary>The version of the shipped settings as a number (1.2 for "1.2"); 0 if none.</summary>
    public static double GameVersion
    {
        get
        {
            LitJson.JsonData v = Setting("version");
            double d;
            return v != null && double.TryParse(v.ToString(), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out d) ? d : 0;
        }
    }

    public static void SetGatewayAddress(string host, int port)
    {
        GatewayHost = host;
        GatewayPort = port;
        calrivio.StatusMonitor.Me.ServerIP = host;
    }

    public static void SetForbitLightmapScenes(string[] scenes)
    {
        ForbitLightmapScenes = scenes;
    }

    /// <summary>Restarts the game by loading its first scene again.</summary>
    public static void RestartGame(int sceneIndex)
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene(sceneIndex);
    }

    public static void NotifyAccountState(string account, bool login)
    {
        Debug.Log("Account " + account + (login ? " logged in" : " logged out"));
    }

    public static void TestLuaTable()
    {
        Debug.Log("CoreUtility.TestLuaTable");
    }

    //---------------------------------------------------------------- device

    public static int systemMemorySize
    {
        get { return SystemInfo.systemMemorySize; }
    }

    /// <summary>2 GB or less of memory.</summary>
    public static bool IsLowMemoryDevice()
    {
        return systemMemorySize <= 2048;
    }

    public static bool IsSystem64()
    {
        return Environment.Is64BitProcess;
    }

    public static float BatteryLevel()
    {
        return calrivio.StatusMonitor.Me.BatteryLevel();
    }

    public static int NetSignalLevel()
    {
        return calrivio.StatusMonitor.Me.NetSignalLevel();
    }

    /// <summary>A system property of the device; empty if it has none.</summary>
    public static string GetAndroidSystemParameter(string key)
    {
        using (var props = new AndroidJavaClass("android.os.SystemProperties"))
            return props.CallStatic<string>("get", key) ?? string.Empty;
    }

    public static float GetAndroidDensityDpi()
    {
        return Screen.dpi;
    }

    /// <summary>True if the safe area leaves out part of the screen (a notch).</summary>
    public static bool GetAndroidNotchFlag()
    {
        Rect safe = Screen.safeArea;
        return safe.width < Screen.width || safe.height < Screen.height;
    }

    public static void ChangeScreenBrightness(float brightness)
    {
        Screen.brightness = Mathf.Clamp01(brightness);
    }

    public static int GetScreenOrientation()
    {
        return (int)Screen.orientation;
    }

    public static string clipboardText
    {
        get { return GUIUtility.systemCopyBuffer; }
        set { GUIUtility.systemCopyBuffer = value; }
    }

    /// <summary>Seconds without touch before the screen may sleep; 0 or less never sleeps.</summary>
    public static float autoSleepTime
    {
        get { return s_AutoSleepTime; }
        set
        {
            s_AutoSleepTime = value;
            Screen.sleepTimeout = value > 0 ? Mathf.CeilToInt(value) : SleepTimeout.NeverSleep;
            if (onAutoSleepStateChanged != null)
                onAutoSleepStateChanged(value > 0);
        }
    }
    static float s_AutoSleepTime;

    /// <summary>Told whether auto sleep is on each time autoSleepTime is set.</summary>
    public static Action<bool> onAutoSleepStateChanged;

    public static string GetMacAddress()
    {
        foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
        {
            if (ni.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                continue;
            byte[] mac = ni.GetPhysicalAddress().GetAddressBytes();
            if (mac.Length > 0)
                return BitConverter.ToString(mac).Replace("-", ":");
        }
        return string.Empty;
    }

    public static string GetLocalIP()
    {
        foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
        {
            if (ni.OperationalStatus != OperationalStatus.Up || ni.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                continue;
            foreach (UnicastIPAddressInformation a in ni.GetIPProperties().UnicastAddresses)
                if (a.Address.AddressFamily == AddressFamily.InterNetwork)
                    return a.Address.ToString();
        }
        return "127.0.0.1";
    }

    //---------------------------------------------------------------- profiler

    /// <summary>An id for a sample name, for Profiler_BeginSample.</summary>
    public static int Profiler_SampleId(string name)
    {
        int id = s_SampleNames.IndexOf(name);
        if (id < 0)
        {
            id = s_SampleNames.Count;
            s_SampleNames.Add(name);
        }
        return id;
    }

    public static void Profiler_BeginSample(int id)
    {
        Profiler.BeginSample(id >= 0 && id < s_SampleNames.Count ? s_SampleNames[id] : "Sample" + id);
    }

    public static void Profiler_EndSample()
    {
        Profiler.EndSample();
    }

    /// <summary>The managed heap in use, in bytes.</summary>
    public static int Profiler_HeapSize()
    {
        return (int)Profiler.GetMonoUsedSizeLong();
    }

    /// <summary>Starts timing the performance point id, as a profiler sample.</summary>
    public static void PPLog_Start(int id)
    {
        s_PPLogStarts[id] = Time.realtimeSinceStartup;
        Profiler.BeginSample("PPLog" + id);
    }

    /// <summary>Ends the point id (-1: every open point); logs those over PPLog_OutTime seconds.</summary>
    public static void PPLog_End(int id)
    {
        var ids = new List<int>();
        if (id == -1)
            ids.AddRange(s_PPLogStarts.Keys);
        else if (s_PPLogStarts.ContainsKey(id))
            ids.Add(id);
        int logged = 0;
        foreach (int i in ids)
        {
            float used = Time.realtimeSinceStartup - s_PPLogStarts[i];
            s_PPLogStarts.Remove(i);
            Profiler.EndSample();
            if (used >= s_PPLogOutTime && (s_PPLogTopCount <= 0 || logged++ < s_PPLogTopCount))
                Debug.Log("PPLog " + i + " : " + used + "s");
        }
    }

    public static void PPLog_OutTime(float seconds)
    {
        s_PPLogOutTime = seconds;
    }

    public static void PPLog_TopCount(int count)
    {
        s_PPLogTopCount = count;
    }
}
