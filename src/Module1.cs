/*
 * Stand-in for the program's string hiding: SERT hands the text back as it is given.
 */
namespace Obsalin.Shared
{
    public static class Module1
    {
        public static string SERT(string s, int key) => s;
    }
}
