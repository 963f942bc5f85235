namespace TallaRen.Vesta.Common.Interfaces
{
    /// <summary>
    /// An element whose linked elements are highlighted while it is in the highlighted list.
    /// </summary>
    public interface ILightChangeElement
    {
        void AddLightEntity();

        void RemoveLightEntity();
    }
}
