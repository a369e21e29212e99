/*
 * Each test starts from a project holding three fields. Two fields come from a list link and one
 * comes from the detail page it leads to. The tests check saving, reopening and a rejected file.
 */
using System;
using System.IO;
using Xunit;

[Collection("form")]
public class ProjectTests
{
	private readonly FormFixture fixture;

	public ProjectTests(FormFixture fixture)
	{
		this.fixture = fixture;
		fixture.NewProject();
		fixture.Page("detail.html", "<p>Price</p>");
		fixture.Open(fixture.Page("project.html", "<ul><li><a href='detail.html'>Alpha</a></li></ul>"));
		fixture.RightClick(10, 15);
		fixture.Press("toolStripButton6");
		fixture.Press("toolStripButton13");
		// The button press navigates to the detail page, so the test waits for its title and for
		// the form to be idle before picking there.
		FormFixture.WaitUntil(() => fixture.Form.Text == "detail.html" && !(bool)fixture.Get("isBusy"));
		fixture.RightClick(10, 10);
		fixture.Press("toolStripButton10");
	}

	[Fact]
	public void SavedFieldsOpenAgainWithTypesByNumber()
	{
		string file = Path.Combine(fixture.Pages, "saved.xpr");
		fixture.Call("SaveProject", file);
		string[] before = { fixture.Describe(0), fixture.Describe(1), fixture.Describe(2) };
		fixture.NewProject();
		Assert.Equal(0, fixture.Elements().Count);
		fixture.Call("OpenProject", file);
		Assert.Equal(before, new string[] { fixture.Describe(0), fixture.Describe(1), fixture.Describe(2) });
		// The file holds the start address and then one tab-separated line per field: type number,
		// detail flag, name and path. Here Parent is 1, LinkDetailPage is 5 and Email is 9.
		// Removing \r lets either line ending pass.
		Assert.Equal(new Uri(Path.Combine(fixture.Pages, "project.html")).AbsoluteUri + "\n1\tFalse\tParent1\t/html/body/ul[1]/li[1]/a[1]\n5\tFalse\tLinkDetailPage1\t/html/body/ul[1]/li[1]/a[1]\n9\tTrue\tEmail1\t/html/body/p[1]\n", File.ReadAllText(file).Replace("\r", ""));
		Assert.Equal("Fields: 3", fixture.Form.Controls["label6"].Text);
	}

	[Fact]
	public void FileThatIsNoProjectShowsMessageAndKeepsFields()
	{
		string file = Path.Combine(fixture.Pages, "notes.xpr");
		File.WriteAllText(file, "http://example.com/\nsome notes");
		// BeginInvoke lets the message box appear without blocking this thread.
		fixture.Form.BeginInvoke(new Action(() => fixture.Call("OpenProject", file)));
		Assert.Contains("not an Extractor project", fixture.CloseMessage());
		// A rejected file leaves the three existing fields in place.
		Assert.Equal(3, fixture.Elements().Count);
	}
}
