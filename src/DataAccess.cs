/*
 * Downloads text from the address given to setConnection, and reads or writes key=value lines in
 * config files split by [section] headers. Both config methods trim each line and let a bracketed
 * line switch the current section. They then act on the first line in that section that starts
 * with key=.
 */
using System.Collections.Generic;
using System.IO;
using System.Net;

public class DataAccess
{
	private string connection = "";

	public void setConnection(string connectionString)
	{
		connection = connectionString;
	}

	public string ReadText()
	{
		using (WebClient client = new WebClient())
		{
			return client.DownloadString(connection);
		}
	}

	public string ReadConfig(string section, string key, string file)
	{
		string current = "";
		// A missing file reads as no lines, so the result is the empty string.
		foreach (string line in File.Exists(file) ? File.ReadAllLines(file) : new string[0])
		{
			string text = line.Trim();
			if (text.StartsWith("[") && text.EndsWith("]"))
			{
				current = text.Substring(1, text.Length - 2);
			}
			else if (current == section && text.StartsWith(key + "="))
			{
				return text.Substring(key.Length + 1);
			}
		}
		return "";
	}

	public void WriteConfig(string section, string key, string value, string file)
	{
		List<string> lines = new List<string>(File.Exists(file) ? File.ReadAllLines(file) : new string[0]);
		string current = "";
		int end = -1;
		for (int i = 0; i < lines.Count; i++)
		{
			string text = lines[i].Trim();
			if (text.StartsWith("[") && text.EndsWith("]"))
			{
				current = text.Substring(1, text.Length - 2);
			}
			else if (current == section && text.StartsWith(key + "="))
			{
				lines[i] = key + "=" + value;
				File.WriteAllLines(file, lines);
				return;
			}
			// The header line counts too, so the new key goes right after the section's last
			// non-blank line and before any blank line that parts it from the next section. For
			// example, with [Update], Servers=a and a blank line, Pending=1 lands at index 2.
			if (current == section && text != "")
			{
				end = i;
			}
		}
		// A section that is not found is appended, header first, at the end of the file.
		if (end < 0)
		{
			lines.Add("[" + section + "]");
			end = lines.Count - 1;
		}
		lines.Insert(end + 1, key + "=" + value);
		File.WriteAllLines(file, lines);
	}
}
