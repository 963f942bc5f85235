namespace TallaRen.Vesta.Common.Helpers
{
    public static class AnalogValueHelper
    {
        /// <summary>
        /// Value of one 4-bit reading of a linear smoke detector (IPDL). The code gives no scale
        /// for it, so the reading is returned as the level 0..15 itself.
        /// </summary>
        public static int GetIPDLValue(int nibble) => nibble & 0xF;
    }
}
