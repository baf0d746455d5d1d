using CinemaDirector;

/// <summary>
/// The game's additions to Cinema Director reached from Lua.
/// </summary>
public static class CinemaSuite_Extension
{
	/// <summary>Prepares the trigger's cutscene ahead of playing it, so its start does not stall.</summary>
	public static void Preload(CutsceneTrigger trigger)
	{
		if (trigger != null && trigger.Cutscene != null)
		{
			trigger.Cutscene.Optimize();
		}
	}
}
