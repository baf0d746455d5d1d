// Stand-in for Unity's UnityEngine.UI.Text: a string and its font settings; its mesh is the
// TextGenerator's glyph quads (without the generator's closing empty quad), as in Unity.
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Text : MaskableGraphic
    {
        [SerializeField] protected string m_Text = string.Empty;
        TextGenerator m_TextCache, m_TextCacheForLayout;

        public virtual string text
        {
            get { return m_Text; }
            set { value = value ?? ""; if (m_Text == value) return; m_Text = value; SetVerticesDirty(); SetLayoutDirty(); }
        }
        /// <summary>
        /// These setters only store; Unity's mark vertices and layout dirty, so here a change shows
        /// only after the graphic is dirtied another way.
        /// </summary>
        public Font font { get; set; }
        public int fontSize { get; set; } = 14;
        public FontStyle fontStyle { get; set; }
        public float lineSpacing { get; set; } = 1f;
        public bool supportRichText { get; set; } = true;
        public TextAnchor alignment { get; set; }
        public bool alignByGeometry { get; set; }
        public bool resizeTextForBestFit { get; set; }
        public int resizeTextMinSize { get; set; } = 10;
        public int resizeTextMaxSize { get; set; } = 40;
        public HorizontalWrapMode horizontalOverflow { get; set; }
        public VerticalWrapMode verticalOverflow { get; set; }

        public TextGenerator cachedTextGenerator { get { return m_TextCache ?? (m_TextCache = new TextGenerator()); } }
        public TextGenerator cachedTextGeneratorForLayout { get { return m_TextCacheForLayout ?? (m_TextCacheForLayout = new TextGenerator()); } }
        public float pixelsPerUnit
        {
            get { Canvas c = canvas; return c == null ? 1f : c.scaleFactor; }
        }
        public virtual float preferredWidth { get { return cachedTextGeneratorForLayout.GetPreferredWidth(m_Text, GetGenerationSettings(Vector2.zero)) / pixelsPerUnit; } }
        public virtual float preferredHeight
        {
            get { return cachedTextGeneratorForLayout.GetPreferredHeight(m_Text, GetGenerationSettings(new Vector2(rectTransform.rect.size.x, 0f))) / pixelsPerUnit; }
        }

        public TextGenerationSettings GetGenerationSettings(Vector2 extents)
        {
            return new TextGenerationSettings
            {
                generationExtents = extents, font = font, fontSize = fontSize, fontStyle = fontStyle, lineSpacing = lineSpacing,
                richText = supportRichText, textAnchor = alignment, alignByGeometry = alignByGeometry, scaleFactor = pixelsPerUnit,
                color = color, resizeTextForBestFit = resizeTextForBestFit, resizeTextMinSize = resizeTextMinSize,
                resizeTextMaxSize = resizeTextMaxSize, horizontalOverflow = horizontalOverflow, verticalOverflow = verticalOverflow,
                pivot = rectTransform != null ? rectTransform.pivot : new Vector2(0.5f, 0.5f), updateBounds = false, generateOutOfBounds = false
            };
        }

        protected override void OnPopulateMesh(VertexHelper toFill)
        {
            toFill.Clear();
            TextGenerator gen = cachedTextGenerator;
            gen.Populate(m_Text, GetGenerationSettings(rectTransform.rect.size));
            // Unlike Unity, the vertices are not scaled by 1/pixelsPerUnit or shifted by a
            // pixel-rounding offset, and a missing font is not skipped.
            IList<UIVertex> verts = gen.verts;
            var quad = new UIVertex[4];
            for (int i = 0; i + 4 < verts.Count; i += 4)
            {
                for (int j = 0; j < 4; j++) quad[j] = verts[i + j];
                toFill.AddUIVertexQuad(quad);
            }
        }
    }
}
