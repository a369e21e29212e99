/*
 * Opens two generated pages in turn through the address box, then checks that the second page's
 * title and address show and that the navigation buttons become enabled.
 */
using System.Windows.Forms;
using Xunit;

[Collection("form")]
public class BrowseTests
{
	private readonly FormFixture fixture;

	public BrowseTests(FormFixture fixture)
	{
		this.fixture = fixture;
	}

	[Fact]
	public void TypedAddressLoadsPageAndShowsTitleAddressAndBack()
	{
		string first = fixture.Page("first.html", "<p>One</p>");
		string second = fixture.Page("second.html", "<p>Two</p>");
		fixture.Open(first);
		fixture.Open(second);
		// Page makes each file's title its own file name, so the window text is expected to equal
		// it.
		Assert.Equal("second.html", fixture.Form.Text);
		Assert.Equal(second, fixture.UI(() => ((ToolStripTextBox)fixture.Get("toolStripTextBox1")).Text));
		// The button states arrive with a later loading-state event, so this one is polled rather
		// than read at once.
		FormFixture.WaitUntil(() => (bool)fixture.UI(() => ((ToolStripButton)fixture.Get("toolStripButton1")).Enabled));
		Assert.True((bool)fixture.UI(() => ((ToolStripButton)fixture.Get("toolStripButton3")).Enabled));
	}
}
