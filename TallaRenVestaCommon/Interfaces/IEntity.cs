namespace TallaRen.Vesta.Common.Interfaces
{
    /// <summary>
    /// A stored element: database key and the global identifier the repositories match on.
    /// </summary>
    public interface IEntity
    {
        int Id { get; }

        Guid ElementGuid { get; set; }
    }
}
