using System.Collections.Generic;
using System.Linq;
using CommunityToolkit.Mvvm.ComponentModel;
using TallaRen.Vesta.Vesta.DB.Entities;
using TallaRen.Vesta.Vesta.DB.Entities.Devices;

namespace TallaRen.Vesta.Configurator.ViewModels.Base;

/// <summary>
/// The section settings of the keyboard screen (Templates/SectionPropertyGrid): the section chosen
/// and the lists its pickers offer.
/// </summary>
public sealed partial class KeyboardViewModel
{
    [ObservableProperty] private Section? selectedSection;

    public List<Section> Sections => Keyboard?.Sections.OrderBy(item => item.Address).ToList() ?? [];

    /// <summary>
    /// The zones a section may show.
    /// </summary>
    public List<Group> Groups => Manager.AllLogicalElements.Where(item => item.Group != null).Select(item => item.Group!).ToList();

    /// <summary>
    /// The fire zones (rays) a section may watch.
    /// </summary>
    public List<Ray> Rays => Manager.AllLogicalElements.Where(item => item.Ray != null).Select(item => item.Ray!).ToList();

    /// <summary>
    /// The device tree the leakage, door and "done OK" pickers offer (panels carry no check box).
    /// </summary>
    public List<Device> LeakageDevices => Manager.AllDevices.ToList();

    public List<Device> DoorDevices => Manager.AllDevices.ToList();

    public List<Device> DoneOkDevices => Manager.AllDevices.ToList();

    public List<AccessKey> AccessKeys => Manager.AllAccessKeys.ToList();
}
