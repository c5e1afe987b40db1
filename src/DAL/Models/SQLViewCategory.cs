/*
 * Enum with one member, Contacts, whose numeric value is 0.
 */
namespace DAL.Models
{
    public enum SQLViewCategory
    {
        Contacts
    }
}
