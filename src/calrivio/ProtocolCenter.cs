// The protocol asset ("protocol", loaded by mjbLuaClient) is UTF-8 text, one message a line; blank
// lines and lines that start with # are skipped:
//
//     <Name> <module> <action> <field>:<type> <field>:<type> ...
//     e.g.  MsgActionPrepareDamage 0 0 uidWho:i64 deltaHP:i32
//           stMsgActionPrepareDamageEffectS 3 259 nCount:i32 data:MsgActionPrepareDamage[nCount]
//
// A message that only travels inside others gives module and action 0. Types: i8 u8 i16 u16 i32
// u32 i64 u64 f32 f64 bool (1 byte); str (a u16 count of bytes, then UTF-8); ustr (a u16 count of
// characters, then UTF-16); the name of another message (its fields, inline); and <type>[<field>],
// an array whose length is the value of an earlier field of the same message. All numbers are
// little-endian. A message on the wire is its SGameMsgHead, then its fields in the listed order.
// When several messages share a module and action, the last one listed decodes what is received.
//
// In Lua a message is a table: _name (sending) or _module and _action (receiving) name it, _src and
// _dest are the head's endpoints, and each field is a key of the same name (an array is a list, a
// nested message a table). C# messages are classes whose public fields have the fields' names.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using LuaInterface;

namespace calrivio
{
    /// <summary>
    /// The message definitions of the protocol asset, and the conversions they allow: bytes to a C#
    /// message (CreateINetMessage), a Lua message table to bytes and bytes to a Lua table.
    /// </summary>
    public static class ProtocolCenter
    {
        class Field
        {
            public string name;
            public string type;
            public string count;
        }

        class Message
        {
            public string name;
            public int module;
            public int action;
            public List<Field> fields = new List<Field>();
        }

        static Dictionary<string, Message> sByName = new Dictionary<string, Message>();
        static Dictionary<int, Message> sByKey = new Dictionary<int, Message>();

        public static bool LoadProtocolFromBytes(byte[] bytes)
        {
            Dictionary<string, Message> byName = new Dictionary<string, Message>();
            Dictionary<int, Message> byKey = new Dictionary<int, Message>();
            string[] lines = Encoding.UTF8.GetString(bytes).Split('\n');
            for (int i = 0; i < lines.Length; ++i)
            {
                string line = lines[i].Trim();
                if (line.Length == 0 || line[0] == '#')
                    continue;

                string[] words = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                Message msg = new Message();
                if (words.Length < 3 || !int.TryParse(words[1], out msg.module) || !int.TryParse(words[2], out msg.action))
                {
                    calrivioLogUtil.GError("ProtocolCenter: bad line {0}: {1}", i + 1, line);
                    return false;
                }
                msg.name = words[0];
                for (int w = 3; w < words.Length; ++w)
                {
                    string[] parts = words[w].Split(':');
                    if (parts.Length != 2)
                    {
                        calrivioLogUtil.GError("ProtocolCenter: bad field {0} on line {1}", words[w], i + 1);
                        return false;
                    }
                    Field field = new Field();
                    field.name = parts[0];
                    field.type = parts[1];
                    int bracket = field.type.IndexOf('[');
                    if (bracket > 0 && field.type.EndsWith("]"))
                    {
                        field.count = field.type.Substring(bracket + 1, field.type.Length - bracket - 2);
                        field.type = field.type.Substring(0, bracket);
                    }
                    msg.fields.Add(field);
                }
                byName[msg.name] = msg;
                if (msg.module != 0 || msg.action != 0)
                    byKey[(msg.module << 16) | msg.action] = msg;
            }
            sByName = byName;
            sByKey = byKey;
            return true;
        }

        /// <summary>
        /// Reads the message named like T from buf at offset (the body, after the head) into msg,
        /// making msg when it is null. False when T has no definition or the bytes fall short.
        /// </summary>
        public static bool CreateINetMessage<T>(byte[] buf, int offset, ref T msg) where T : class, new()
        {
            Message def;
            if (!sByName.TryGetValue(typeof(T).Name, out def))
            {
                calrivioLogUtil.GError("ProtocolCenter.CreateINetMessage: no message {0}", typeof(T).Name);
                return false;
            }
            try
            {
                Dictionary<string, object> values = ReadMessage(def, buf, ref offset);
                if (msg == null)
                    msg = new T();
                Fill(msg, values);
                return true;
            }
            catch (Exception e)
            {
                calrivioLogUtil.GError("ProtocolCenter.CreateINetMessage {0}: {1}", def.name, e.Message);
                return false;
            }
        }

