namespace TallaRen.Vesta.Common.Interfaces
{
    /// <summary>
    /// An element that can make a deep copy of itself.
    /// </summary>
    public interface IPrototype<out T>
    {
        T CreateDeepCopy();
    }
}
