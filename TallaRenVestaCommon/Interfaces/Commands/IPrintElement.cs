namespace TallaRen.Vesta.Common.Interfaces.Commands
{
    /// <summary>
    /// A screen that can print its elements.
    /// </summary>
    public interface IPrintElement
    {
        void OnPrintExecuted(bool isBlack);

        bool CanPrintExecute();
    }
}
