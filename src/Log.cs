/*
 * Declares an empty class; tests pass a list of it to SetData.
 */
namespace Obsalin
{
    public class Log { }
}
