/*
 * Attribute marking a keyboard element with one mode group, taken from either the LED or the key
 * enum.
 */
using System;
using TallaRen.Vesta.Common.Enums;

namespace TallaRen.Vesta.Common.Attribute
{
    public sealed class KeyboardElementModeGroupAttribute : System.Attribute
    {
        internal KeyboardElementModeGroupAttribute(ELedModeGroup group) => Group = group;
        internal KeyboardElementModeGroupAttribute(EKeyModeGroup group) => Group = group;

        /// <summary>
        /// Typed as Enum so it can hold either enum; check its runtime type before casting.
        /// </summary>
        public Enum Group { get; }
    }
}
