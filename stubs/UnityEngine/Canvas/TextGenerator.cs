// Stand-in for Unity's UnityEngine.TextGenerator: lays text out without font files. A glyph is a
// quad fontSize high, half as wide for a character up to U+00FF and as wide above it; lines break
// at '\n' and, when wrapping, at the extents' width. Rich-text tags are not drawn, except
// <quad size=S width=W .../>, a quad S high and S*W wide. As in Unity, every character gives four
// vertices (top-left, top-right, bottom-right, bottom-left) and the text ends with an empty quad.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Populate makes one pass over the string. It gives each glyph a line and an x offset, then
    /// places the glyphs inside generationExtents by textAnchor and pivot, and adds the closing
    /// quad. The other members read or clear that one vertex list. Unlike Unity, it never reads
    /// font, fontStyle or scaleFactor, it does no best-fit resizing, and it does no vertical
    /// truncation.
    /// </summary>
    public sealed class TextGenerator
    {
        readonly List<UIVertex> m_Verts = new List<UIVertex>();

        public TextGenerator() { }
        public TextGenerator(int initialCapacity) { }

        public IList<UIVertex> verts { get { return m_Verts; } }
        public int vertexCount { get { return m_Verts.Count; } }
        public int characterCount { get { return m_Verts.Count / 4; } }
        public int characterCountVisible { get { return characterCount - 1; } }
        public int lineCount { get; private set; }
        /// <summary>The bounds of the laid-out glyphs.</summary>
        public Rect rectExtents { get; private set; }

        public void Invalidate() { m_Verts.Clear(); lineCount = 0; rectExtents = new Rect(); }
        public void GetVertices(List<UIVertex> vertices) { vertices.Clear(); vertices.AddRange(m_Verts); }
        /// <summary>
        /// The context is ignored and nothing is logged, whereas Unity's PopulateWithErrors reports
        /// generation problems against that object.
        /// </summary>
        public bool PopulateWithErrors(string str, TextGenerationSettings settings, GameObject context) { return Populate(str, settings); }
        public float GetPreferredWidth(string str, TextGenerationSettings settings)
        {
            settings.horizontalOverflow = HorizontalWrapMode.Overflow;
            Populate(str, settings);
            return rectExtents.width;
        }
        public float GetPreferredHeight(string str, TextGenerationSettings settings)
        {
            // Height is lines times fontSize times lineSpacing, not Unity's font metrics: two
            // lines at size 14 with spacing 1 give 28.
            Populate(str, settings);
            return lineCount * LineHeight(settings);
        }

        static float Size(TextGenerationSettings s) { return s.fontSize > 0 ? s.fontSize : 14; }
        static float LineHeight(TextGenerationSettings s) { return Size(s) * (s.lineSpacing > 0 ? s.lineSpacing : 1f); }

        struct Glyph { public int line; public float x, w, h; }

        public bool Populate(string str, TextGenerationSettings settings)
        {
            Invalidate();
            str = str ?? "";
            float size = Size(settings), lineHeight = LineHeight(settings);
            Vector2 ext = settings.generationExtents;
            bool wrap = settings.horizontalOverflow == HorizontalWrapMode.Wrap && ext.x > 0;
            var glyphs = new List<Glyph>();
            var lineWidths = new List<float> { 0f };
            int line = 0;
            float x = 0;
            for (int i = 0; i < str.Length; i++)
            {
                char c = str[i];
                float w = c > 255 ? size : size * 0.5f, h = size;
                if (c == '\n') { line++; x = 0; lineWidths.Add(0f); continue; }
                if (c == '<' && settings.richText)
                {
                    int close = str.IndexOf('>', i);
                    if (close > i && IsTag(str.Substring(i + 1, close - i - 1), size, ref w, ref h, out bool quad))
                    {
                        i = close;
                        if (!quad) continue;
                    }
                }
                if (wrap && x > 0 && x + w > ext.x) { line++; x = 0; lineWidths.Add(0f); }
                glyphs.Add(new Glyph { line = line, x = x, w = w, h = h });
                x += w;
                lineWidths[line] = x;
            }
            lineCount = line + 1;

            // Alignment inside the extents, whose top-left corner is placed by the pivot.
            int col = (int)settings.textAnchor % 3, row = (int)settings.textAnchor / 3;
            float textHeight = lineCount * lineHeight;
            float top = (1f - settings.pivot.y) * ext.y - (ext.y > 0 ? (ext.y - textHeight) * row * 0.5f : 0f);
            float left = -settings.pivot.x * ext.x;
            Color32 color = settings.color;
            float minX = float.MaxValue, minY = float.MaxValue, maxX = float.MinValue, maxY = float.MinValue;
            foreach (Glyph g in glyphs)
            {
                float x0 = left + (ext.x > 0 ? (ext.x - lineWidths[g.line]) * col * 0.5f : 0f) + g.x;
                float y0 = top - g.line * lineHeight;
                AddQuad(x0, y0, g.w, g.h, color);
                minX = Mathf.Min(minX, x0); maxX = Mathf.Max(maxX, x0 + g.w);
                minY = Mathf.Min(minY, y0 - g.h); maxY = Mathf.Max(maxY, y0);
            }
            float endX = left + (glyphs.Count > 0 ? lineWidths[line] : 0f);
            AddQuad(endX, top - line * lineHeight, 0f, 0f, color);
            rectExtents = glyphs.Count > 0 ? Rect.MinMaxRect(minX, minY, maxX, maxY) : new Rect(left, top, 0f, 0f);
            return true;
        }

        void AddQuad(float x, float y, float w, float h, Color32 color)
        {
            var v = UIVertex.simpleVert;
            v.color = color;
            v.position = new Vector3(x, y); v.uv0 = new Vector2(0f, 1f); m_Verts.Add(v);
            v.position = new Vector3(x + w, y); v.uv0 = new Vector2(1f, 1f); m_Verts.Add(v);
            v.position = new Vector3(x + w, y - h); v.uv0 = new Vector2(1f, 0f); m_Verts.Add(v);
            v.position = new Vector3(x, y - h); v.uv0 = new Vector2(0f, 0f); m_Verts.Add(v);
        }

        // Rich-text tags that Unity understands; a <quad> gives a glyph of its own size.
        static readonly string[] s_Tags = { "b", "i", "color", "size", "material", "quad" };
        static bool IsTag(string tag, float fontSize, ref float w, ref float h, out bool quad)
        {
            quad = false;
            string name = tag.TrimStart('/').Split(' ', '=', '/')[0];
            if (System.Array.IndexOf(s_Tags, name) < 0) return false;
            if (name != "quad") return true;
            quad = true;
            float size = Attr(tag, "size", fontSize);
            h = size;
            w = size * Attr(tag, "width", 1f);
            return true;
        }
        static float Attr(string tag, string key, float def)
        {
            int i = tag.IndexOf(key + "=");
            if (i < 0) return def;
            i += key.Length + 1;
            int j = i;
            while (j < tag.Length && (char.IsDigit(tag[j]) || tag[j] == '.')) j++;
            float v;
            return float.TryParse(tag.Substring(i, j - i), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out v) ? v : def;
        }
    }
}
