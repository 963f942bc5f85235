using System.Collections.Specialized;
using TallaRen.Vesta.Common.Extensions;

namespace Common.Tests;

public class ExtensionsTests
{
    [Fact]
    public void CRC8_OfOneWireRomCode_IsItsCrcByte()
    {
        // A 1-Wire ROM code as an access key holds it: family 0x02, serial 00 00 00 01 B8 1C and
        // the CRC 0xA2, read from the low byte up.
        byte[] rom = [0x02, 0x1C, 0xB8, 0x01, 0x00, 0x00, 0x00];

        Assert.Equal(0xA2, rom.CRC8(rom.Length));
    }

    [Fact]
    public void SilentObservableCollection_RangeChanges_RaiseOneResetEach()
    {
        var collection = new SilentObservableCollection<int>([1]);
        var events = new List<NotifyCollectionChangedAction>();
        collection.CollectionChanged += (_, e) => events.Add(e.Action);

        collection.AddRange([2, 3, 4]);
        Assert.Equal([NotifyCollectionChangedAction.Reset], events);
        Assert.Equal([1, 2, 3, 4], collection);

        // A query over the collection itself may be passed in.
        collection.RemoveRange(collection.Where(i => i % 2 == 0));
        Assert.Equal(2, events.Count);
        Assert.Equal([1, 3], collection);
    }

    [Fact]
    public void FIFO_KeepsTheNewestItems()
    {
        var collection = new SilentObservableCollection<int>([1, 2, 3]);
        var count = 0;
        collection.CollectionChanged += (_, _) => count++;

        collection.FIFO([4, 5], 4);

        Assert.Equal([2, 3, 4, 5], collection);
        Assert.Equal(1, count);
    }
}
