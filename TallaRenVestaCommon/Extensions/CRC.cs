namespace TallaRen.Vesta.Common.Extensions
{
    /// <summary>
    /// Dallas/Maxim 1-Wire CRC-8 (polynomial x^8 + x^5 + x^4 + 1, 0x31, processed LSB first as
    /// 0x8C, initial value 0, no final XOR). The access-key codes are 1-Wire ROM codes whose top
    /// byte is this CRC of the other seven.
    /// </summary>
    public static class CRC
    {
        public static byte CRC8(this byte[] data, int len)
        {
            byte crc = 0;
            for (var i = 0; i < len; i++)
            {
                crc ^= data[i];
                for (var bit = 0; bit < 8; bit++)
                {
                    crc = (crc & 1) != 0 ? (byte)((crc >> 1) ^ 0x8C) : (byte)(crc >> 1);
                }
            }

            return crc;
        }
    }
}
