/*
 * Declares an empty class; tests add instances to a session's result list.
 */
namespace Obsalin
{
    public class Lead { }
}
