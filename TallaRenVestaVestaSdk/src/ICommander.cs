/*
 * Disposable byte channel whose SendAndReceive result is nullable, so callers must check it.
 */
using System;
using System.Collections.Generic;

namespace TallaRen.Vesta.VestaSdk;

interface ICommander : IDisposable
{
	void SendCommand(List<byte> send, byte address);
	List<byte>? SendAndReceive(List<byte> send, byte? answerCount = null);
}
