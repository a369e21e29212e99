/*
 * Clicks the split container's splitter to check that it collapses the left pane to zero and
 * restores it on a second click, while a click elsewhere changes nothing.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

[Collection("form")]
public class WindowTests
{
	private readonly FormFixture fixture;

	public WindowTests(FormFixture fixture)
	{
		this.fixture = fixture;
	}

	[Fact]
	public void SplitterClickCollapsesAndSecondClickRestoresTheLeftPane()
	{
		SplitContainer split = (SplitContainer)fixture.Get("splitContainer1");
		int distance = (int)fixture.UI(() => split.SplitterDistance);
		for (int click = 1; click <= 2; click++)
		{
			// Reread each pass, since collapsing moves the splitter.
			Rectangle splitter = (Rectangle)fixture.UI(() => split.SplitterRectangle);
			fixture.Call("splitContainer1_MouseClick", split, new MouseEventArgs(MouseButtons.Left, 1, splitter.X + 2, splitter.Y + 10, 0));
			Assert.Equal(click == 1 ? 0 : distance, fixture.UI(() => split.SplitterDistance));
		}
		// This point lies past the restored splitter, so the distance must stay.
		fixture.Call("splitContainer1_MouseClick", split, new MouseEventArgs(MouseButtons.Left, 1, distance + 100, 10, 0));
		Assert.Equal(distance, fixture.UI(() => split.SplitterDistance));
	}
}
