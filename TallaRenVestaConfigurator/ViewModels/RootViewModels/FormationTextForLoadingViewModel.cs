using TallaRen.Vesta.Configurator.ViewModels.Base;
using TallaRen.Vesta.Vesta.DB;
using TallaRen.Vesta.Vesta.DB.Entities;

namespace TallaRen.Vesta.Configurator.ViewModels.RootViewModels;

/// <summary>
/// The text-for-loading screen (FormationTextForLoadingUserControl): for each device kind, the
/// seven lines (GeneralSetting.TextSetting{Kind}1..7) a device's text for loading is built from.
/// </summary>
public sealed class FormationTextForLoadingViewModel(IRepositoryManager manager) : ElementNavBarViewModel(manager)
{
    public override string Name => "Текст для загрузки";

    public GeneralSetting GeneralSetting => Manager.GeneralSetting;
}
