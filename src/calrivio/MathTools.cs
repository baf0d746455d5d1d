namespace calrivio
{
    public static class MathTools
    {
        public static uint set_bit(uint value, int bit)
        {
            return value | (1u << bit);
        }

        public static uint clr_bit(uint value, int bit)
        {
            return value & ~(1u << bit);
        }

        /// <summary>
        /// A colour stored as one integer, 0xRRGGBBAA: e.g. -1 (0xFFFFFFFF) is opaque white.
        /// </summary>
        public static UnityEngine.Color ToColor(int rgba)
        {
            uint v = (uint)rgba;
            return new UnityEngine.Color32((byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v);
        }
    }
}
