using TallaRen.Vesta.Vesta.DB;

namespace TallaRen.Vesta.Configurator.ViewModels.Base;

public partial class ElementNavBarViewModel
{
    /// <summary>
    /// Every screen works on the open configuration through the repository manager.
    /// </summary>
    protected ElementNavBarViewModel(IRepositoryManager manager)
    {
        Manager = manager;
    }
}
