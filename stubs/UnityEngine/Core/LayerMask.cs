// Stand-in for Unity's UnityEngine.LayerMask: a bit mask of layers, converted to and from int.
namespace UnityEngine
{
    public struct LayerMask
    {
        int m_Mask;

        public int value { get { return m_Mask; } set { m_Mask = value; } }

        public static implicit operator int(LayerMask mask) { return mask.m_Mask; }
        public static implicit operator LayerMask(int intVal) { LayerMask m; m.m_Mask = intVal; return m; }

        // Unity's built-in layers; a project's own layer names live in its editor settings, which
        // this stand-in has none of, so they are unknown (-1) and add no bit to a mask.
        static readonly string[] s_Names = { "Default", "TransparentFX", "Ignore Raycast", null, "Water", "UI" };

        public static int NameToLayer(string layerName) { return System.Array.IndexOf(s_Names, layerName); }
        public static string LayerToName(int layer) { return layer >= 0 && layer < s_Names.Length ? s_Names[layer] ?? "" : ""; }
        public static int GetMask(params string[] layerNames)
        {
            int mask = 0;
            foreach (string n in layerNames) { int l = NameToLayer(n); if (l >= 0) mask |= 1 << l; }
            return mask;
        }
    }
}
