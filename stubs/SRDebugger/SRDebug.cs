// Stand-in for SRDebugger (Stompy Robot; not in this repository): its in-game console is not part of the build, Init does nothing.
public static class SRDebug
{
	public static void Init()
	{
	}
}
