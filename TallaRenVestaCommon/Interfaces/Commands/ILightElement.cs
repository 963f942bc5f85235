namespace TallaRen.Vesta.Common.Interfaces.Commands
{
    /// <summary>
    /// A screen that can highlight the elements related to the selected one.
    /// </summary>
    public interface ILightElement
    {
        bool CanLightElement { get; }
    }
}
