/*
 * Client connection settings for a PooDevice: an IP string, a port and two integer timeouts.
 * GetCRC condenses these into a checksum through the shared CRC8 routine, and the Poo
 * back-reference is not part of it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection.Metadata;
using System.Text;
using Newtonsoft.Json;
using TallaRen.Vesta.Vesta.DB.Entities.Devices;
using TallaRen.Vesta.Vesta.DB.Models;
using TallaRen.Vesta.Common.Extensions;
using System.ComponentModel.DataAnnotations;
using TallaRen.Vesta.Vesta.DB.Entities.Base;

namespace TallaRen.Vesta.Vesta.DB.Entities;

public sealed class PooClient : Entity
{
    private string ipClient;
    [MaxLength(int.MaxValue)]
    public string IpClient
    {
        get { return ipClient; }
        set
        {
            Set(ref ipClient, value);
        }
    }

    private int portClient;
    public int PortClient
    {
        get { return portClient; }
        set
        {
            Set(ref portClient, value);
        }
    }

    private int timeoutMessage;
    public int TimeoutMessage
    {
        get { return timeoutMessage; }
        set
        {
            Set(ref timeoutMessage, value);
        }
    }

    private int timeoutAnswer;
    public int TimeoutAnswer
    {
        get { return timeoutAnswer; }
        set
        {
            Set(ref timeoutAnswer, value);
        }
    }

    private PooDevice poo;
    public PooDevice Poo
    {
        get { return poo; }
        set
        {
            Set(ref poo, value);
        }
    }

    public override int GetCRC()
    {
        var strings = new List<byte>();
        strings.AddRange(Encoding.UTF8.GetBytes(this.IpClient));
        // BitConverter emits the integers in the machine's byte order, so the checksum depends on
        // the platform's endianness.
        strings.AddRange(BitConverter.GetBytes(this.PortClient));
        strings.AddRange(BitConverter.GetBytes(this.TimeoutMessage));
        strings.AddRange(BitConverter.GetBytes(this.TimeoutAnswer));
        return CRC.CRC8([.. strings], strings.Count);
    }
}
