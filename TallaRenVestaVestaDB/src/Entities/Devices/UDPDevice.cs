/*
 * Entry device whose entry type is fixed to SUZ through a read-only override marked as copied.
 */
using System.ComponentModel.DataAnnotations;
using TallaRen.Vesta.Common;
using TallaRen.Vesta.Common.Attribute;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Common.Extensions;
using TallaRen.Vesta.Common.Interfaces;
using TallaRen.Vesta.Vesta.DB.Models;

namespace TallaRen.Vesta.Vesta.DB.Entities.Devices;

public class UDPDevice : EntryDevice
{
    /// <inheritdoc/>
    [CopiedProperty]
    public override ETypeEntry TypeEntry => ETypeEntry.SUZ;
}
