// Stand-in for Standard Assets' UnityStandardAssets.ImageEffects.ScreenOverlay: holds the overlay
// texture, blend mode and intensity; draws nothing.
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
    public class ScreenOverlay : MonoBehaviour
    {
        public enum OverlayBlendMode { Additive = 0, ScreenBlend = 1, Multiply = 2, Overlay = 3, AlphaBlend = 4 }

        public OverlayBlendMode blendMode = OverlayBlendMode.Overlay;
        public float intensity = 1f;
        public Texture2D texture;
    }
}
