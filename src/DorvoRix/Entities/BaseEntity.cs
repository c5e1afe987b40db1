namespace DAL
{
    /// <summary>
    /// Base of every entity that DbContext reads or writes by its [Table] and [Key] attributes.
    /// </summary>
    public abstract class BaseEntity
    {
    }
}
