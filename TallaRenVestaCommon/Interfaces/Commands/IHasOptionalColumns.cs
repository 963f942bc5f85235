namespace TallaRen.Vesta.Common.Interfaces.Commands
{
    /// <summary>
    /// A screen with optional grid columns that can be shown or hidden.
    /// </summary>
    public interface IHasOptionalColumns
    {
        void OnShowOptionalColumnsCommandExecuted();

        void OnHideOptionalColumnsCommandExecuted();
    }
}
