using System.ComponentModel.DataAnnotations.Schema;
using TallaRen.Vesta.Common.Attribute;
using TallaRen.Vesta.Vesta.DB.Entities.Devices;

namespace TallaRen.Vesta.Vesta.DB.Entities.Base;

/// <summary> Base class for entity with address and string address </summary>
public abstract class Zone : Entity
{
    /// <summary> Address of instance </summary>
    private int? address;
    /// <summary> Full address of instance </summary>
    private string? addressString;
    /// <summary> Name of instance </summary>
    private string? name;
    /// <summary> Parent panel</summary>
    private Panel? parenPanel;

    /// <summary> Logical element of the instance </summary>
    private LogicalElement? logicalElement;
    
    [UndoRedo]
    public string? Name
    {
        get => name;
        set
        {
            // The name is copied to the logical element only when it actually changed.
            if (!Set(ref name, value) || LogicalElement == null)
            {
                return; 
            }
            LogicalElement.Name = Name;
        }
    }

    /// <summary> Address of instance </summary>
    public int? Address
    {
        get => address;
        set => Set(ref address, value);
    }

    public string? AddressString 
    {
        get => addressString;
        set
        {
            if (!Set(ref addressString, value))
            {
                return;
            }
            // The number after the last dot becomes Address, e.g. "3.17" gives 17; text that does
            // not parse leaves Address unchanged.
            if (int.TryParse(AddressString?.Split('.').Last(), out var parsedAddress))
            {
                Address = parsedAddress;
            }
            // Rebuilt as "panel.address", or only the address without a panel; this nested set ends
            // because the second pass gets the same string and Set returns false.
            AddressString = ParentPanel != null ? $"{ParentPanel.Address}.{Address}" : $"{Address}";

            if (LogicalElement != null)
            {
                LogicalElement.AddressString = AddressString;
            }
        }
    }

    public LogicalElement? LogicalElement
    {
        get => logicalElement;
        set => Set(ref logicalElement, value);
    }

    public Panel? ParentPanel
    {
        get => parenPanel;
        set
        {
            if (Set(ref parenPanel, value))
            {
                BuildAddress();
            }
        }
    }

    [NotMapped]
    public int? AddressPriority => (ParentPanel?.Address ?? 0) * 255 * 2 + (Address ?? 0);
    #region Methods

    /// <summary> Building the full address of instance </summary>
    internal void BuildAddress()
    {
        if (!Address.HasValue)
        {
            return;
        }
        // Without a panel the string is only the number; a zone without an address keeps its old
        // string.
        AddressString = ParentPanel != null ? $"{ParentPanel.Address}.{Address}" : $"{Address}";
    }

    
    #endregion
}
