/*
 * Extension methods on Unity types. One builds a dotted hierarchy path for a transform, one writes
 * a finished download's bytes to disk, and the rest pass image, raw image and sprite renderer
 * loads to calrivio.ClientHelper, forwarding the same callback and refRoot.
 */
using UnityEngine;
using UnityEngine.UI;
using System.IO;
using UnityEngine.Events;
using System.Collections.Generic;

public static class Unity_Extension
{
	public static string GetNodePath(this Transform node)
	{
		List<string> names = new List<string>();
		names.Add(node.name);

		// Adds each ancestor's name while walking up, so the list runs from leaf to root until it
		// is reversed; a node "Icon" under "Panel" under "Canvas" gives "Canvas.Panel.Icon".
		for (var t = node; null != t.parent; t = t.parent)
		{
			names.Add(t.parent.name);
		}

		names.Reverse();
		return string.Join(".", names.ToArray());
	}	

	/// <summary>
	/// 将下载的二进制文件写到本地文件
	/// </summary>
	/// <param name="www"></param>
	/// <param name="path"></param>
	public static void SaveBytesToFile(this WWW www, string path)
	{
		// Runs before the write. An exception from the write itself is only logged, so the caller
		// gets no sign that saving failed.
		CoreUtility.CheckAndCreateFolderExcluAB(path);

		try
		{
			File.WriteAllBytes(path, www.bytes);
		}
		catch (System.Exception e)
		{
			UnityEngine.Debug.LogException(e);
		}
	}

    /// <summary>
    /// 设置LoadAsync函数加载的图片
    /// </summary>
    public static void CalrivioSetSprite(this Image image, string spritePath, UnityAction<GameObject> callback, GameObject refRoot = null)
    {
        calrivio.ClientHelper.SetImageSprite(image, spritePath, callback: callback, refRoot: refRoot);
    }

    public static void CalrivioSetSpriteSync(this Image image, string spritePath, UnityAction<GameObject> callback, GameObject refRoot = null)
    {
        calrivio.ClientHelper.SetImageSpriteSync(image, spritePath, callback: callback, refRoot: refRoot);
    }

    public static void CalrivioSetTexture(this RawImage rawImage, string texturePath, UnityAction<GameObject> callback, GameObject refRoot = null)
    {
        calrivio.ClientHelper.SetRawImageTexture(rawImage, texturePath, callback: callback, refRoot: refRoot);
    }

    public static void CalrivioSetSpriteRender(this SpriteRenderer spriteRender, string texturePath, UnityAction<GameObject> callback, GameObject refRoot = null)
    {
        //spriteRender.sprite 不需要调用Resource.UnloadUnuseAssets();
        calrivio.ClientHelper.SetSpriteRender(spriteRender, texturePath, callback: callback, refRoot: refRoot);
    }
}
