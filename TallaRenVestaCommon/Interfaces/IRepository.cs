namespace TallaRen.Vesta.Common.Interfaces
{
    /// <summary>
    /// Storage of one entity type, keyed by the entity's ElementGuid.
    /// </summary>
    public interface IRepository<T>
    {
        IQueryable<T> Items { get; }

        T Add(T item);

        List<T> AddRange(List<T> items);

        T? Get(Guid guid);

        Task<T?> GetAsync(Guid guid, CancellationToken cancel = default);

        void Remove(Guid guid);

        void Save();

        Task SaveAsync(CancellationToken cancel = default);

        void Update(T item);
    }
}
