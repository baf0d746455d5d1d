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
    }
}
