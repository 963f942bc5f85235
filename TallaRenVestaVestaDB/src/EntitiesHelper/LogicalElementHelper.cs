/*
 * Addressing helpers for logical elements: one lists every "panel.N" address string, the other
 * finds the lowest address from 1 to 255 not yet used by the panel's groups and rays or by the
 * given zones.
 */
using System.Linq;
using TallaRen.Vesta.Common.Assemblies;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Vesta.DB.Entities;
using TallaRen.Vesta.Vesta.DB.Entities.Base;
using TallaRen.Vesta.Vesta.DB.Entities.Devices;
using Common;

namespace TallaRen.Vesta.Vesta.DB.EntitiesHelper;

public static class LogicalElementHelper
{
    public static IEnumerable<string> BuildFreeAddressList(this LogicalElement logicalElement)
    {
        if (logicalElement is null || (logicalElement.Group?.IsGeneralGroup ?? false))
        {
            return [];
        }

        var parentPanel = logicalElement.Group?.ParentPanel ?? logicalElement.Ray?.ParentPanel;

        // Yields 255 strings, e.g. panel address 3 gives "3.1" through "3.255".
        return Enumerable.Range(1, 255).Select(item => $"{parentPanel?.Address}.{item}");
    }

    public static int GetAddress(this LogicalElement parent, IEnumerable<Entity> entities)
    {
        // Slot i holds whatever uses address i+1, e.g. a zone at address 4 fills index 3.
        var entitiesAdr = new Entity[255];
        if (parent.Device is Panel panel)
        {
            panel.Groups.ForEach(item =>
            {
                if (item.Address <= 255)
                {
                    entitiesAdr[item.Address.Value - 1] = item;
                }
            });
        }

        if (parent.Device is Panel panelView)
        {
            panelView.Rays.ForEach(item =>
            {
                if (item.Address <= 255)
                {
                    entitiesAdr[item.Address.Value - 1] = item;
                }
            });
        }

        entities.ForEach(item =>
        {
            if (item is Zone zone)
            {
                if (zone.Address is <= 255)
                {
                    entitiesAdr[zone.Address.Value - 1] = item;
                }
            }
        });

        // The first empty slot gives the free address, e.g. slots 0 and 1 filled gives 3. With all
        // 255 filled, IndexOf returns -1 and the result is 0.
        return Array.IndexOf(entitiesAdr, null) + 1;
    }
}
