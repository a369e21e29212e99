// Stand-in for the maker's updater, which Extractor starts from its own folder after an update
// was accepted: it only writes one line naming itself to Updater.log beside it and exits.
using System;
using System.IO;

internal static class Program
{
	private static void Main()
	{
		string folder = AppDomain.CurrentDomain.BaseDirectory;
		File.AppendAllText(Path.Combine(folder, "Updater.log"), "Updater stand-in started " + DateTime.Now.ToString("s") + Environment.NewLine);
	}
}
