/*
 * Maps each access-key action to the kind of switch element it drives, and keeps a list of mode
 * nodes with one node per action.
 */
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Common.UI.Models;

namespace TallaRen.Vesta.Vesta.DB.EntitiesHelper;

/// <summary>
/// Holds no mutable state except the list below, which is built once and shared by every caller, so
/// a caller that changes it changes it for all.
/// </summary>
public static class AccessKeyHelper {
    /// <summary>
    /// Several actions share one element kind; for example Тангента and ОтпусканиеТангенты both
    /// give Trigger. Any value not named in an arm, including an undefined number cast to the enum,
    /// falls to None rather than throwing.
    /// </summary>
    public static ESwitchElement GetESwitchElement(EAccessKeyAction action) =>
        action switch {
            EAccessKeyAction.АктивацияСтолаПМУР or
                EAccessKeyAction.ДезактивацияСтолаПМУР or
                EAccessKeyAction.ТревожнаяАктивацияСтолаПМУР or
                EAccessKeyAction.ТревожнаяДезактивацияСтолаПМУР or
                EAccessKeyAction.ПереходВрежимЗадаченачата => ESwitchElement.Operator,
            EAccessKeyAction.АктивацияСтолаПУ or
                 EAccessKeyAction.ДезактивацияСтолаПУ or
                 EAccessKeyAction.ПереходВрежимПереговорна or
                 EAccessKeyAction.ВыходИзрежимаПереговоров => ESwitchElement.StolPu,
            EAccessKeyAction.Тангента or
                 EAccessKeyAction.ПриемТангентциирии or
                 EAccessKeyAction.ОтпусканиеТангенты => ESwitchElement.Trigger,
            EAccessKeyAction.НажатиеНавсегда or
                 EAccessKeyAction.ОтпусканиеНавсегда => ESwitchElement.Key,
            EAccessKeyAction.ВыполнениеТактики => ESwitchElement.Tactic,
            _ => ESwitchElement.None
        };

    /// <summary>
    /// The actions an access key can take, in the order of the enum, for the action pickers.
    /// </summary>
    public static List<ModeElementNode> AccessKeyModeTypes { get; } =
        Enum.GetValues<EAccessKeyAction>().Select(action => new ModeElementNode(action)).ToList();
}
