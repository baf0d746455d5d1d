/*
 * Loads a sprite or texture asynchronously through GResources and assigns it to an Image, RawImage
 * or SpriteRenderer when it arrives. The component on the target's GameObject stores the latest
 * request (target, path, callback and ref root) and is passed as userData. So when loads overlap,
 * only a result whose path matches the stored one is applied. After assignment, the asset handle
 * is registered with an AssetRefComponent, and the caller's callback receives the GameObject.
 */
using calrivio;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

namespace calrivio
{
    public class ImageSyncSetter : MonoBehaviour
    {
        UnityAction<GameObject> m_RequestCallback;
        GameObject m_RefRoot;
        Image m_RequestImage;
        RawImage m_RequestRawImage;
        SpriteRenderer m_RequsetSpriteRender;

        string m_RequestAssetPath = string.Empty;

        /// <summary>
        /// Every setter goes through this, and all request state lives on the returned component,
        /// so requests on the same GameObject share it.
        /// </summary>
        public static ImageSyncSetter Get(GameObject go)
        {
           return  CoreUtility.AttachUniqueComponent<ImageSyncSetter>(go);
        }

        public static void SetImageSprite(Image image, string spritePath, UnityAction<GameObject> callback,GameObject refRoot = null)
        {
            ImageSyncSetter fill = ImageSyncSetter.Get(image.gameObject);

            // Clearing the RawImage target makes a texture load still pending from an earlier
            // request end without effect.
            fill.m_RequestImage = image;
            fill.m_RequestRawImage = null;
            fill.m_RequestAssetPath = spritePath;
            fill.m_RequestCallback = callback;
            fill.m_RequsetSpriteRender = null;
            fill.m_RefRoot = refRoot;

            // SetImageSpriteSync makes the same call with the first boolean set to true.
            GResources.LoadAsync(spritePath, typeof(Sprite), OnImageSpriteLoaded, fill, -200, false, false);
        }

        public static void SetImageSpriteSync(Image image, string spritePath, UnityAction<GameObject> callback,GameObject refRoot = null)
        {
            ImageSyncSetter fill = ImageSyncSetter.Get(image.gameObject);

            fill.m_RequestImage = image;
            fill.m_RequestRawImage = null;
            fill.m_RequestAssetPath = spritePath;
            fill.m_RequestCallback = callback;
            fill.m_RefRoot = refRoot;    
            GResources.LoadAsync(spritePath, typeof(Sprite), OnImageSpriteLoaded, fill, -200, true, false);
        }

        static void OnImageSpriteLoaded(string assetPath, IAssetHandle asset, object userData)
        {
            ImageSyncSetter fill = userData as ImageSyncSetter;
            Sprite sprite = asset.GetUnityAsset<Sprite>();

            if (null == fill || null == sprite || null == fill.gameObject || null == fill.m_RequestImage)
            {
                return;
            }

            // Stale results are dropped. If a.png is requested and then b.png, a late a.png
            // callback finds b.png stored and returns, so b.png is what the image ends up showing.
            if (assetPath != fill.m_RequestAssetPath)
            {
                return;
            }

            fill.m_RequestImage.sprite = sprite;
            // The handle is recorded on the ref root when one was given, and otherwise on the
            // image's own GameObject.
            AssetRefComponent.GetOrAttach(fill.m_RefRoot ?? fill.gameObject).AssignSubAsset(fill.m_RequestImage, typeof(Sprite), asset, "UI.Image.sprite");

            if (null != fill.m_RequestCallback)
            {
                fill.m_RequestCallback(fill.gameObject);
            }
        }

        public static void SetRawImageTexture(RawImage rawimage, string picPath, UnityAction<GameObject> callback, GameObject refRoot = null)
        {
            ImageSyncSetter fill = ImageSyncSetter.Get(rawimage.gameObject);
            fill.m_RequestRawImage = rawimage;

            fill.m_RequestImage = null;
            fill.m_RequsetSpriteRender = null;
            fill.m_RequestAssetPath = picPath;
            fill.m_RequestCallback = callback;
            fill.m_RefRoot = refRoot;
            GResources.LoadAsync(picPath, typeof(Texture), OnRawImageTextureLoaded, fill, -200, false, false);
        }

        static void OnRawImageTextureLoaded(string assetPath, IAssetHandle asset, object userData)
        {
            ImageSyncSetter fill = userData as ImageSyncSetter;
            var texture = asset.GetUnityAsset<Texture>();
            // Same guards as the sprite path: a missing setter, texture, GameObject or RawImage
            // target ends the callback without calling back.
            if (null == fill || null == texture|| null == fill.gameObject || null == fill.m_RequestRawImage)
            {
                return;
            }

            if (assetPath != fill.m_RequestAssetPath)
            {
                return;
            }

            fill.m_RequestRawImage.texture = texture;
            // Registered under the RawImage.texture label, matching the way the Image path records
            // its sprite.
            AssetRefComponent.GetOrAttach(fill.m_RefRoot ?? fill.gameObject).AssignSubAsset(fill.m_RequestRawImage, typeof(Texture2D), asset, "UI.RawImage.texture");
            if (null != fill.m_RequestCallback)
            {
                fill.m_RequestCallback(fill.gameObject);
            }
        }

        public static void SetSpriteRender(SpriteRenderer render, string spritePath, UnityAction<GameObject> callback, GameObject refRoot = null)
        {
            ImageSyncSetter fill = ImageSyncSetter.Get(render.gameObject);
            fill.m_RequsetSpriteRender = render;
            fill.m_RequestImage = null;
            fill.m_RequestRawImage = null;
            fill.m_RequestAssetPath = spritePath;
            fill.m_RequestCallback = callback;
            fill.m_RefRoot = refRoot;
            GResources.LoadAsync(spritePath, typeof(Sprite), OnSpriteRenderLoaded, fill, -200, false, false);
        }

        static void OnSpriteRenderLoaded(string assetPath, IAssetHandle asset, object userData)
        {
            ImageSyncSetter fill = userData as ImageSyncSetter;
            Sprite sprite = asset.GetUnityAsset<Sprite>();

            if (null == fill || null == sprite || null == fill.gameObject || null == fill.m_RequsetSpriteRender)
            {
                return;
            }

            if (assetPath != fill.m_RequestAssetPath)
            {
                return;
            }

            fill.m_RequsetSpriteRender.sprite = sprite;


            AssetRefComponent.GetOrAttach(fill.m_RefRoot ?? fill.gameObject).AssignSubAsset(fill.m_RequsetSpriteRender, typeof(Sprite), asset, "SpriteRenderer.sprite");
            if (null != fill.m_RequestCallback)
            {
                fill.m_RequestCallback(fill.gameObject);
            }
        }
    }

}
