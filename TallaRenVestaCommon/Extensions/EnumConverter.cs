namespace TallaRen.Vesta.Common.Enums.Converter
{
    /// <summary>
    /// Packs mode settings into the bits of a device's mode value and reads them back. Each *Int
    /// method returns the value already shifted into its bits, so the callers can add the results;
    /// each *Enum method takes the masked (not shifted) bits.
    /// </summary>
    public static class EnumConverter
    {
        private const int TonalityShift = 0;      // bits 0-1
        private const int FireDetectorTypeShift = 1; // bits 1-2
        private const int LightModeShift = 4;     // bits 4-5
        private const int ThresholdLevelShift = 4; // bits 4-7

        public static int GetTonalityInt(this ETonality value) => (int)value << TonalityShift;

        public static ETonality GetTonalityEnum(this int bits) => (ETonality)(bits >> TonalityShift);

        public static int GetLightModeInt(this ELightMode value) => (int)value << LightModeShift;

        public static ELightMode GetLightModeEnum(this int bits) => (ELightMode)(bits >> LightModeShift);

        public static int GetThresholdLevelInt(this EThresholdLevel value) => (int)value << ThresholdLevelShift;

        public static EThresholdLevel GetThresholdLevelEnum(this int bits) => (EThresholdLevel)(bits >> ThresholdLevelShift);

        public static int GetFireDetectorTypeInt(this EFireDetectorType value) => (int)value << FireDetectorTypeShift;

        public static EFireDetectorType GetFireDetectorTypeEnum(this int bits) => (EFireDetectorType)(bits >> FireDetectorTypeShift);
    }
}
