namespace TallaRen.Vesta.Common.Interfaces
{
    /// <summary>
    /// An element that can highlight the elements related to it and stop doing so.
    /// </summary>
    public interface ILightEntity
    {
        void LightRelatedElement();

        void UnsubscribeLightElement();
    }
}
