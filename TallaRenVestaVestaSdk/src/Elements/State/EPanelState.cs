using System;

namespace TallaRen.Vesta.VestaSdk.Elements.State;

/// <summary>
/// Bits can be set together, so test with HasFlag, not equality.
/// </summary>
[Flags]
public enum EPanelState
{
	Ok = 0, // 0
	Fire = 1, // 0x1 1 << 0 - пожарная тревога
	Start = 2, // 0x2 1 << 1 - ht только исполняемые извещатели
	Stop = 4, // 0x4 1 << 2 - ht зоны в паузе обратного счета
	AutoOff = 8, // 0x8 1 << 3 - ht автоматика отключена. Признак распространяется только на исполняемые извещатели.
	Attention = 16, // 0x10 (1 << 4) - требование
	ShortCircuitLine1 = 1 << 5, // 0x20 Короткое замыкание шлейфа 1
	ShortCircuitLine2 = 1 << 6, // 0x40 Короткое замыкание шлейфа 2
	BreakLine = 1 << 7, // 0x80 Обрыв линии шлейфа
	LeakeLine = 1 << 8, // 0x100 Замыкание между линиями шлейфов
	NotConnectRS1 = 1 << 9, // 0x200 Не подключен шлейф RS-485-1
	NotConnectRS2 = 1 << 10, // 0x400 Не подключен шлейф RS-485-2
	LostMainPower = 1 << 11, // 0x800 Потеря сетевого питания
	LostReservPower = 1 << 12, // 0x1000 Неисправность резервного источника питания
	BreakRS = 1 << 13, // 0x2000 Обрыв цепи RS-485
	/// <summary>
	/// Bit 15 is not assigned; NotConnect is bit 16 and does not fit in 16 bits.
	/// </summary>
	Init = 1 << 14, // 0x4000 Идет инициализация прибора
	NotConnect = 1 << 16, // 0x10000 прибор не на связи
}
