/*
 * Each test begins with a new project showing a page with one linked list item. It then
 * right-clicks there and checks which fields the toolbar buttons add, how they are named, and the
 * message shown when nothing is selected.
 */
using System;
using Xunit;

[Collection("form")]
public class PickTests
{
	private readonly FormFixture fixture;

	public PickTests(FormFixture fixture)
	{
		this.fixture = fixture;
		// xUnit builds the class again for every test, so each test starts with no fields.
		fixture.NewProject();
		fixture.Open(fixture.Page("pick.html", "<ul><li><a href='detail.html'>Alpha</a></li></ul>"));
	}

	[Fact]
	public void RightClickedElementBecomesFieldOfButtonsType()
	{
		fixture.RightClick(10, 15);
		fixture.Press("toolStripButton8");
		Assert.Equal(1, fixture.Elements().Count);
		Assert.Equal("Link1 Link /html/body/ul[1]/li[1]/a[1] False", fixture.Describe(0));
		Assert.Equal("Fields: 1", fixture.Form.Controls["label6"].Text);
	}

	[Fact]
	public void NamesStayUniqueAfterRemovalAndDetailPagesTakeDetailTypes()
	{
		fixture.RightClick(10, 15);
		fixture.Press("toolStripButton7");
		fixture.Press("toolStripButton7");
		fixture.Call("RemoveElement", "TextNode1");
		fixture.Press("toolStripButton7");
		// After TextNode1 is removed, the next text field is expected to take the freed number 1
		// rather than 3.
		Assert.Equal("TextNode2", FormFixture.Member(fixture.Elements()[0], "Name"));
		Assert.Equal("TextNode1", FormFixture.Member(fixture.Elements()[1], "Name"));
		fixture.Open(fixture.Page("detail.html", "<p>Price</p>"));
		fixture.RightClick(10, 10);
		fixture.Press("toolStripMenuItem8");
		fixture.Press("toolStripMenuItem10");
		// Fields picked on the detail page carry True as their last value. The scroll field has no
		// path, hence the two spaces.
		Assert.Equal("ClickDetaiPage1 ClickDetaiPage /html/body/p[1] True", fixture.Describe(2));
		Assert.Equal("ScrollDetailPage1 ScrollDetailPage  True", fixture.Describe(3));
	}

	[Fact]
	public void NoSelectionShowsMessageAndAddsNoField()
	{
		// BeginInvoke is used because the message box blocks the UI thread until it is closed, so
		// Invoke would never return.
		fixture.Form.BeginInvoke(new Action(((System.Windows.Forms.ToolStripItem)fixture.Get("toolStripButton7")).PerformClick));
		Assert.Contains("Right-click an element", fixture.CloseMessage());
		Assert.Equal(0, fixture.Elements().Count);
	}
}
