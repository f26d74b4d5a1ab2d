/*
 * Small string cuts that the forms use.
 */
namespace Obsalin
{
    public static class StringHelper
    {
        /// <summary>The first n characters, or the whole string when it is shorter.</summary>
        public static string Left(string s, int n) => s.Length <= n ? s : s.Substring(0, n);

        /// <summary>The last n characters, or the whole string when it is shorter.</summary>
        public static string Right(string s, int n) => s.Length <= n ? s : s.Substring(s.Length - n);

        /// <summary>The text between the first start and the next end after it; "" when either is missing.</summary>
        public static string GetBetween(string s, string start, string end)
        {
            int i = s.IndexOf(start);
            if(i < 0) return "";
            i += start.Length;
            int j = s.IndexOf(end, i);
            return j < 0 ? "" : s.Substring(i, j - i);
        }
    }
}
