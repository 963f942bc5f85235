namespace TallaRen.Vesta.Common.Interfaces
{
    /// <summary>
    /// Takes over the settings of another element of the same kind.
    /// </summary>
    public interface ICopySettings<in T>
    {
        void CopySetting(T element);
    }
}
