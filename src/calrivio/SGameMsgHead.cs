namespace calrivio
{
    /// <summary>
    /// The head that starts every message, SIZE bytes, little-endian: source endpoint (1 byte),
    /// destination endpoint (1 byte), module (2 bytes), action (2 bytes). The body follows.
    /// </summary>
    public struct SGameMsgHead
    {
        public const int SIZE = 6;

        public byte SrcEndPoint;
        public byte DestEndPoint;
        public ushort KeyModule;
        public ushort KeyAction;

        public void ReadFromBytes(byte[] buf, int offset)
        {
            SrcEndPoint = MsgConvert.ReadByte(buf, ref offset);
            DestEndPoint = MsgConvert.ReadByte(buf, ref offset);
            KeyModule = MsgConvert.ReadUInt16(buf, ref offset);
            KeyAction = MsgConvert.ReadUInt16(buf, ref offset);
        }

        public void WriteToBytes(byte[] buf, int offset)
        {
            buf[offset] = SrcEndPoint;
            buf[offset + 1] = DestEndPoint;
            buf[offset + 2] = (byte)KeyModule;
            buf[offset + 3] = (byte)(KeyModule >> 8);
            buf[offset + 4] = (byte)KeyAction;
            buf[offset + 5] = (byte)(KeyAction >> 8);
        }
    }
}
