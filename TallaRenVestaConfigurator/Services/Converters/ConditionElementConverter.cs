using System;
using System.Collections.Generic;
using System.Globalization;
using Avalonia.Data.Converters;
using Avalonia.Markup.Xaml;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Configurator.Services.Selectors;
using TallaRen.Vesta.Vesta.DB.Entities.Base;

namespace TallaRen.Vesta.Configurator.Services.Converters;

/// <summary>
/// The editor template of a script condition's targets: (element, selector, ConditionElement,
/// ConditionType). The last two are bound only so that the template is chosen again when they change.
/// </summary>
public class ConditionElementConverter : MarkupExtension, IMultiValueConverter
{
    public object? Convert(IList<object?> values, Type targetType, object? parameter, CultureInfo culture) =>
        values.Count > 2 && values[1] is ScriptElementTemplateSelector selector && values[2] is EConditionElement kind
            ? selector.Select(values[0] as ScriptElement, kind)
            : null;

    public override object ProvideValue(IServiceProvider serviceProvider) => this;
}