        /// <summary>
        /// The head and body of the Lua message table msg, or null when it names no known message or
        /// a value does not fit.
        /// </summary>
        public static byte[] MessageToBytes(LuaTable msg)
        {
            Message def;
            string name = msg["_name"] as string;
            if (name == null || !sByName.TryGetValue(name, out def))
            {
                calrivioLogUtil.GError("ProtocolCenter.MessageToBytes: no message {0}", name);
                return null;
            }
            try
            {
                SGameMsgHead head = ReadHead(msg);
                head.KeyModule = (ushort)def.module;
                head.KeyAction = (ushort)def.action;
                MemoryStream stream = new MemoryStream();
                stream.Write(new byte[SGameMsgHead.SIZE], 0, SGameMsgHead.SIZE);
                WriteMessage(def, msg, new BinaryWriter(stream));
                byte[] data = stream.ToArray();
                head.WriteToBytes(data, 0);
                return data;
            }
            catch (Exception e)
            {
                calrivioLogUtil.GError("ProtocolCenter.MessageToBytes {0}: {1}", name, e.Message);
                return null;
            }
        }

        /// <summary>
        /// The endpoints, module and action of a Lua table's _src, _dest, _module and _action.
        /// </summary>
        public static SGameMsgHead ReadHead(LuaTable msg)
        {
            SGameMsgHead head = new SGameMsgHead();
            head.SrcEndPoint = Convert.ToByte(msg["_src"] ?? 0);
            head.DestEndPoint = Convert.ToByte(msg["_dest"] ?? 0);
            head.KeyModule = Convert.ToUInt16(msg["_module"] ?? 0);
            head.KeyAction = Convert.ToUInt16(msg["_action"] ?? 0);
            return head;
        }

        /// <summary>
        /// A received message (head and body) as a Lua table. A message with no definition, or
        /// whose body does not read, gives the head's keys only.
        /// </summary>
        public static LuaTable BytesToMessage(LuaState state, byte[] data)
        {
            SGameMsgHead head = new SGameMsgHead();
            head.ReadFromBytes(data, 0);
            LuaTable msg = state.CreateLuaTable();
            msg["_src"] = head.SrcEndPoint;
            msg["_dest"] = head.DestEndPoint;
            msg["_module"] = head.KeyModule;
            msg["_action"] = head.KeyAction;

            Message def;
            if (!sByKey.TryGetValue((head.KeyModule << 16) | head.KeyAction, out def))
                return msg;
            msg["_name"] = def.name;
            try
            {
                int offset = SGameMsgHead.SIZE;
                SetLuaFields(state, msg, ReadMessage(def, data, ref offset));
            }
            catch (Exception e)
            {
                calrivioLogUtil.GError("ProtocolCenter.BytesToMessage {0}: {1}", def.name, e.Message);
            }
            return msg;
        }

        static Dictionary<string, object> ReadMessage(Message def, byte[] buf, ref int offset)
        {
            Dictionary<string, object> values = new Dictionary<string, object>();
            for (int i = 0; i < def.fields.Count; ++i)
            {
                Field field = def.fields[i];
                if (field.count == null)
                {
                    values[field.name] = ReadValue(field.type, buf, ref offset);
                    continue;
                }
                object[] items = new object[Convert.ToInt32(values[field.count])];
                for (int n = 0; n < items.Length; ++n)
                    items[n] = ReadValue(field.type, buf, ref offset);
                values[field.name] = items;
            }
            if (offset > buf.Length)
                throw new ArgumentException("message longer than its bytes");
            return values;
        }

        static object ReadValue(string type, byte[] buf, ref int offset)
        {
            switch (type)
            {
                case "i8": return (sbyte)MsgConvert.ReadByte(buf, ref offset);
                case "u8": return MsgConvert.ReadByte(buf, ref offset);
                case "i16": return MsgConvert.ReadInt16(buf, ref offset);
                case "u16": return MsgConvert.ReadUInt16(buf, ref offset);
                case "i32": return MsgConvert.ReadInt(buf, ref offset);
                case "u32": return MsgConvert.ReadUInt(buf, ref offset);
                case "i64": return MsgConvert.ReadInt64(buf, ref offset);
                case "u64": return MsgConvert.ReadUInt64(buf, ref offset);
                case "f32": return MsgConvert.ReadFloat(buf, ref offset);
                case "f64": return MsgConvert.ReadDouble(buf, ref offset);
                case "bool": return MsgConvert.ReadBool(buf, ref offset);
                case "str": return MsgConvert.ReadString(buf, ref offset, MsgConvert.ReadUInt16(buf, ref offset));
                case "ustr": return MsgConvert.ReadUString(buf, ref offset, MsgConvert.ReadUInt16(buf, ref offset));
            }
            return ReadMessage(Find(type), buf, ref offset);
        }

