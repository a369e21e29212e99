/// <summary>
/// Holds two static flags shared across the process, one starting false and one true.
/// </summary>
public static class ScriptInjector
{
	public static bool _bCodeInjected;

	public static bool _bEditing = true;
}
