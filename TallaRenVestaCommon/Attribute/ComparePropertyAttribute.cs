namespace TallaRen.Vesta.Common.Attribute
{
    /// <summary>
    /// Marks a property that takes part in comparing the configuration with the one read from a panel.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true)]
    public sealed class ComparePropertyAttribute : System.Attribute
    {
    }
}
