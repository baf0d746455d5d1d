using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace calrivio
{
    /// <summary>
    /// The properties of an entity view. Lua sets them by EntityPropertyID; C# reads the named
    /// fields.
    /// </summary>
    public class EntityViewProperty
    {
        public int EntityType;
        public int EntitySubType;
        public int EntityJobType;
        public int TeamID;
        public int ClanID;
        public long LogicMaster;
        public long ExhibitMaster;
        public long LogicPet;
        public int EntityHitedFlag;
        public Vector3 HitedSlashColor;
        public string HitedSlashCurveName = "";
        public bool DontCullExhibit;
        public bool LODSwitchEnabled;
        public bool UsingSkillMoveAnim;
        public string ResidualExhibitContextId = "";
        /// <summary>Units per second along a move path.</summary>
        public float MoveSpeed = 5f;

        /// <summary>Extra move speed in percent while a running skill plays.</summary>
        public int _SkillAdditionalSpeed;
        public long[] _Followers;

        private Dictionary<int, object> m_Values = new Dictionary<int, object>();

        public void Set<T>(int key, T value)
        {
            FieldInfo field = GetField(key, typeof(T));
            if (field != null)
            {
                field.SetValue(this, value);
            }
            else
            {
                m_Values[key] = value;
            }
        }

        /// <summary>
        /// An unset key, or one set with another type, gives default(T).
        /// </summary>
        public T Get<T>(int key)
        {
            FieldInfo field = GetField(key, typeof(T));
            if (field != null)
            {
                return (T)field.GetValue(this);
            }
            object value;
            if (m_Values.TryGetValue(key, out value) && value is T)
            {
                return (T)value;
            }
            return default(T);
        }

        private static FieldInfo GetField(int key, Type type)
        {
            string name = Enum.GetName(typeof(EntityPropertyID), key);
            FieldInfo field = name == null ? null : typeof(EntityViewProperty).GetField(name);
            return (field != null && field.FieldType == type) ? field : null;
        }
    }
}
