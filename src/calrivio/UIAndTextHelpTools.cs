/*
 * Static helpers for UI text and pointer events. One set measures rich text by running a
 * TextGenerator on the given string and reading back vertex bounds or the generator's extents,
 * scaled by the inverse of pixelsPerUnit. Another set forwards a pointer event to the other
 * objects under the pointer. The two chat parsers rewrite message text: one turns "#NNN" codes
 * into emoji quad tags, and the other strips <herf> link markup and records each link's output
 * range and function text as Lua tables. Both parsers reuse a static StringBuilder that is emptied
 * at the start of each call.
 */
using System;
using LuaInterface;
using UnityEngine;
using System.Collections.Generic;
using System.Text;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace calrivio
{
    public class UIAndTextHelpTools
    {
        public UIAndTextHelpTools()
        {

        }

        /// <summary>
        /// Mouse Position
        /// </summary>
        public static Vector2 mousePosition
        {
            get { return Input.mousePosition; }
        }

        /// <summary>
        /// 获取富文本块区域
        /// </summary>
        public static Rect GetRichTextRect(TextGenerator textGenerator, TextGenerationSettings textGenSettings, string text, float pixelsPerUnit = 1f)
        {
            var vertices = new List<UIVertex>();
            textGenerator.Populate(text, textGenSettings);
            textGenerator.GetVertices(vertices);
            // Leaves the last four vertices (one quad) out of the bounds. When the text yields
            // four or fewer vertices, the method returns an empty Rect.
            var vCount = vertices.Count - 4;
            var inv = 1 / pixelsPerUnit;
            if (vCount < 1)
                return new Rect();
            float minX, maxX, minY, maxY;
            minX = vertices[0].position.x * inv;
            maxX = vertices[0].position.x * inv;
            minY = vertices[0].position.y * inv;
            maxY = vertices[0].position.y * inv;

            // Vertex 0 seeds the min and max values, so the loop starts at 1.
            for (int i = 1; i < vCount; i++)
            {
                var pos = vertices[i].position * inv;
                minX = Mathf.Min(pos.x, minX);
                maxX = Mathf.Max(pos.x, maxX);
                minY = Mathf.Min(pos.y, minY);
                maxY = Mathf.Max(pos.y, maxY);
            }

            return Rect.MinMaxRect(minX, minY, maxX, maxY);
        }

        /// <summary>
        /// 获取富文本块的实际宽高
        /// </summary>
        public static Vector2 GetRichTextSize(TextGenerator textGenerator, TextGenerationSettings textGenSettings, string text, float pixelsPerUnit = 1f)
        {
            var t = GetRichTextRect(textGenerator, textGenSettings, text, pixelsPerUnit);
            return t.size;
        }

        public static Vector2 GetRichTextSize(Text template, string text)
        {
            // Measures at the template's current sizeDelta with its layout generator and settings,
            // so the result follows the template's wrap and overflow options.
            var extents = template.rectTransform.sizeDelta;
            var settings = template.GetGenerationSettings(extents);
            return GetRichTextSize(template.cachedTextGeneratorForLayout, settings, text, template.pixelsPerUnit);
        }

        /// <summary>
        /// Returns width and height in x and y and the generator's line count in z, after running
        /// the generator once with settings adjusted by the overflow flags.
        /// </summary>
        public static Vector3 GetRichTextSizeEx(Text template, string text, Vector2 extents, bool horizontalOverflow, bool verticalOverflow)
        {
            var settings = template.GetGenerationSettings(extents);
            TextGenerator generator = template.cachedTextGeneratorForLayout;
            // Horizontal overflow wins over vertical: both directions overflow and the extents are
            // zeroed, so the text is laid out on unbounded lines.
            if (horizontalOverflow)
            {
                settings.horizontalOverflow = HorizontalWrapMode.Overflow;
                settings.verticalOverflow = VerticalWrapMode.Overflow;
                settings.generationExtents = Vector2.zero;
                settings.updateBounds = true;
            }
            else if (verticalOverflow)
            {
                // Vertical-only overflow keeps wrapping at the given width but sets the height to
                // 0 so that lines are not clipped. With neither flag set, the template's settings
                // at the given extents are used unchanged.
                settings.horizontalOverflow = HorizontalWrapMode.Wrap;
                settings.verticalOverflow = VerticalWrapMode.Overflow;
                extents.y = 0;
                settings.generationExtents = extents;
                settings.updateBounds = true;
            }
            float inv = 1 / template.pixelsPerUnit;
            generator.Populate(text, settings);
            Rect rect = generator.rectExtents;
            // For example, a 200×40 extents rect with pixelsPerUnit 2 and three lines gives (100,
            // 20, 3).
            Vector3 richTextSize = new Vector3(rect.width * inv, rect.height * inv, generator.lineCount);

            return richTextSize;
        }

        /// <summary>
        /// Raycasts every object under the pointer and sends the click to each one in raycast
        /// order, skipping the object the event was already raised on. The loop stops at the first
        /// object where Execute reports that a handler ran.
        /// </summary>
        public static void PassThroughPointerClickEvent(PointerEventData eventData)
        {
            List<RaycastResult> raycastResults = new List<RaycastResult>();
            EventSystem.current.RaycastAll(eventData, raycastResults);
            for (int i = 0; i < raycastResults.Count; i++)
            {
                RaycastResult result = raycastResults[i];
                if (result.gameObject == eventData.pointerCurrentRaycast.gameObject)
                    continue;

                bool bContinue = ExecuteEvents.Execute(raycastResults[i].gameObject, eventData, ExecuteEvents.pointerClickHandler);
                if (bContinue)
                    break;
            }
        }

        /// <summary>
        /// Works the same way as the click pass-through, but for pointer-down handlers.
        /// </summary>
        public static void PassThroughPointerDownEvent(PointerEventData eventData)
        {
            List<RaycastResult> raycastResults = new List<RaycastResult>();
            EventSystem.current.RaycastAll(eventData, raycastResults);
            for (int i = 0; i < raycastResults.Count; i++)
            {
                RaycastResult result = raycastResults[i];
                if (result.gameObject == eventData.pointerCurrentRaycast.gameObject)
                    continue;

                bool bContinue = ExecuteEvents.Execute(raycastResults[i].gameObject, eventData, ExecuteEvents.pointerDownHandler);
                if (bContinue)
                    break;
            }
        }

        /// <summary>
        /// Works the same way as the click pass-through, but for pointer-up handlers.
        /// </summary>
        public static void PassThroughPointerUpEvent(PointerEventData eventData)
        {
            List<RaycastResult> raycastResults = new List<RaycastResult>();
            EventSystem.current.RaycastAll(eventData, raycastResults);
            for (int i = 0; i < raycastResults.Count; i++)
            {
                RaycastResult result = raycastResults[i];
                if (result.gameObject == eventData.pointerCurrentRaycast.gameObject)
                    continue;

                bool bContinue = ExecuteEvents.Execute(raycastResults[i].gameObject, eventData, ExecuteEvents.pointerUpHandler);
                if (bContinue)
                    break;
            }
        }

        //用户聊天 表情快捷符号 处理
        private static StringBuilder StringBuilder_Chat_ShortcutEmotion = new StringBuilder(1024);
        /// <summary>
        /// Replaces "#" plus three digits with an emoji quad tag. A "#" that belongs to an existing
        /// color or quad tag is left unchanged. maxHeight reports the line height needed for the
        /// result.
        /// </summary>
        public static string Chat_ShortcutEmotion(string srcText, int fontSize, out int maxHeight)
        {
            // maxHeight defaults to 36 and rises to fontSize only when at least one emoji is
            // inserted.
            maxHeight = 36;
            if (string.IsNullOrEmpty(srcText))
            {
                return string.Empty;
            }
            int iStartFlag = srcText.IndexOf('#');
            if (iStartFlag < 0)
            {
                return srcText;
            }
            System.Text.StringBuilder sbTmp = StringBuilder_Chat_ShortcutEmotion;
            // The shared builder is emptied here, so every call starts from blank output.
            sbTmp.Remove(0, sbTmp.Length);

            int iSearchIndex = 0;
            for (int i = 0; i < 100; i++)
            {
                iStartFlag = srcText.IndexOf('#', iSearchIndex);
                // Stops when no "#" remains or fewer than three characters follow it, and copies
                // the rest of the text unchanged.
                if (iStartFlag < 0 || iStartFlag + 4 > srcText.Length)
                {
                    sbTmp.Append(srcText, iSearchIndex, srcText.Length - iSearchIndex);
                    break;
                }
                // If "<color=" appears between the search position and this "#", the "#" is
                // treated as a color value. The text through the next ">" within 20 characters is
                // copied unchanged, and scanning resumes after that ">".
                int iColor = srcText.IndexOf("<color=", iSearchIndex, iStartFlag - iSearchIndex);
                if (iColor >= 0)
                {
                    int iFind = srcText.IndexOf('>', iStartFlag, Mathf.Min(20, srcText.Length - iStartFlag));
                    if (iFind > 0)
                    {
                        sbTmp.Append(srcText, iSearchIndex, iFind - iSearchIndex + 1);
                        iSearchIndex = iFind + 1;
                        continue;
                    }
                }
                // The same check for an earlier "<quad" tag: the text through its "/>", found
                // within 10 characters of the "#", is copied unchanged.
                int iQuad = srcText.IndexOf("<quad", iSearchIndex, iStartFlag - iSearchIndex);
                if (iQuad >= 0)
                {
                    int iFind = srcText.IndexOf("/>", iStartFlag, Mathf.Min(10, srcText.Length - iStartFlag));
                    if (iFind > 0)
                    {
                        sbTmp.Append(srcText, iSearchIndex, iFind - iSearchIndex + 2);
                        iSearchIndex = iFind + 2;
                        continue;
                    }
                }
                // Takes the three characters after "#"; for example, "#012" gives "012".
                string strEmoji = srcText.Substring(iStartFlag + 1, 3);
                int iFinalEmoji = 0;
                // Only codes 10–100 and 501–506 count as emoji. For example, "#200" or "#1ab" is
                // copied as plain text, and scanning continues after its four characters.
                if (!int.TryParse(strEmoji, out iFinalEmoji) || (iFinalEmoji < 10 || (iFinalEmoji > 100 && iFinalEmoji <= 500) || iFinalEmoji > 506))
                {
                    sbTmp.Append(srcText, iSearchIndex, iStartFlag + 4 - iSearchIndex);
                    iSearchIndex = iStartFlag + 4;
                    continue;
                }
                // Copies the text before the "#", then appends the tag. With fontSize 24, "#012"
                // becomes "<quad size=24 width=1 emoji=#012/>", keeping the original three
                // characters.
                sbTmp.Append(srcText, iSearchIndex, iStartFlag - iSearchIndex);
                iSearchIndex = iStartFlag + 4;
                sbTmp.Append("<quad size=");
                sbTmp.Append(fontSize);
                sbTmp.Append(" width=1 emoji=#");
                sbTmp.Append(strEmoji);
                sbTmp.Append("/>");                
                maxHeight = Mathf.Max(maxHeight, fontSize);
            }
            return sbTmp.ToString();
        }

        //用户聊天 <herf>解析
        private static StringBuilder StringBuilder_Chat_AsysSerText = new StringBuilder(1024);
        private static List<LuaTable> Chat_AsysSerText_FuncItemList = new List<LuaTable>();
        /// <summary>
        /// Removes &lt;herf&gt;…&lt;/herf&gt; markup and keeps the text before &lt;fun&gt; as the
        /// visible link text. For example,
        /// "a&lt;herf&gt;Go&lt;fun&gt;open&lt;/fun&gt;&lt;/herf&gt;b" returns "aGob" with one item
        /// {startPos 1, endPos 3, fun "open"}. funItems stays null when no item is made.
        /// </summary>
        public static string Chat_AsysSerText(string srcText, out LuaTable[] funItems)
        {
            funItems = null;
            if (string.IsNullOrEmpty(srcText))
            {
                return string.Empty;
            }
            if (srcText.IndexOf("<herf>") < 0)
            {
                return srcText;
            }
            LuaState lState = LuaHelper.GetLuaState();
            // The shared item list is cleared first, so items from an earlier call never leak into
            // this result.
            Chat_AsysSerText_FuncItemList.Clear();
            System.Text.StringBuilder sbTmp = StringBuilder_Chat_AsysSerText;
            sbTmp.Remove(0, sbTmp.Length);
            int iSearchIndex = 0;
            for (int i = 0; i < 100; i++)
            {
                int iHerfStartIndex = srcText.IndexOf("<herf>", iSearchIndex);
                if (iHerfStartIndex < 0)
                {
                    sbTmp.Append(srcText, iSearchIndex, srcText.Length - iSearchIndex);
                    break;
                }
                int iHerfEndIndex = srcText.IndexOf("</herf>", iHerfStartIndex);
                if (iHerfEndIndex < 0)
                {
                    sbTmp.Append(srcText, iSearchIndex, srcText.Length - iSearchIndex);
                    break;
                }
                sbTmp.Append(srcText, iSearchIndex, iHerfStartIndex - iSearchIndex);
                // The number 7 is the length of "</herf>". Anything between </fun> and </herf> is
                // dropped from the output.
                iSearchIndex = iHerfEndIndex + 7;

                // startPos and endPos are offsets into the output string, not into srcText.
                int iAppenStartIndex = sbTmp.Length;
                int iFunStartIndex = srcText.IndexOf("<fun>", iHerfStartIndex, iHerfEndIndex - iHerfStartIndex);
                int iFunEndIndex = srcText.IndexOf("</fun>", iHerfStartIndex, iHerfEndIndex - iHerfStartIndex);
                // Without a well-ordered <fun>…</fun> pair, the whole inner text is kept and no
                // item is recorded. The number 6 is the length of "<herf>".
                if (iFunStartIndex < 0 || iFunEndIndex < 0 || iFunEndIndex <= iFunStartIndex)
                {
                    sbTmp.Append(srcText, iHerfStartIndex + 6, iHerfEndIndex - iHerfStartIndex - 6);
                    continue;
                }
                // Only the part before <fun> is shown, so the function text never reaches the
                // output.
                sbTmp.Append(srcText, iHerfStartIndex + 6, iFunStartIndex - iHerfStartIndex - 6);
                int iAppendEndIndex = sbTmp.Length;
                // Without a Lua state, the link text is still emitted, but no item is recorded.
                if (null == lState)
                {
                    continue;
                }
                // The number 5 is the length of "<fun>"; the substring taken below is just the
                // function text.
                LuaTable funJson = lState.CreateLuaTable(0, 0);
                funJson.SetNumber("startPos", iAppenStartIndex);
                funJson.SetNumber("endPos", iAppendEndIndex);
                funJson.SetString("fun", srcText.Substring(iFunStartIndex + 5, iFunEndIndex - iFunStartIndex - 5));
                Chat_AsysSerText_FuncItemList.Add(funJson);
            }
            // After copying, the list is cleared so the static field does not keep references to
            // the returned tables.
            if (Chat_AsysSerText_FuncItemList.Count > 0)
            {
                funItems = Chat_AsysSerText_FuncItemList.ToArray();
                Chat_AsysSerText_FuncItemList.Clear();
            }
            return sbTmp.ToString();
        }
    }
}
