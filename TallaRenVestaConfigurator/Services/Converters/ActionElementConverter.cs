namespace TallaRen.Vesta.Configurator.Services.Converters;

/// <summary>
/// The editor template of a script action's targets: (element, selector, ConditionElement,
/// EActionScript), chosen as for a condition's targets. The last two are bound only so that the
/// template is chosen again when they change.
/// </summary>
public sealed class ActionElementConverter : ConditionElementConverter;
