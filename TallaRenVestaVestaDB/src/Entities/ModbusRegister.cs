/*
 * Persistent record that links an integer Modbus register address to one LogicalElement and one
 * Modbus owner. Each property setter routes through the base Entity's Set helper, and the setters
 * here ignore the bool that Set returns.
 */
using System.ComponentModel.DataAnnotations.Schema;
using TallaRen.Vesta.Common;
using TallaRen.Vesta.Common.Attribute;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Common.Enums.Extension;
using TallaRen.Vesta.Common.Interfaces;
using TallaRen.Vesta.Vesta.DB.Entities.Base;
using TallaRen.Vesta.Vesta.DB.Entities.Devices;
using TallaRen.Vesta.Vesta.DB.Models;
using DevExpress.XtraEditors.DXErrorProvider;
using Newtonsoft.Json;

namespace TallaRen.Vesta.Vesta.DB.Entities;

public sealed class ModbusRegister : Entity
{
    private LogicalElement logicalElement;
    private Modbus modbus;

    private int address;
    public int Address
    {
        get { return address; }
        set
        {
            Set(ref address, value);
        }
    }
    public LogicalElement LogicalElement
    {
        get { return logicalElement; }
        set
        {
            Set(ref logicalElement, value);
        }
    }
    public Modbus Modbus
    {
        get { return modbus; }
        set
        {
            Set(ref modbus, value);
        }
    }
}
