/*
 * Turns CSV bytes into rows of string fields and typed lookups. GetTable fetches the bytes through
 * CoreUtility.ReadCsvTable. The constructor decodes them, splits them with Parse, keeps the first
 * line as column names and the rest as records, and indexes each record's integer id. The getters
 * bounds-check before parsing with the invariant culture, so results do not depend on the device
 * locale. Register exposes the same calls to Lua through ToLua wrappers.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using LuaInterface;

namespace calrivio
{
    /// <summary>
    /// One table of the config pack: UTF-8 CSV text whose first line names the columns and whose
    /// other lines are the records, each found by the id in its first column. A field may be
    /// quoted ("a, b"), with "" for a quote inside it. Rows and columns count from 0; a missing
    /// field reads as empty, 0 or false.
    /// </summary>
    public class CsvParser
    {
        private string[] m_Fields;
        private List<string[]> m_Rows = new List<string[]>();
        private Dictionary<int, int> m_RowById = new Dictionary<int, int>();

        /// <summary>The table of this name in the config pack, or null when the pack has none.</summary>
        public static CsvParser GetTable(string name)
        {
            byte[] data = CoreUtility.ReadCsvTable(name);
            // Empty data is treated like absent data, so callers never get a table without even a
            // header line.
            if (data == null || data.Length == 0)
            {
                return null;
            }
            return new CsvParser(data);
        }

        public CsvParser(byte[] data)
        {
            // GetString keeps a byte-order mark as U+FEFF; trimming it stops the first column's
            // name from carrying it, which would make getFieldIndex miss that column.
            List<string[]> lines = Parse(new UTF8Encoding(false).GetString(data).TrimStart('\uFEFF'));
            m_Fields = lines.Count > 0 ? lines[0] : new string[0];
            for (int i = 1; i < lines.Count; ++i)
            {
                int id;
                // A blank line parses to a single empty field; skipping it makes row numbers count
                // records, not file lines, e.g. header, blank line, "5,a" puts id 5 at row 0.
                if (lines[i].Length == 1 && lines[i][0].Length == 0)
                {
                    continue;
                }
                // Rows whose first field is not an integer are still kept and reachable by row,
                // only not by find; rows may differ in length.
                m_Rows.Add(lines[i]);
                // The first record with an id wins.
                if (int.TryParse(lines[i][0], NumberStyles.Integer, CultureInfo.InvariantCulture, out id) && !m_RowById.ContainsKey(id))
                {
                    m_RowById[id] = m_Rows.Count - 1;
                }
            }
        }

        /// <summary>The column of this name, or -1.</summary>
        public int getFieldIndex(string name)
        {
            return Array.IndexOf(m_Fields, name);
        }

        /// <summary>The row of the record with this id, or -1.</summary>
        public int find(int id)
        {
            int row;
            // Returning -1 lets a miss go straight into the getters, which treat row -1 as out of
            // range and return their defaults.
            return m_RowById.TryGetValue(id, out row) ? row : -1;
        }

        public string getString(int row, int col)
        {
            if (row < 0 || row >= m_Rows.Count || col < 0 || col >= m_Rows[row].Length)
            {
                return string.Empty;
            }
            return m_Rows[row][col];
        }

        public int getInt(int row, int col)
        {
            int v;
            // A failed parse leaves v at 0; NumberStyles.Integer allows surrounding spaces and a
            // sign, so " -7 " gives -7 while "3.5" or "12abc" give 0.
            int.TryParse(getString(row, col), NumberStyles.Integer, CultureInfo.InvariantCulture, out v);
            return v;
        }

        public float getFloat(int row, int col)
        {
            float v;
            // The invariant culture fixes '.' as the decimal mark and NumberStyles.Float allows an
            // exponent, so "1.5e2" gives 150; unparsable text gives 0.
            float.TryParse(getString(row, col), NumberStyles.Float, CultureInfo.InvariantCulture, out v);
            return v;
        }

        /// <summary>"1" and "true" (in any case) are true.</summary>
        public bool getBoolean(int row, int col)
        {
            // Trimming lets " TRUE " count; any other text, such as "yes" or "2", is false.
            string s = getString(row, col).Trim();
            return s == "1" || string.Equals(s, "true", StringComparison.OrdinalIgnoreCase);
        }

        private static List<string[]> Parse(string text)
        {
            List<string[]> lines = new List<string[]>();
            List<string> fields = new List<string>();
            StringBuilder field = new StringBuilder();
            // While quoted, commas and newlines are field text, so a quoted field may span lines;
            // a '\r' inside quotes is kept too.
            bool quoted = false;
            for (int i = 0; i < text.Length; ++i)
            {
                char c = text[i];
                if (quoted)
                {
                    // A doubled quote adds one quote and skips the second; a lone quote only ends
                    // quoting, so text after it joins the same field, e.g. "ab"c reads as abc.
                    if (c != '"')
                        field.Append(c);
                    else if (i + 1 < text.Length && text[i + 1] == '"')
                        field.Append(text[++i]);
                    else
                        quoted = false;
                }
                else if (c == '"')
                {
                    quoted = true;
                }
                else if (c == ',')
                {
                    fields.Add(field.ToString());
                    field.Length = 0;
                }
                else if (c == '\n')
                {
                    // A newline closes both the field and the record, e.g. "a,,b" gives the three
                    // fields a, empty and b.
                    fields.Add(field.ToString());
                    field.Length = 0;
                    lines.Add(fields.ToArray());
                    fields.Clear();
                }
                else if (c != '\r')
                {
                    // Dropping '\r' outside quotes makes CRLF text parse like LF text.
                    field.Append(c);
                }
            }
            // Flushes a last line that has no newline after it; text ending in a newline adds no
            // extra empty record here.
            if (field.Length > 0 || fields.Count > 0)
            {
                fields.Add(field.ToString());
                lines.Add(fields.ToArray());
            }
            return lines;
        }

        //---------------------------------------------------------------- Lua

        /// <summary>
        /// Registers the class as calrivio.CsvParser: CsvParser.GetTable(name), then
        /// t:getFieldIndex(name), t:find(id) and t:getInt/getFloat/getString/getBoolean(row, col).
        /// </summary>
        public static void Register(LuaState L)
        {
            // Opens the global table, then the calrivio module, so Lua reaches the class as
            // calrivio.CsvParser; the two EndModule calls after EndClass close them in reverse
            // order.
            L.BeginModule(null);
            L.BeginModule("calrivio");
            L.BeginClass(typeof(CsvParser), typeof(System.Object), "CsvParser");
            L.RegFunction("GetTable", new LuaCSFunction(_GetTable));
            // Instance methods are registered as plain functions taking the object first, which is
            // why their wrappers expect two or three arguments with the object at index 1.
            L.RegFunction("getFieldIndex", new LuaCSFunction(_getFieldIndex));
            L.RegFunction("find", new LuaCSFunction(_find));
            L.RegFunction("getInt", new LuaCSFunction(_getInt));
            L.RegFunction("getFloat", new LuaCSFunction(_getFloat));
            L.RegFunction("getString", new LuaCSFunction(_getString));
            L.RegFunction("getBoolean", new LuaCSFunction(_getBoolean));
            L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
            L.EndClass();
            L.EndModule();
            L.EndModule();
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int _GetTable(IntPtr L)
        {
            try
            {
                ToLua.CheckArgsCount(L, 1);
                // GetTable yields null for a missing or empty table, so Lua callers must check the
                // result before using it.
                ToLua.Push(L, GetTable(ToLua.CheckString(L, 1)));
                return 1;
            }
            catch (Exception e)
            {
                return LuaDLL.toluaL_exception(L, e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int _getFieldIndex(IntPtr L)
        {
            try
            {
                ToLua.CheckArgsCount(L, 2);
                CsvParser obj = ToLua.CheckObject<CsvParser>(L, 1);
                LuaDLL.lua_pushnumber(L, obj.getFieldIndex(ToLua.CheckString(L, 2)));
                return 1;
            }
            catch (Exception e)
            {
                return LuaDLL.toluaL_exception(L, e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int _find(IntPtr L)
        {
            try
            {
                ToLua.CheckArgsCount(L, 2);
                CsvParser obj = ToLua.CheckObject<CsvParser>(L, 1);
                // luaL_checknumber returns a double and the cast truncates toward zero, so an id
                // of 3.9 looks up 3.
                LuaDLL.lua_pushnumber(L, obj.find((int)LuaDLL.luaL_checknumber(L, 2)));
                return 1;
            }
            catch (Exception e)
            {
                return LuaDLL.toluaL_exception(L, e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int _getInt(IntPtr L)
        {
            try
            {
                ToLua.CheckArgsCount(L, 3);
                CsvParser obj = ToLua.CheckObject<CsvParser>(L, 1);
                LuaDLL.lua_pushnumber(L, obj.getInt((int)LuaDLL.luaL_checknumber(L, 2), (int)LuaDLL.luaL_checknumber(L, 3)));
                return 1;
            }
            catch (Exception e)
            {
                return LuaDLL.toluaL_exception(L, e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int _getFloat(IntPtr L)
        {
            try
            {
                ToLua.CheckArgsCount(L, 3);
                CsvParser obj = ToLua.CheckObject<CsvParser>(L, 1);
                LuaDLL.lua_pushnumber(L, obj.getFloat((int)LuaDLL.luaL_checknumber(L, 2), (int)LuaDLL.luaL_checknumber(L, 3)));
                return 1;
            }
            catch (Exception e)
            {
                return LuaDLL.toluaL_exception(L, e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int _getString(IntPtr L)
        {
            try
            {
                ToLua.CheckArgsCount(L, 3);
                CsvParser obj = ToLua.CheckObject<CsvParser>(L, 1);
                LuaDLL.lua_pushstring(L, obj.getString((int)LuaDLL.luaL_checknumber(L, 2), (int)LuaDLL.luaL_checknumber(L, 3)));
                return 1;
            }
            catch (Exception e)
            {
                return LuaDLL.toluaL_exception(L, e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int _getBoolean(IntPtr L)
        {
            try
            {
                ToLua.CheckArgsCount(L, 3);
                CsvParser obj = ToLua.CheckObject<CsvParser>(L, 1);
                // A missing cell pushes false.
                LuaDLL.lua_pushboolean(L, obj.getBoolean((int)LuaDLL.luaL_checknumber(L, 2), (int)LuaDLL.luaL_checknumber(L, 3)));
                return 1;
            }
            catch (Exception e)
            {
                return LuaDLL.toluaL_exception(L, e);
            }
        }
    }
}
