/*
 * Static entry points: a settable holder for the client application object, the version string
 * read from Unity's Application.version, and four image setters that pass every argument unchanged
 * to the matching ImageSyncSetter method, callback and optional refRoot included.
 */
namespace calrivio
{
    /// <summary>
    /// The core library's slot for the client application (BaseHelper.Init fills it).
    /// </summary>
    public static class ClientHelper
    {
        /// <summary>
        /// A plain static auto-property with no checks, so it reads null until something assigns
        /// it.
        /// </summary>
        public static RocketClient Instance { get; set; }

        /// <summary>The installed application's version.</summary>
        public static string AppVersion()
        {
            return UnityEngine.Application.version;
        }

        // Image loads (Unity_Extension's CalrivioSet*): each target's ImageSyncSetter does the work.
        public static void SetImageSprite(UnityEngine.UI.Image image, string spritePath, UnityEngine.Events.UnityAction<UnityEngine.GameObject> callback, UnityEngine.GameObject refRoot = null)
        {
            // Pure forwarder; refRoot is null when callers leave it out.
            ImageSyncSetter.SetImageSprite(image, spritePath, callback, refRoot);
        }

        public static void SetImageSpriteSync(UnityEngine.UI.Image image, string spritePath, UnityEngine.Events.UnityAction<UnityEngine.GameObject> callback, UnityEngine.GameObject refRoot = null)
        {
            ImageSyncSetter.SetImageSpriteSync(image, spritePath, callback, refRoot);
        }

        /// <summary>
        /// Takes a RawImage and a texture path and passes them on as they are.
        /// </summary>
        public static void SetRawImageTexture(UnityEngine.UI.RawImage rawImage, string texturePath, UnityEngine.Events.UnityAction<UnityEngine.GameObject> callback, UnityEngine.GameObject refRoot = null)
        {
            ImageSyncSetter.SetRawImageTexture(rawImage, texturePath, callback, refRoot);
        }

        public static void SetSpriteRender(UnityEngine.SpriteRenderer spriteRender, string texturePath, UnityEngine.Events.UnityAction<UnityEngine.GameObject> callback, UnityEngine.GameObject refRoot = null)
        {
            ImageSyncSetter.SetSpriteRender(spriteRender, texturePath, callback, refRoot);
        }
    }
}
