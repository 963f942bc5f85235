/*
 * System message codes numbered implicitly from EvsysPowerOn = 0 up to EvsysUnblockDevice = 42,
 * then resuming at 264. Inserting or reordering a member above the explicit value shifts every
 * number after it.
 */
namespace TallaRen.Vesta.VestaSdk.Messages
{
    public enum ESystemMessageType
    {
        EvsysPowerOn,
        EvsysPowerOff,
        EvsysResetAlarm,
        EvsysStopSound,
        EvsysStopSmoke,
        EvsysPowerMainOff,
        EvsysPowerMainOn,
        EvsysPowerAuxOff,
        EvsysPowerAuxOn,
        EvsysNoAnswer,
        /// <summary>
        /// NotUsed holds value 10 so that later members keep their numbers.
        /// </summary>
        NotUsed,
        EvsysAccAlarm,
        EvsysAccBadAll,
        EvsysTimeChange,
        EvsysBatteryLow,
        EvsysBatteryOk,
        EvsysRS485LoopBreak,
        EvsysRS485LoopOk,
        EvsysL1KzOn,
        EvsysL1KzOff,
        EvsysL2KzOn,
        EvsysL2KzOff,
        EvsysL12BreakOn,
        EvsysL12BreakOff,
        EvsysL12LeakOn,
        EvsysL12LeakOff,
        EvsysRS1FailOn,
        EvsysRS1FailOff,
        EvsysRS2FailOn,
        EvsysRS2FailOff,
        EvsysCfgModeOn,
        EvsysReinit,
        EvsysCfgError,
        EvsysEraseCfg,
        EvsysAutoOn,
        EvsysAutoOff,
        EvsysStartWithDelay,
        EvsysStartWithoutDelay,
        EvsysStop,
        EvsysBlockZone,
        EvsysUnblockZone,
        EvsysBlockDevice,
        EvsysUnblockDevice,
        /// <summary>
        /// Members after this one continue from 264: EvsysStartTest is 265 through
        /// EvsysInitCompleted at 268, and values 43–263 have no name.
        /// </summary>
        EvsysResetDevice = 0x108, //264
        EvsysStartTest,
        EvsysStopTest,
        EvsysInit,
        EvsysInitCompleted,
    }
}
