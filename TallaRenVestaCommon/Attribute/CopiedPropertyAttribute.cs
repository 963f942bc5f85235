namespace TallaRen.Vesta.Common.Attribute
{
    /// <summary>
    /// Marks a device property that is carried over when the settings of one device are copied to another.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true)]
    public sealed class CopiedPropertyAttribute : System.Attribute
    {
    }
}
