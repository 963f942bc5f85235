using Avalonia.Controls;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Configurator.Services;
using CommunityToolkit.Mvvm.Input;
using Eremex.AvaloniaUI.Controls.DataControl;
using Eremex.AvaloniaUI.Controls.TreeList;
using TallaRen.Vesta.Configurator.Models;
using TallaRen.Vesta.Common.UI.Behaviors;
using TallaRen.Vesta.Common.UI.Services;
using Avalonia.Interactivity;
using Eremex.AvaloniaUI.Controls.Bars;
using Eremex.AvaloniaUI.Controls.Common;

namespace TallaRen.Vesta.Configurator.Views.UserControls;

internal sealed partial class ExitsGridTreeUserControl : UserControl
{
}
