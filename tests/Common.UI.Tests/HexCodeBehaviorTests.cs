using Avalonia.Controls;
using Avalonia.Headless;
using Avalonia.Headless.XUnit;
using Avalonia.Xaml.Interactivity;
using TallaRen.Vesta.Common.UI.Behaviors;

namespace TallaRen.Vesta.Common.UI.Tests;

/// <summary>
/// Access-key codes are hexadecimal: the editor refuses other characters, and the Configurator's
/// EditAccessKeySettingsViewModel allows Apply only while the code does not match HexCodeRegex.
/// </summary>
public class HexCodeBehaviorTests
{
    [Theory]
    [InlineData("00AF19", true)]
    [InlineData("12G4", false)]
    public void HexCodeRegex_MatchesOnlyCodesWithANonHexCharacter(string code, bool canApply)
    {
        // The rule of EditAccessKeySettingsViewModel.CanApplyKeyEdit.
        Assert.Equal(canApply, !HexCodeBehavior.HexCodeRegex.IsMatch(code));
    }

    [AvaloniaFact]
    public void TypedText_KeepsOnlyHexDigits()
    {
        var textBox = new TextBox();
        Interaction.GetBehaviors(textBox).Add(new HexCodeBehavior());
        var window = new Window { Content = textBox };
        window.Show();
        textBox.Focus();

        window.KeyTextInput("1");
        window.KeyTextInput("z");
        window.KeyTextInput("F");

        Assert.Equal("1F", textBox.Text);
    }
}
