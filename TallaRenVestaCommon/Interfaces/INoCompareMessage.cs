namespace TallaRen.Vesta.Common.Interfaces
{
    /// <summary>
    /// Describes the settings in which this element differs from another one.
    /// </summary>
    public interface INoCompareMessage<in T>
    {
        string GetNoCompareMessage(T element);
    }
}
