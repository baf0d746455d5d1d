// Stand-in for Unity's UnityEngine.SpriteRenderer: holds the sprite and tint it would draw.
namespace UnityEngine
{
    public sealed class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
    }
}
