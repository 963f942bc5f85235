namespace TallaRen.Vesta.Common.UI.Interfaces;

/// <summary>
/// A keyboard element that the keyboard editor can mark as picked (Led, PublicLed).
/// </summary>
public interface ISelectedElement
{
    bool IsSelected { get; set; }
}
