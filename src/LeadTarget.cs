/*
 * Declares an empty class with no members or behaviour of its own.
 */
namespace Obsalin
{
    public class LeadTarget { }
}
