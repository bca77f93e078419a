/*
 * Declares an internal logger class whose only state is a private static on/off flag.
 */
namespace App.Logging
{
	internal class Logger
	{
		private static bool enabled;
	}
}
