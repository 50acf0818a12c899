/*
 * Broadcasts a restart by level name to restartMe subscribers, if any.
 */
using System;

public static class GameManagerSingle {

	public static event Action<string> restartMe;

	public static void Restart(string name)
	{
		restartMe?.Invoke(name);
	}
}
