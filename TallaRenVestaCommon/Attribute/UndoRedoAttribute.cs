namespace TallaRen.Vesta.Common.Attribute
{
    /// <summary>
    /// Marks an entity property whose changes are recorded in the undo/redo history (also put on
    /// some device classes).
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property, Inherited = true)]
    public sealed class UndoRedoAttribute : System.Attribute
    {
    }
}
