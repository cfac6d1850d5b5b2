/*
 * Adds a Remove extension on User that sets its Status to zero, then saves it.
 */
using FileBound;

namespace BelvaNo.Extensions.Filebound
{
	public static class UserExtensions
	{
		public static void Remove(this User user)
		{
			user.Status = 0;
			user.Save();
		}
	}
}
