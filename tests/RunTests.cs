/*
 * The tests run whole scrapes from hand-written project files and compare the saved CSV text. They
 * also call the nested PageParser and the task dispatches directly through reflection. The
 * fixtures provide list pages linking to detail pages d1 to d4 and numbered pages p1 to p4.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

[Collection("form")]
public class RunTests
{
	private readonly FormFixture fixture;

	public RunTests(FormFixture fixture)
	{
		this.fixture = fixture;
		fixture.NewProject();
		fixture.Page("list2.html", "<ul><li><a href='d3.html'>Gamma</a></li></ul>");
		for (int i = 1; i <= 4; i++)
		{
			fixture.Page("d" + i + ".html", "<p>Price " + i + "</p>");
			// Each numbered page links to all four pages and names itself in its h2, so the output
			// shows which pages were visited.
			fixture.Page("p" + i + ".html", "<div><a href='p1.html'>1</a> <a href='p2.html'>2</a> <a href='p3.html'>3</a> <a href='p4.html'>4</a></div><h2>Page " + i + "</h2>");
		}
	}

	private string Run(string start, string fields, bool stop)
	{
		string project = Path.Combine(fixture.Pages, "run.xpr");
		File.WriteAllText(project, start + "\n" + fields);
		fixture.Call("OpenProject", project);
		// Clearing the label keeps a "Saved" text from an earlier run from ending the wait below.
		fixture.UI(() => fixture.Form.Controls["label8"].Text = "");
		fixture.Press("toolStripButton5");
		if (stop)
		{
			// Stop is clicked straight after Start, while the first page is still being read.
			fixture.UI(() => { ((Button)fixture.Get("button1")).PerformClick(); return null; });
		}
		FormFixture.WaitUntil(() => fixture.Form.Controls["label8"].Text.StartsWith("Saved"), 90);
		string text = fixture.Form.Controls["label8"].Text;
		// The output path is whatever follows " to " in the label text, since +4 skips those four
		// characters.
		return File.ReadAllText(text.Substring(text.IndexOf(" to ") + 4)).Replace("\r", "");
	}

	[Fact]
	public void StartWalksListDetailAndNextPagesIntoCsv()
	{
		string list = fixture.Page("list.html", "<ul><li><a href='d1.html'>Alpha</a> <b>&quot;10&quot;</b></li><li><a href='d2.html'>Beta</a></li></ul><a href='list2.html'>Next</a>");
		string csv = Run(list, "1\tFalse\tParent1\t/html/body/ul[1]/li[1]\n2\tFalse\tTextNode1\t/html/body/ul[1]/li[1]/a[1]\n2\tFalse\tTextNode2\t/html/body/ul[1]/li[1]/b[1]\n5\tFalse\tLinkDetailPage1\t/html/body/ul[1]/li[1]/a[1]\n7\tFalse\tNextPage1\t/html/body/a[1]\n2\tTrue\tTextNode3\t/html/body/p[1]", false);
		// Alpha's row holds the quoted 10 with its quotes doubled. Beta's li has no b element, so
		// its middle value is empty. Gamma comes from list2, which is reached through the Next
		// link.
		Assert.Equal("\"TextNode1\",\"TextNode2\",\"TextNode3\"\n\"Alpha\",\"\"\"10\"\"\",\"Price 1\"\n\"Beta\",\"\",\"Price 2\"\n\"Gamma\",\"\",\"Price 3\"\n", csv);
		// Running the whole scrape is expected to leave label4 at 0 and Start enabled again.
		Assert.Equal("0", fixture.Form.Controls["label4"].Text);
		Assert.True((bool)fixture.UI(() => ((ToolStripButton)fixture.Get("toolStripButton5")).Enabled));
	}

	[Fact]
	public void PageNumbersRunFromTheFirstBoxNumberToTheLast()
	{
		fixture.UI(() => ((ToolStripTextBox)fixture.Get("toolStripTextBox2")).Text = "2");
		fixture.UI(() => ((ToolStripTextBox)fixture.Get("toolStripTextBox3")).Text = "3");
		// With the boxes set to 2 and 3, rows come from pages 2 and 3 only, even though the start
		// page is p1.
		Assert.Equal("\"TextNode1\"\n\"Page 2\"\n\"Page 3\"\n", Run(new Uri(Path.Combine(fixture.Pages, "p1.html")).AbsoluteUri, "3\tFalse\tPageNumber1\t/html/body/div[1]/a[2]\n2\tFalse\tTextNode1\t/html/body/h2[1]", false));
	}

	[Fact]
	public void StopEndsTheRunAfterTheCurrentPage()
	{
		string list = fixture.Page("list.html", "<ul><li><a href='d1.html'>Alpha</a></li></ul><a href='list2.html'>Next</a>");
		// Only the first list page's row is saved, because the Next link is never followed after
		// Stop.
		Assert.Equal("\"TextNode1\"\n\"Alpha\"\n", Run(list, "2\tFalse\tTextNode1\t/html/body/ul[1]/li[1]/a[1]\n7\tFalse\tNextPage1\t/html/body/a[1]", true));
	}

	[Fact]
	public void ParserAppliesTheValueRuleOfEachType()
	{
		string source = "<html><body><ul><li><a href='a/1.html'>One  &amp;\n two</a><img src='/i.png'><span>write to me@example.com now</span><a href='mailto:x@example.org'>mail</a></li><li><i>x</i></li></ul></body></html>";
		// Each value list ends with "|" and an empty entry, because the parent path matches both
		// li elements and the second li lacks the element. TextNode collapses whitespace and
		// decodes entities. Property keeps the markup as it is. Link and Image become absolute
		// addresses. Email finds an address inside the text.
		string[] expected = { "TextNode:One & two|", "Link:http://example.com/list/a/1.html|", "Image:http://example.com/i.png|", "Email:me@example.com|", "Property:One  &amp;\n two|" };
		string[] paths = { "a[1]", "a[1]", "img[1]", "span[1]", "a[1]" };
		for (int i = 0; i < expected.Length; i++)
		{
			string type = expected[i].Substring(0, expected[i].IndexOf(':'));
			Assert.Equal(expected[i], type + ":" + string.Join("|", Parse(source, type, "/html/body/ul[1]/li[1]/" + paths[i], "/html/body/ul[1]/li[1]")));
		}
		// Without a parent, Email takes the address from a mailto link.
		Assert.Equal("x@example.org", Parse(source, "Email", "/html/body/ul[1]/li[1]/a[2]", null)[0]);
		// A path that matches nothing is expected to give one empty value, not an empty list.
		Assert.Equal("", Parse(source, "TextNode", "/html/body/p[1]", null)[0]);
	}

	[Fact]
	public void ACancelledScriptOrTextTaskEndsItsWaitAsAFailure()
	{
		// Task.FromCanceled requires a token that is already cancelled, which this one is.
		CancellationToken cancelled = new CancellationToken(true);
		Assert.Equal(false, Dispatch("BoolTaskDispatch", "Succeeded", Task.FromCanceled<bool>(cancelled)));
		Assert.Equal("", Dispatch("StringTaskDispatch", "Value", Task.FromCanceled<string>(cancelled)));
	}

	// Hands a finished task to a dispatch as RunScript and WaitFor do, and gives its outcome once it has finished.
	private object Dispatch(string name, string outcome, Task task)
	{
		// Builds the nested dispatch type with its non-public constructor and gives it the form as
		// Owner. It then waits up to five seconds for Finished before reading the outcome field.
		Type type = typeof(BrowserForm).GetNestedType(name, BindingFlags.NonPublic);
		object dispatch = Activator.CreateInstance(type, true);
		type.GetField("Owner").SetValue(dispatch, fixture.Form);
		type.GetMethod("Dispatch", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dispatch, new object[] { task });
		FormFixture.WaitUntil(() => (bool)type.GetField("Finished").GetValue(dispatch), 5);
		return type.GetField(outcome).GetValue(dispatch);
	}

	/// <summary>
	/// The parser is set up field by field, then Parse runs and GetResult returns the value list.
	/// </summary>
	private System.Collections.Generic.List<string> Parse(string source, string type, string path, string parentPath)
	{
		Type parserType = typeof(BrowserForm).GetNestedType("PageParser", BindingFlags.NonPublic);
		object parser = Activator.CreateInstance(parserType, true);
		parserType.GetField("Source").SetValue(parser, source);
		parserType.GetField("Address").SetValue(parser, "http://example.com/list/index.html");
		parserType.GetField("Element").SetValue(parser, Element(type, path));
		parserType.GetField("Parent").SetValue(parser, parentPath == null ? null : Element("Parent", parentPath));
		parserType.GetMethod("Parse", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(parser, null);
		return (System.Collections.Generic.List<string>)parserType.GetMethod("GetResult", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(parser, null);
	}

	private static object Element(string type, string path)
	{
		Type elementType = typeof(BrowserForm).GetNestedType("PageElement", BindingFlags.NonPublic);
		object element = Activator.CreateInstance(elementType, true);
		// The type name is parsed into the form's nested ElementType enum, so a name it lacks
		// throws.
		elementType.GetField("Type").SetValue(element, FormFixture.Enum(type));
		elementType.GetField("Path").SetValue(element, path);
		return element;
	}
}