        static Message Find(string type)
        {
            Message def;
            if (!sByName.TryGetValue(type, out def))
                throw new ArgumentException("unknown type " + type);
            return def;
        }

        static void Fill(object target, Dictionary<string, object> values)
        {
            foreach (KeyValuePair<string, object> kv in values)
            {
                FieldInfo fi = target.GetType().GetField(kv.Key);
                if (fi != null)
                    fi.SetValue(target, ToType(fi.FieldType, kv.Value));
            }
        }

        static object ToType(Type type, object value)
        {
            object[] items = value as object[];
            if (items != null && type.IsArray)
            {
                Array array = Array.CreateInstance(type.GetElementType(), items.Length);
                for (int i = 0; i < items.Length; ++i)
                    array.SetValue(ToType(type.GetElementType(), items[i]), i);
                return array;
            }
            Dictionary<string, object> values = value as Dictionary<string, object>;
            if (values != null)
            {
                object target = Activator.CreateInstance(type);
                Fill(target, values);
                return target;
            }
            return type.IsEnum ? Enum.ToObject(type, value) : Convert.ChangeType(value, type);
        }

        static void SetLuaFields(LuaState state, LuaTable table, Dictionary<string, object> values)
        {
            foreach (KeyValuePair<string, object> kv in values)
            {
                object value = ToLuaValue(state, kv.Value);
                table[kv.Key] = value;
                if (value is LuaTable)
                    ((LuaTable)value).Dispose();
            }
        }

        static object ToLuaValue(LuaState state, object value)
        {
            object[] items = value as object[];
            if (items != null)
            {
                LuaTable list = state.CreateLuaTable(items.Length);
                for (int i = 0; i < items.Length; ++i)
                {
                    object item = ToLuaValue(state, items[i]);
                    list[i + 1] = item;
                    if (item is LuaTable)
                        ((LuaTable)item).Dispose();
                }
                return list;
            }
            Dictionary<string, object> values = value as Dictionary<string, object>;
            if (values != null)
            {
                LuaTable table = state.CreateLuaTable();
                SetLuaFields(state, table, values);
                return table;
            }
            return value;
        }

        static void WriteMessage(Message def, LuaTable msg, BinaryWriter w)
        {
            for (int i = 0; i < def.fields.Count; ++i)
            {
                Field field = def.fields[i];
                object value = msg == null ? null : msg[field.name];
                if (field.count == null)
                {
                    WriteValue(field.type, value, w);
                }
                else
                {
                    int count = Convert.ToInt32(msg == null ? 0 : msg[field.count] ?? 0);
                    LuaTable list = value as LuaTable;
                    for (int n = 1; n <= count; ++n)
                    {
                        object item = list == null ? null : list[n];
                        WriteValue(field.type, item, w);
                        if (item is LuaBaseRef)
                            ((LuaBaseRef)item).Dispose();
                    }
                }
                if (value is LuaBaseRef)
                    ((LuaBaseRef)value).Dispose();
            }
        }

        static void WriteValue(string type, object value, BinaryWriter w)
        {
            object number = value ?? 0;
            switch (type)
            {
                case "i8": w.Write(Convert.ToSByte(number)); return;
                case "u8": w.Write(Convert.ToByte(number)); return;
                case "i16": w.Write(Convert.ToInt16(number)); return;
                case "u16": w.Write(Convert.ToUInt16(number)); return;
                case "i32": w.Write(Convert.ToInt32(number)); return;
                case "u32": w.Write(Convert.ToUInt32(number)); return;
                case "i64": w.Write(Convert.ToInt64(number)); return;
                case "u64": w.Write(Convert.ToUInt64(number)); return;
                case "f32": w.Write(Convert.ToSingle(number)); return;
                case "f64": w.Write(Convert.ToDouble(number)); return;
                case "bool": w.Write(value is bool && (bool)value); return;
                case "str":
                case "ustr":
                    string s = value == null ? "" : value.ToString();
                    byte[] bytes = (type == "str" ? Encoding.UTF8 : Encoding.Unicode).GetBytes(s);
                    w.Write(Convert.ToUInt16(type == "str" ? bytes.Length : s.Length));
                    w.Write(bytes);
                    return;
            }
            WriteMessage(Find(type), value as LuaTable, w);
        }
    }
}
