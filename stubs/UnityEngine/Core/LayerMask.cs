// Stand-in for Unity's UnityEngine.LayerMask: a bit mask of layers, converted to and from int.
// Layer names come from the Unity project's settings, which the project does not hold: the
// built-in layers keep Unity's numbers and any other name gets the next free user layer (8..31)
// the first time it is asked for.
namespace UnityEngine
{
    public struct LayerMask
    {
        static readonly string[] s_Names = { "Default", "TransparentFX", "Ignore Raycast", null, "Water", "UI", null, null,
            null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null,
            null, null, null, null, null, null, null, null };

        int m_Mask;

        public int value { get { return m_Mask; } set { m_Mask = value; } }

        public static implicit operator int(LayerMask mask) { return mask.m_Mask; }
        public static implicit operator LayerMask(int intVal) { LayerMask m; m.m_Mask = intVal; return m; }

        public static int NameToLayer(string layerName)
        {
            if (string.IsNullOrEmpty(layerName)) return -1;
            lock (s_Names)
            {
                int free = -1;
                for (int i = 0; i < s_Names.Length; i++)
                {
                    if (s_Names[i] == layerName) return i;
                    if (free < 0 && i >= 8 && s_Names[i] == null) free = i;
                }
                if (free >= 0) s_Names[free] = layerName;
                return free;
            }
        }

        public static string LayerToName(int layer)
        {
            return layer >= 0 && layer < s_Names.Length ? s_Names[layer] ?? "" : "";
        }

        public static int GetMask(params string[] layerNames)
        {
            int mask = 0;
            foreach (string name in layerNames)
            {
                int layer = NameToLayer(name);
                if (layer >= 0) mask |= 1 << layer;
            }
            return mask;
        }
    }
}
