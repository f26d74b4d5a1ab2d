/*
 * Holds one user record in a single data property of type OlxUserData.
 */
namespace Obsalin
{
	public class OlxUser
	{
		public OlxUserData data { get; set; }
	}
}
