/*
 * The tests check the update server list, config writing and version comparison. CheckServers is
 * called against a temporary Config.ini holding the given servers, and the attempt count and
 * warning it leaves are read back. The config and version tests use DataAccess and IsNewer
 * directly.
 */
using System;
using System.IO;
using Xunit;

[Collection("form")]
public class UpdateTests
{
	private readonly FormFixture fixture;

	public UpdateTests(FormFixture fixture)
	{
		this.fixture = fixture;
	}

	private string[] Check(string servers, string fallback)
	{
		// Config.ini beside the form's assembly is replaced for the call. The finally block
		// restores it even when the call throws.
		string config = Path.Combine(Path.GetDirectoryName(typeof(BrowserForm).Assembly.Location), "Config.ini");
		string kept = File.ReadAllText(config);
		try
		{
			File.WriteAllText(config, "[Update]\nServers=" + servers + "\nFallback=" + fallback + "\n");
			return (string[])fixture.Call("CheckServers");
		}
		finally
		{
			File.WriteAllText(config, kept);
		}
	}

	[Fact]
	public void ThirdServerAnswersAfterTwoFailedAttempts()
	{
		string version = Path.Combine(fixture.Pages, "version.txt");
		// The notes line keeps a literal backslash-n, which is expected back unchanged.
		File.WriteAllText(version, "1.0.1\r\nhttp://localhost:9/a\r\n2026-12-14\r\nNew\\nversion");
		// The two localhost:9 addresses are expected not to answer, while the third server is a
		// local file URI that does.
		string[] lines = Check("http://localhost:9/a,http://localhost:9/b," + new Uri(version).AbsoluteUri, "http://localhost:9/c");
		Assert.Equal(new string[] { "1.0.1", "http://localhost:9/a", "2026-12-14", "New\\nversion" }, lines);
		// Two failed attempts are counted before the third server answers.
		Assert.Equal(2, fixture.Get("connectionAttempts"));
	}

	[Fact]
	public void NoServerAnswersAfterFiveAttemptsAndTheFirstWarningStays()
	{
		Assert.Null(Check("http://localhost:9/a,http://localhost:9/b,http://127.0.0.1:9/c", "http://localhost:9/d"));
		Assert.Equal(5, fixture.Get("connectionAttempts"));
		// The warning that remains is the one set for the third server, which is followed by the
		// switch to the fallback.
		Assert.Equal("The update server 127.0.0.1 does not answer; trying the fallback server.", fixture.Get("connectionError"));
		Assert.Equal("http://localhost:9/d", fixture.Get("activeConnection"));
	}

	[Fact]
	public void ConfigWritesReadBackInTheirSections()
	{
		string file = Path.Combine(fixture.Pages, "test.ini");
		// Servers is replaced in place. Pending goes into Update rather than Other, even though
		// Other already has a Pending key. The New section is appended, and a key that is missing
		// reads as the empty string.
		File.WriteAllText(file, "[Update]\nServers=a\n\n[Other]\nPending=0\n");
		DataAccess data = new DataAccess();
		data.WriteConfig("Update", "Servers", "b,c", file);
		data.WriteConfig("Update", "Pending", "1", file);
		data.WriteConfig("New", "Key", "v", file);
		Assert.Equal("b,c", data.ReadConfig("Update", "Servers", file));
		Assert.Equal("1", data.ReadConfig("Update", "Pending", file));
		Assert.Equal("0", data.ReadConfig("Other", "Pending", file));
		Assert.Equal("v", data.ReadConfig("New", "Key", file));
		Assert.Equal("", data.ReadConfig("Other", "Key", file));
	}

	[Fact]
	public void OnlyAHigherVersionIsNewer()
	{
		Assert.True((bool)fixture.Call("IsNewer", "99.0"));
		// The "+" suffix is cut from ProductVersion, so this compares the bare version, and an
		// equal version does not count as newer.
		Assert.False((bool)fixture.Call("IsNewer", System.Windows.Forms.Application.ProductVersion.Split('+')[0]));
		Assert.False((bool)fixture.Call("IsNewer", "0.9.9"));
	}
}
