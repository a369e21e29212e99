/*
 * Hosts a Chromium browser in which the user picks page elements as named fields, then crawls the
 * site and saves the extracted values as CSV. PickElement asks the injected page script for the
 * current selection, and AddElement lists it in panel1. The Start button runs backgroundWorker1,
 * which does four things per result page: it opens startAddress and runs the delete, scroll and
 * click actions; it parses the page source with PageParser into markers, where one list matches
 * each entry of elements by index; it may visit detail pages; and it moves on through a next-page
 * click or a page number. The worker thread and browser events share isBusy, which WaitWhileBusy
 * polls after every navigation or click. Projects are plain text: the start address, then one
 * tab-separated line per field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using CefSharp;
using CefSharp.WinForms;
using HtmlAgilityPack;

public partial class BrowserForm : Form
{
	private SplitContainer splitContainer1;
	private Panel panel1;
	private Panel panel2;
	private Panel panel3;
	private Label label1;
	private PictureBox pictureBox1;
	private ToolStripContainer toolStripContainer1;
	private Label label2;
	private Label label3;
	private ToolStrip toolStrip1;
	private ToolStripButton toolStripButton1;
	private ToolStripButton toolStripButton2;
	private ToolStripTextBox toolStripTextBox1;
	private ToolStripButton toolStripButton3;
	private StatusStrip statusStrip1;
	private ToolStripStatusLabel toolStripStatusLabel1;
	private MenuStrip menuStrip1;
	private ToolStripMenuItem toolStripMenuItem1;
	private ToolStripMenuItem toolStripMenuItem2;
	private ToolStripSeparator toolStripSeparator1;
	private ToolStripMenuItem toolStripMenuItem3;
	private ToolStripSeparator toolStripSeparator2;
	private ToolStripMenuItem toolStripMenuItem4;
	private ToolStripSeparator toolStripSeparator3;
	private ToolStripMenuItem toolStripMenuItem5;
	private ToolStripSeparator toolStripSeparator4;
	private ToolStripMenuItem toolStripMenuItem6;
	private ToolStripMenuItem toolStripMenuItem7;
	private ToolStripMenuItem toolStripMenuItem8;
	private ToolStripSeparator toolStripSeparator5;
	private ToolStripMenuItem toolStripMenuItem9;
	private ToolStripSeparator toolStripSeparator6;
	private ToolStripMenuItem toolStripMenuItem10;
	private ToolStripMenuItem toolStripMenuItem11;
	private ToolStripMenuItem toolStripMenuItem12;
	private ToolStripSeparator toolStripSeparator7;
	private ToolStripMenuItem toolStripMenuItem13;
	private ToolStripSeparator toolStripSeparator8;
	private ToolStripMenuItem toolStripMenuItem14;
	private ToolStripSeparator toolStripSeparator9;
	private ToolStripMenuItem toolStripMenuItem15;
	private ToolStripSeparator toolStripSeparator10;
	private ToolStripMenuItem toolStripMenuItem16;
	private ToolStripMenuItem toolStripMenuItem17;
	private Label label4;
	private Label label5;
	private Label label6;
	private Label label7;
	private Label label8;
	private BackgroundWorker backgroundWorker1;
	private BackgroundWorker backgroundWorker2;
	private Label label9;
	private Button button1;
	private ToolStrip toolStrip2;
	private ToolStripButton toolStripButton4;
	private ToolStripSeparator toolStripSeparator11;
	private ToolStripButton toolStripButton5;
	private ToolStripSeparator toolStripSeparator12;
	private ToolStripButton toolStripButton6;
	private ToolStripSeparator toolStripSeparator13;
	private ToolStripButton toolStripButton7;
	private ToolStripSeparator toolStripSeparator14;
	private ToolStripButton toolStripButton8;
	private ToolStripSeparator toolStripSeparator15;
	private ToolStripButton toolStripButton9;
	private ToolStripSeparator toolStripSeparator16;
	private ToolStripButton toolStripButton10;
	private ToolStripSeparator toolStripSeparator17;
	private ToolStripButton toolStripButton11;
	private ToolStripSeparator toolStripSeparator18;
	private ToolStripButton toolStripButton12;
	private ToolStripSeparator toolStripSeparator19;
	private ToolStripButton toolStripButton13;
	private ToolStripSeparator toolStripSeparator20;
	private ToolStripButton toolStripButton14;
	private ToolStripSeparator toolStripSeparator21;
	private ToolStripButton toolStripButton15;
	private ToolStripSeparator toolStripSeparator22;
	private ToolStripButton toolStripButton16;
	private ToolStripSeparator toolStripSeparator23;
	private ToolStripButton toolStripButton17;
	private ToolStripSeparator toolStripSeparator24;
	private ToolStripTextBox toolStripTextBox2;
	private ToolStripTextBox toolStripTextBox3;
	private ToolStripSeparator toolStripSeparator25;

	/// <summary>
	/// Created in BrowserForm_Load rather than in the constructor, so it is null until Load runs;
	/// the resize handler checks for that.
	/// </summary>
	private ChromiumWebBrowser browser;

	/// <summary>
	/// Points at the most recently constructed form.
	/// </summary>
	private static BrowserForm mainWindow;

	private DataAccess dataAccess = new DataAccess();

	/// <summary>
	/// Read once at Load; when true, backgroundWorker1 errors are shown in a message box instead of
	/// being dropped silently.
	/// </summary>
	private bool debugMode;

	private string pageSource = "";

	private Thread injectionThread;

	/// <summary>
	/// Set true before a navigation or scripted click; WaitWhileBusy polls it and then forces it
	/// false, and UpdateLoadingState copies its busy argument into it once loading ends.
	/// </summary>
	private bool isBusy;

	private bool isLoading;

	/// <summary>
	/// Checked by the crawl between result pages and between detail pages; set by the Stop button
	/// and when the form closes.
	/// </summary>
	private bool stopRequested;

	/// <summary>
	/// Detail-page URLs collected during a run, each added once with the value 0. VisitDetailPages
	/// takes the first entry whose value is 0 as the next page to open.
	/// </summary>
	private Dictionary<string, int> entryStates = new Dictionary<string, int>();

	/// <summary>
	/// URL of the detail page being visited, or null between visits.
	/// </summary>
	private string currentEntryKey;

	/// <summary>
	/// The detail-page loop in VisitDetailPages keeps running only while this is true, and re-reads
	/// it after each Invoke of applier.UpdateState.
	/// </summary>
	private bool entriesComplete;

	/// <summary>
	/// Ordered as picked; index i here matches markers[i] and the column order of the CSV.
	/// </summary>
	private List<PageElement> elements = new List<PageElement>();

	/// <summary>
	/// One value list per element, rebuilt empty at each start; values from each page are appended
	/// to the list with the same index.
	/// </summary>
	private List<List<string>> markers = new List<List<string>>();

	/// <summary>
	/// Fixed by the first pick or by an opened project. Navigate falls back to it for an empty
	/// address, and OnDetailPage compares the address box against it.
	/// </summary>
	private string startAddress = "";

	/// <summary>
	/// Empty means the project has not been saved yet, so Save falls through to Save As.
	/// </summary>
	private string projectFile = "";

	/// <summary>
	/// Panel1 width remembered when the splitter is collapsed, so a second click can restore it.
	/// </summary>
	private int splitterDistance;

	/// <summary>
	/// CheckServers resets it to 0 and keeps trying while it is below 5.
	/// </summary>
	private int connectionAttempts;

	private string connectionString = "";

	private string connectionError = "";

	private string serverName = "";

	private string activeConnection = "";

	private string fallbackConnection = "";

	/// <summary>
	/// One-based positions in the comma-separated server list read by BuildConnection; CheckServers
	/// cycles through them as 1, 2, 3, 1.
	/// </summary>
	private int firstServer = 1;

	private int secondServer = 2;

	private int thirdServer = 3;

	public BrowserForm()
	{
		InitializeComponent();
		// Runs after InitializeComponent, so the static reference only ever sees a form whose
		// controls already exist.
		mainWindow = this;
	}

	private sealed partial class ResultApplier
	{
		/// <summary>
		/// Carries the form and a URL argument into actions invoked on the UI thread; OpenPage
		/// passes the page to open in Argument.
		/// </summary>
		public BrowserForm Owner;

		public string Argument;
	}

	/// <summary>
	/// Holds a lazily cached predicate that selects entries with value 0; VisitDetailPages uses it
	/// to pick the next detail URL.
	/// </summary>
	private sealed class CachedDelegates
	{
		public static readonly CachedDelegates Instance = new CachedDelegates();

		public static Func<KeyValuePair<string, int>, bool> EntryPredicate;

		internal bool SelectEntry(KeyValuePair<string, int> x)
		{
			return x.Value == 0;
		}
	}

	/// <summary>
	/// One picked field. Detail is true when the field was picked on a page other than
	/// startAddress, so it is parsed on detail pages rather than on result pages.
	/// </summary>
	private sealed class PageElement
	{
		public string Name;

		public ElementType Type;

		public string Path;

		public bool Detail;
	}

	/// <summary>
	/// Extracts the values of one element from a page source with HtmlAgilityPack XPath queries,
	/// resolving links against Address. Parse fills the list that GetResult returns.
	/// </summary>
	private sealed class PageParser
	{
		public string Source;

		public string Address;

		public PageElement Element;

		public PageElement Parent;

		private List<string> result = new List<string>();

		internal void Parse()
		{
			HtmlAgilityPack.HtmlDocument document = new HtmlAgilityPack.HtmlDocument();
			document.LoadHtml(Source);
			// With no parent element, the field yields exactly one value: that of the first node
			// matching its path, or "" if none matches.
			if (Parent == null)
			{
				result.Add(ValueOf(document.DocumentNode.SelectSingleNode(Element.Path)));
				return;
			}
			// Turns the field path into one relative to the picked record. For example, parent
			// "/html/body/ul/li[3]" and field "/html/body/ul/li[3]/a" give "./a", and an equal
			// path gives ".". A path outside the parent stays absolute, so it is evaluated from
			// the document root and yields the same node for every record.
			string path = Element.Path.StartsWith(Parent.Path + "/") ? "." + Element.Path.Substring(Parent.Path.Length) : (Element.Path == Parent.Path ? "." : Element.Path);
			// Dropping the parent's last index selects all its siblings as records:
			// "/html/body/ul/li[3]" becomes "/html/body/ul/li", which matches every li. When
			// nothing matches, SelectNodes returns null and no values are added.
			HtmlNodeCollection records = document.DocumentNode.SelectNodes(DropLastIndex(Parent.Path));
			if (records != null)
			{
				foreach (HtmlNode record in records)
				{
					result.Add(ValueOf(record.SelectSingleNode(path)));
				}
			}
		}

		internal List<string> GetResult()
		{
			return result;
		}

		private string ValueOf(HtmlNode node)
		{
			// A missing node still yields "", so each record keeps its own row in the column.
			if (node == null)
			{
				return "";
			}
			switch (Element.Type)
			{
			case ElementType.Link:
			case ElementType.LinkDetailPage:
				return Absolute(node.GetAttributeValue("href", ""));
			case ElementType.Image:
				return Absolute(node.GetAttributeValue("src", ""));
			case ElementType.Email:
			{
				string href = node.GetAttributeValue("href", "");
				// The email is taken from the visible text first; only if no address appears there
				// is the mailto: prefix stripped from href, and anything else yields "".
				Match match = Regex.Match(HtmlEntity.DeEntitize(node.InnerText), Strings.EmailPattern);
				if (match.Success)
				{
					return match.Value;
				}
				return href.StartsWith(Strings.MailtoPrefix, StringComparison.OrdinalIgnoreCase) ? href.Substring(Strings.MailtoPrefix.Length) : "";
			}
			case ElementType.Property:
				return node.InnerHtml;
			default:
				// Decodes entities and collapses every whitespace run into a single space, so "
				// a\n  b " becomes "a b".
				return Regex.Replace(HtmlEntity.DeEntitize(node.InnerText), "\\s+", " ").Trim();
			}
		}

		private string Absolute(string link)
		{
			Uri uri;
			// Relative links are resolved against the page address: a page at /list/p1 with href
			// "item?id=5" gives /list/item?id=5. Empty or unresolvable links are returned
			// unchanged.
			if (link == "" || !Uri.TryCreate(new Uri(Address), HtmlEntity.DeEntitize(link), out uri))
			{
				return link;
			}
			return uri.AbsoluteUri;
		}
	}

	private static string DropLastIndex(string path)
	{
		// Removes only a trailing index: "/ul/li[3]" becomes "/ul/li", while "/div[2]/a" is left
		// unchanged.
		return Regex.Replace(path, "\\[\\d+\\]$", "");
	}

	private static bool IsValueField(PageElement element)
	{
		// Only these five types become CSV columns. Parent, paging, detail-link, back and the
		// click, delete and scroll types steer the crawl instead.
		return element.Type == ElementType.TextNode || element.Type == ElementType.Link || element.Type == ElementType.Image || element.Type == ElementType.Email || element.Type == ElementType.Property;
	}

	private static string GetAppDirectory()
	{
		// Ends with a separator so that callers can append a file or folder name directly.
		return Path.GetDirectoryName(typeof(BrowserForm).Assembly.Location) + Path.DirectorySeparatorChar;
	}

	private string ReadSetting(string section, string key)
	{
		return dataAccess.ReadConfig(section, key, GetAppDirectory() + Strings.SettingsFileName);
	}

	private void WriteSetting(string section, string key, string value, string file)
	{
		dataAccess.WriteConfig(section, key, value, file);
	}

	/// <summary>
	/// Sets up the browser after the Mono layout tweaks, attaches its events, and then calls the
	/// two resize handlers once by hand so the new browser and label7 get their initial size and
	/// place.
	/// </summary>
	private void BrowserForm_Load(object sender, EventArgs e)
	{
		debugMode = ReadSetting(Strings.DebugSection, Strings.DebugKey) == Strings.SettingsValue;
		splitterDistance = splitContainer1.SplitterDistance;
		panel3.Visible = false;
		// Mono paints a transparent strip black: give it the window's colour that it would show.
		statusStrip1.BackColor = BackColor;
		// Mono lays a strip's text box out at the width of its minimum size.
		toolStripTextBox2.TextBox.MinimumSize = toolStripTextBox2.Size;
		toolStripTextBox3.TextBox.MinimumSize = toolStripTextBox3.Size;
		toolStripContainer1.Dock = DockStyle.Fill;
		browser = new ChromiumWebBrowser(ReadSetting(Strings.BrowserSection, Strings.HomeKey));
		toolStripContainer1.ContentPanel.Controls.Add(browser);
		browser.AddressChanged += browser_AddressChanged;
		browser.TitleChanged += browser_TitleChanged;
		browser.StatusMessage += browser_StatusMessage;
		browser.LoadingStateChanged += browser_LoadingStateChanged;
		toolStripContainer1_Resize(this, EventArgs.Empty);
		statusStrip1_Resize(this, EventArgs.Empty);
		RefreshControls(true, true);
	}

	private void BrowserForm_FormClosing(object sender, FormClosingEventArgs e)
	{
		// Setting this first lets the crawl loops stop at their next check.
		stopRequested = true;
		if (browser != null)
		{
			browser.Dispose();
		}
	}

	private void browser_AddressChanged(object sender, AddressChangedEventArgs e)
	{
		// Browser events may arrive off the form's thread, so each handler packs its arguments
		// into a small object and hands that object's method to UiDispatcher.RunOnUi.
		AddressUpdater updater = new AddressUpdater();
		updater.Owner = this;
		updater.AddressState = e;
		UiDispatcher.RunOnUi(this, new Action(updater.ApplyAddress));
	}

	private void browser_TitleChanged(object sender, TitleChangedEventArgs e)
	{
		TitleUpdater updater = new TitleUpdater();
		updater.Owner = this;
		updater.TitleState = e;
		UiDispatcher.RunOnUi(this, new Action(updater.ApplyTitle));
	}

	private void browser_StatusMessage(object sender, StatusMessageEventArgs e)
	{
		StatusTextUpdater updater = new StatusTextUpdater();
		updater.Owner = this;
		updater.Status = e;
		UiDispatcher.RunOnUi(this, new Action(updater.ApplyStatus));
	}

	[AsyncStateMachine(typeof(LoadStateMachine))]
	private void browser_LoadingStateChanged(object sender, LoadingStateChangedEventArgs e)
	{
		// The handling is done by LoadStateMachine, which is started here with the event
		// arguments; the event returns without waiting for it.
		LoadStateMachine stateMachine = default(LoadStateMachine);
		stateMachine.Builder = AsyncVoidMethodBuilder.Create();
		stateMachine.Browser = this;
		stateMachine.args = e;
		stateMachine.State = -1;
		stateMachine.Builder.Start(ref stateMachine);
	}

	[AsyncStateMachine(typeof(GetSourceStateMachine))]
	private Task<string> GetSource()
	{
		// Returns the task of GetSourceStateMachine. The crawl waits on it through WaitFor and
		// feeds the resulting string to PageParser as HTML.
		GetSourceStateMachine stateMachine = default(GetSourceStateMachine);
		stateMachine.Builder = AsyncTaskMethodBuilder<string>.Create();
		stateMachine.Browser = this;
		stateMachine.State = -1;
		stateMachine.Builder.Start(ref stateMachine);
		return stateMachine.Builder.Task;
	}

	[AsyncStateMachine(typeof(GetTextStateMachine))]
	private Task<string> GetText()
	{
		// The crawl waits on this task's text before and after a paging click; unchanged text
		// means the click did not move to a new page.
		GetTextStateMachine stateMachine = default(GetTextStateMachine);
		stateMachine.Builder = AsyncTaskMethodBuilder<string>.Create();
		stateMachine.Browser = this;
		stateMachine.State = -1;
		stateMachine.Builder.Start(ref stateMachine);
		return stateMachine.Builder.Task;
	}

	private void SetCanGoBack(bool canGoBack)
	{
		BackEnabler enabler = new BackEnabler();
		enabler.Owner = this;
		enabler.CanGoBack = canGoBack;
		UiDispatcher.RunOnUi(this, new Action(enabler.ApplyBackEnabled));
	}

	private void SetCanGoForward(bool canGoForward)
	{
		ForwardEnabler enabler = new ForwardEnabler();
		enabler.Owner = this;
		enabler.CanGoForward = canGoForward;
		UiDispatcher.RunOnUi(this, new Action(enabler.ApplyForwardEnabled));
	}

	private void SetLoading(bool loading)
	{
		// The go button stays disabled while a page is loading.
		toolStripButton3.Enabled = !loading;
	}

	private void UpdateLoadingState(bool loading, bool busy)
	{
		isLoading = loading;
		// isBusy is updated only when loading ends, so a busy flag set before a click survives the
		// loading-start event; a false busy value here ends WaitWhileBusy.
		if (!loading)
		{
			isBusy = busy;
		}
	}

	private void InjectScripts()
	{
		// Evaluates the page script together with the current editing flag, blocks until that
		// finishes, and then marks the code as injected. It clears injectionThread so a later
		// injection can start another thread.
		while (!ScriptInjector._bCodeInjected)
		{
			browser.EvaluateScriptAsync(Strings.PageScript + Strings.EditingScript + (ScriptInjector._bEditing ? Strings.TrueValue : Strings.FalseValue)).Wait();
			ScriptInjector._bCodeInjected = true;
		}
		injectionThread = null;
	}

	private void Navigate(string url)
	{
		// An empty address box loads the project's start address.
		browser.Load(url == "" ? startAddress : url);
	}

	private void toolStripButton1_Click(object sender, EventArgs e)
	{
		browser.Back();
	}

	private void toolStripButton2_Click(object sender, EventArgs e)
	{
		browser.Forward();
	}

	private void toolStripButton3_Click(object sender, EventArgs e)
	{
		Navigate(toolStripTextBox1.Text);
	}

	private void toolStripTextBox1_KeyUp(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Enter)
		{
			Navigate(toolStripTextBox1.Text);
		}
	}

	private static string ResponseText(Task<JavascriptResponse> task)
	{
		// A result that is not a string becomes "".
		return (task.Result.Result as string) ?? "";
	}

	private static bool ResponseSucceeded(Task<JavascriptResponse> task)
	{
		// Success requires both that the call succeeded and that the script returned TrueValue.
		return task.Result.Success && Strings.TrueValue.Equals(task.Result.Result);
	}

	private string EvaluateText(string script)
	{
		// Blocks through WaitFor until the script's string result arrives.
		return WaitFor(browser.EvaluateScriptAsync(script).ContinueWith(new Func<Task<JavascriptResponse>, string>(ResponseText)));
	}

	private static string ClickScript(string path)
	{
		return Strings.ClickScriptStart + path + Strings.ScriptEnd;
	}

	private static string PageNumberScript(string path, int page)
	{
		// Strips the path's last index so the script receives the path shared by all page-number
		// links, followed by the page wanted; for example, ".../a[4]" with page 3 becomes ".../a"
		// and 3.
		return Strings.PageNumberScriptStart + DropLastIndex(path) + Strings.ScriptArgumentSeparator + page + Strings.ScriptEnd;
	}

	private void EnableControls(bool enabled)
	{
		ControlsEnabler enabler = new ControlsEnabler();
		enabler.Owner = this;
		enabler.IsEnabled = enabled;
		// Calls ApplyEnabledState directly rather than through a dispatcher; both callers run on
		// the UI thread.
		enabler.ApplyEnabledState();
	}

	private string WaitFor(Task<string> task)
	{
		StringTaskDispatch dispatch = new StringTaskDispatch();
		dispatch.Owner = this;
		// The continuation reports through dispatch. The loop below polls Finished, pumping
		// messages when it runs on the UI thread, so the form stays responsive while it waits.
		task.ContinueWith(new Action<Task<string>>(dispatch.Dispatch));
		while (!dispatch.Finished)
		{
			Pause();
		}
		return dispatch.Value;
	}

	private bool RunScript(string script)
	{
		BoolTaskDispatch dispatch = new BoolTaskDispatch();
		dispatch.Owner = this;
		browser.EvaluateScriptAsync(script).ContinueWith(new Func<Task<JavascriptResponse>, bool>(ResponseSucceeded)).ContinueWith(new Action<Task<bool>>(dispatch.Dispatch));
		while (!dispatch.Finished)
		{
			Pause();
		}
		return dispatch.Succeeded;
	}

	private void Pause()
	{
		// Pumps window messages only on the UI thread; on the worker thread it just sleeps 20 ms
		// per round.
		if (!InvokeRequired)
		{
			Application.DoEvents();
		}
		Thread.Sleep(20);
	}

	private void SetEditingEnabled(bool enabled)
	{
		// Stores the flag in ScriptInjector so a later re-injection uses the same editing state.
		ScriptInjector._bEditing = enabled;
		browser.ExecuteScriptAsync(Strings.EditingScript + (enabled ? Strings.TrueValue : Strings.FalseValue));
		// These are the ten pick buttons and three pick menu items; picking is off while a crawl
		// runs.
		foreach (ToolStripItem item in new ToolStripItem[] { toolStripButton6, toolStripButton7, toolStripButton8, toolStripButton9, toolStripButton10, toolStripButton11, toolStripButton12, toolStripButton13, toolStripButton14, toolStripButton15, toolStripMenuItem8, toolStripMenuItem9, toolStripMenuItem10 })
		{
			item.Enabled = enabled;
		}
	}

	private bool OnDetailPage()
	{
		// True only when a start address exists and the address box shows a different page.
		return startAddress != "" && toolStripTextBox1.Text != startAddress;
	}

	private void PickElement(ElementType type)
	{
		// Scroll types need no selection, so they keep these empty parts.
		string[] selection = new string[] { "", "", "", "" };
		if (type != ElementType.ScrollSearchPage && type != ElementType.ScrollDetailPage)
		{
			// The selection script returns tab-separated parts: [0] is the path and [2] is the
			// link URL used below. The split limit of 4 keeps any further tabs inside the last
			// part.
			selection = EvaluateText(Strings.SelectionScript).Split(new char[] { '\t' }, 4);
			if (selection.Length < 4)
			{
				MessageBox.Show(this, Strings.NoSelectionMessage, Strings.InfoCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
		}
		if (elements.Count == 0)
		{
			// The first field picked fixes the page from which every crawl starts.
			startAddress = toolStripTextBox1.Text;
		}
		PageElement element = new PageElement();
		element.Type = type;
		element.Path = selection[0];
		element.Detail = OnDetailPage();
		PageFilterClosure closure = new PageFilterClosure();
		int number = 1;
		closure.Needle = type.ToString() + number;
		// Tries "Link1", "Link2" and so on, keeping the first candidate for which
		// closure.MatchesFirst finds no existing element.
		while (elements.Any(closure.FirstPredicate ?? (closure.FirstPredicate = closure.MatchesFirst)))
		{
			number++;
			closure.Needle = type.ToString() + number;
		}
		element.Name = closure.Needle;
		AddElement(element);
		// Follows the picked detail link, so fields picked next land on a detail page and get
		// Detail set to true.
		if (type == ElementType.LinkDetailPage && selection[2] != "")
		{
			Navigate(selection[2]);
		}
	}

	private void AddElement(PageElement element)
	{
		elements.Add(element);
		Label label = new Label();
		label.AutoSize = true;
		label.Cursor = Cursors.Hand;
		label.Text = element.Name;
		// Labels are stacked 18 px apart from y = 4, so the third label sits at y = 40, and the
		// panel grows to 8 + 18 per field.
		label.Location = new Point(4, 4 + 18 * (elements.Count - 1));
		label.Click += fieldLabel_Click;
		panel1.Controls.Add(label);
		panel1.Height = 8 + 18 * elements.Count;
		RefreshControls(true, true);
	}

	private void fieldLabel_Click(object sender, EventArgs e)
	{
		string name = ((Label)sender).Text;
		if (MessageBox.Show(this, Strings.RemoveFieldStart + name + Strings.RemoveFieldEnd, Strings.InfoCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
		{
			RemoveElement(name);
		}
	}

	private void RemoveElement(string name)
	{
		TextMatchFilter filter = new TextMatchFilter();
		filter.Text = name;
		List<PageElement> kept = new List<PageElement>(elements);
		// Removes every element that filter.MatchesText matches from a copy, then redraws the
		// whole panel so the labels close up.
		kept.RemoveAll(new Predicate<PageElement>(filter.MatchesText));
		ShowElements(kept);
	}

	private void ShowElements(List<PageElement> list)
	{
		elements = new List<PageElement>();
		// Copies the control list first, because disposing a control removes it from the
		// collection being walked.
		foreach (Control control in panel1.Controls.Cast<Control>().ToList())
		{
			control.Dispose();
		}
		panel1.Height = 0;
		foreach (PageElement element in list)
		{
			// AddElement appends to the new, emptied list, so the final order follows the list
			// that was passed in.
			AddElement(element);
		}
		RefreshControls(true, true);
	}

	private void RefreshControls(bool counters, bool buttons)
	{
		if (counters)
		{
			int records = 0;
			foreach (List<string> values in markers)
			{
				// The record count shown is the length of the longest value list.
				records = Math.Max(records, values.Count);
			}
			label6.Text = Strings.FieldsLabel + elements.Count;
			label4.Text = records.ToString();
		}
		if (buttons)
		{
			toolStripButton5.Enabled = elements.Count > 0 && !backgroundWorker1.IsBusy;
			// The page-range boxes are shown only when a PageNumber element exists.
			toolStripTextBox2.Visible = FindElement(ElementType.PageNumber) != null;
			toolStripTextBox3.Visible = toolStripTextBox2.Visible;
		}
	}

	private PageElement FindElement(ElementType type)
	{
		// Returns the first element of the type; the crawl ignores any later ones of the same
		// type.
		foreach (PageElement element in elements)
		{
			if (element.Type == type)
			{
				return element;
			}
		}
		return null;
	}

	private void toolStripButton6_Click(object sender, EventArgs e)
	{
		PickElement(ElementType.Parent);
	}

	private void toolStripButton7_Click(object sender, EventArgs e)
	{
		PickElement(ElementType.TextNode);
	}

	private void toolStripButton8_Click(object sender, EventArgs e)
	{
		PickElement(ElementType.Link);
	}

	private void toolStripButton9_Click(object sender, EventArgs e)
	{
		PickElement(ElementType.Image);
	}

	private void toolStripButton10_Click(object sender, EventArgs e)
	{
		PickElement(ElementType.Email);
	}

	private void toolStripButton11_Click(object sender, EventArgs e)
	{
		PickElement(ElementType.Property);
	}

	private void toolStripButton12_Click(object sender, EventArgs e)
	{
		PickElement(ElementType.PageNumber);
	}

	private void toolStripButton13_Click(object sender, EventArgs e)
	{
		PickElement(ElementType.LinkDetailPage);
	}

	private void toolStripButton14_Click(object sender, EventArgs e)
	{
		PickElement(ElementType.NextPage);
	}

	private void toolStripButton15_Click(object sender, EventArgs e)
	{
		PickElement(ElementType.ClickBack);
	}

	private void toolStripMenuItem8_Click(object sender, EventArgs e)
	{
		// The detail variant is chosen when the browser is away from the start page.
		PickElement(OnDetailPage() ? ElementType.ClickDetaiPage : ElementType.ClickSearchPage);
	}

	private void toolStripMenuItem9_Click(object sender, EventArgs e)
	{
		PickElement(OnDetailPage() ? ElementType.DeleteDetailPage : ElementType.DeleteSearchPage);
	}

	private void toolStripMenuItem10_Click(object sender, EventArgs e)
	{
		PickElement(OnDetailPage() ? ElementType.ScrollDetailPage : ElementType.ScrollSearchPage);
	}

	private void toolStripTextBox2_KeyPress(object sender, KeyPressEventArgs e)
	{
		// Lets only digits and control keys such as Backspace into the page box.
		e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
	}

	private void toolStripButton5_Click(object sender, EventArgs e)
	{
		EnableControls(false);
		SetEditingEnabled(false);
		markers.Clear();
		foreach (PageElement element in elements)
		{
			// Adds one list per element, including those that are not value fields, so indices
			// stay aligned with elements.
			markers.Add(new List<string>());
		}
		entryStates.Clear();
		currentEntryKey = null;
		stopRequested = false;
		int first;
		int last;
		// A box that is empty or not a number leaves 0 here.
		int.TryParse(toolStripTextBox2.Text, out first);
		int.TryParse(toolStripTextBox3.Text, out last);
		backgroundWorker1.RunWorkerAsync(new int[] { first, last });
		RefreshControls(true, true);
	}

	private void button1_Click(object sender, EventArgs e)
	{
		stopRequested = true;
	}

	/// <summary>
	/// Runs on the worker thread, and every UI change goes through Invoke. Each pass handles one
	/// result page: it runs that page's actions, parses it, visits its detail pages and then pages
	/// on. With pages 2 to 4 picked by number, it jumps to page 2, parses it, clicks pages 3 and 4,
	/// and stops once page becomes 5.
	/// </summary>
	private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
	{
		int[] pages = (int[])e.Argument;
		int page = pages[0];
		PageElement link = FindElement(ElementType.LinkDetailPage);
		PageElement next = FindElement(ElementType.NextPage);
		PageElement numbers = FindElement(ElementType.PageNumber);
		OpenPage(startAddress);
		// With page numbers but no next button, the crawl first jumps to the first requested page;
		// if that click fails, the run ends with nothing parsed.
		if (next == null && numbers != null && page > 1 && !ClickAndWait(PageNumberScript(numbers.Path, page)))
		{
			return;
		}
		for (int count = 1; ; count++)
		{
			string address = EvaluateText(Strings.AddressScript);
			AddressTextSetter addressSetter = new AddressTextSetter();
			addressSetter.Owner = this;
			addressSetter.Address = address;
			Invoke(new Action(addressSetter.SetAddressText));
			LabelTextSetter progress = new LabelTextSetter();
			progress.Owner = this;
			progress.Text = Strings.ProgressText + count;
			Invoke(new Action(progress.SetLabelText));
			RunActions(ElementType.DeleteSearchPage, ElementType.ScrollSearchPage, ElementType.ClickSearchPage);
			string source = WaitFor(GetSource());
			ParsePage(source, address, false);
			if (link != null)
			{
				VisitDetailPages(NewParser(source, address, link, FindElement(ElementType.Parent)));
			}
			// Read after the detail pages have been visited, once the browser is back on the
			// result page.
			string before = WaitFor(GetText());
			page++;
			// Stops on request, or, without a next button, when there are no page numbers or the
			// next page would pass the last one asked for.
			if (stopRequested || (next == null && (numbers == null || page > pages[1])))
			{
				break;
			}
			// Stops when the click fails or the page text stays the same, which is taken to mean
			// the last page has been reached.
			if (!ClickAndWait(next != null ? ClickScript(next.Path) : PageNumberScript(numbers.Path, page)) || WaitFor(GetText()) == before)
			{
				break;
			}
		}
	}

	private void OpenPage(string url)
	{
		ResultApplier applier = new ResultApplier();
		applier.Owner = this;
		applier.Argument = url;
		// Raises the busy flag and starts the navigation on the UI thread, then waits for the load
		// to finish.
		Invoke(new Action(applier.MarkBusy));
		Invoke(new Action(applier.NavigateTo));
		WaitWhileBusy();
	}

	private bool ClickAndWait(string script)
	{
		// Set before the script runs, so a load started by the click is waited out; a failed
		// script returns false without waiting.
		isBusy = true;
		if (!RunScript(script))
		{
			return false;
		}
		WaitWhileBusy();
		return true;
	}

	private void WaitWhileBusy()
	{
		// Waits at most 300 × 100 ms = 30 s, then clears the flag whether or not loading has
		// ended.
		for (int i = 0; isBusy && i < 300; i++)
		{
			Thread.Sleep(100);
		}
		isBusy = false;
	}

	/// <summary>
	/// Runs the page actions in pick order. Delete scripts run back to back; each scroll or click
	/// is followed by a 1 s pause so the page can react, and script results are ignored.
	/// </summary>
	private void RunActions(ElementType delete, ElementType scroll, ElementType click)
	{
		foreach (PageElement element in elements)
		{
			if (element.Type == delete)
			{
				RunScript(Strings.DeleteScriptStart + element.Path + Strings.ScriptEnd);
			}
			else if (element.Type == scroll || element.Type == click)
			{
				RunScript(element.Type == scroll ? Strings.ScrollScript : ClickScript(element.Path));
				Thread.Sleep(1000);
			}
		}
	}

	private PageParser NewParser(string source, string address, PageElement element, PageElement parent)
	{
		PageParser parser = new PageParser();
		parser.Source = source;
		parser.Address = address;
		parser.Element = element;
		parser.Parent = parent;
		return parser;
	}

	private void ParsePage(string source, string address, bool detail)
	{
		// Result-page fields are parsed relative to the Parent element, giving one value per
		// record; detail-page fields have no parent, giving one value per visited page.
		PageElement parent = detail ? null : FindElement(ElementType.Parent);
		for (int i = 0; i < elements.Count; i++)
		{
			if (IsValueField(elements[i]) && elements[i].Detail == detail)
			{
				IndexedParserRunner runner = new IndexedParserRunner();
				runner.Parser = NewParser(source, address, elements[i], parent);
				runner.Context = new ParseContext();
				runner.Context.Index = i;
				runner.Context.Owner = this;
				// Each field is parsed on the thread pool while this thread waits, and the result
				// is then applied on the UI thread.
				Task.Run(new Action(runner.RunParse)).Wait();
				Invoke(new Action(runner.ApplyIndex));
			}
		}
	}

	private void ApplyParseResult(List<string> values, int index)
	{
		// Appends to the field's column; columns may end up with different lengths, and the CSV
		// pads them.
		markers[index].AddRange(values);
	}

	private void VisitDetailPages(PageParser links)
	{
		ParserRunner runner = new ParserRunner();
		runner.Parser = links;
		Task.Run(new Action(runner.Run)).Wait();
		// Each link URL is recorded only once, so the same detail page found again on a later
		// result page is not added twice.
		foreach (string url in links.GetResult())
		{
			if (!entryStates.ContainsKey(url))
			{
				entryStates.Add(url, 0);
			}
		}
		ResultApplier applier = new ResultApplier();
		applier.Owner = this;
		currentEntryKey = null;
		Invoke(new Action(applier.UpdateState));
		while (entriesComplete && !stopRequested)
		{
			// Takes the first entry still marked 0 as the next page to visit.
			currentEntryKey = entryStates.First(CachedDelegates.EntryPredicate ?? (CachedDelegates.EntryPredicate = CachedDelegates.Instance.SelectEntry)).Key;
			UrlTextSetter urlSetter = new UrlTextSetter();
			urlSetter.Owner = this;
			urlSetter.Url = currentEntryKey;
			Invoke(new Action(urlSetter.SetUrlText));
			OpenPage(currentEntryKey);
			RunActions(ElementType.DeleteDetailPage, ElementType.ScrollDetailPage, ElementType.ClickDetaiPage);
			ParsePage(WaitFor(GetSource()), currentEntryKey, true);
			PageElement back = FindElement(ElementType.ClickBack);
			// Raised before going back, so the wait covers the load of the result page. The picked
			// back element is clicked when one exists and the script succeeds; otherwise the
			// browser goes back.
			isBusy = true;
			if (back == null || !RunScript(ClickScript(back.Path)))
			{
				Invoke(new Action(browser.Back));
			}
			WaitWhileBusy();
			Invoke(new Action(applier.UpdateState));
		}
		currentEntryKey = null;
	}

	/// <summary>
	/// Runs on the UI thread after the crawl. It writes one column per value field, with a header
	/// row of field names, and as many rows as the longest column; shorter columns are padded with
	/// "".
	/// </summary>
	private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
	{
		if (e.Error != null && debugMode)
		{
			MessageBox.Show(Strings.ErrorPrefix + e.Error);
		}
		List<int> columns = new List<int>();
		int rows = 0;
		for (int i = 0; i < elements.Count; i++)
		{
			if (IsValueField(elements[i]))
			{
				columns.Add(i);
				rows = Math.Max(rows, markers[i].Count);
			}
		}
		StringBuilder csv = new StringBuilder();
		for (int row = -1; row < rows; row++)
		{
			List<string> cells = new List<string>();
			foreach (int i in columns)
			{
				string cell = row < 0 ? elements[i].Name : (row < markers[i].Count ? markers[i][row] : "");
				// Every cell is quoted, with inner quotes doubled: a"b becomes "a""b".
				cells.Add("\"" + cell.Replace("\"", "\"\"") + "\"");
			}
			csv.AppendLine(string.Join(",", cells));
		}
		string folder = GetAppDirectory() + Strings.DataFolder;
		// Does nothing if the folder already exists; the file name comes from the current time in
		// CsvNameFormat.
		Directory.CreateDirectory(folder);
		string file = Path.Combine(folder, DateTime.Now.ToString(Strings.CsvNameFormat));
		File.WriteAllText(file, csv.ToString());
		label8.Text = Strings.SavedStart + rows + Strings.SavedMiddle + file;
		EnableControls(true);
		RefreshControls(true, true);
	}

	private void toolStripMenuItem2_Click(object sender, EventArgs e)
	{
		ShowElements(new List<PageElement>());
		markers.Clear();
		startAddress = "";
		projectFile = "";
		label2.Text = "";
		label3.Text = "";
		// After resetting the project, the browser goes to the home page.
		toolStripMenuItem17_Click(sender, e);
	}

	private void toolStripButton4_Click(object sender, EventArgs e)
	{
		toolStripMenuItem2_Click(sender, e);
	}

	private void toolStripMenuItem3_Click(object sender, EventArgs e)
	{
		OpenFileDialog dialog = new OpenFileDialog();
		dialog.Filter = Strings.ProjectFilter;
		if (dialog.ShowDialog(this) == DialogResult.OK)
		{
			OpenProject(dialog.FileName);
		}
	}

	/// <summary>
	/// Reads the format SaveProject writes: an absolute start URL, then lines of type number,
	/// Detail, name and path separated by tabs. A missing file, an empty file, a short line or an
	/// undefined type all end up in the catch, which leaves the current project untouched.
	/// </summary>
	private void OpenProject(string file)
	{
		List<PageElement> list = new List<PageElement>();
		string[] lines;
		try
		{
			lines = File.ReadAllLines(file);
			Uri uri;
			if (!Uri.TryCreate(lines[0], UriKind.Absolute, out uri))
			{
				throw new FormatException();
			}
			for (int i = 1; i < lines.Length; i++)
			{
				string[] parts = lines[i].Split('\t');
				PageElement element = new PageElement();
				element.Type = (ElementType)int.Parse(parts[0]);
				if (!Enum.IsDefined(typeof(ElementType), element.Type))
				{
					throw new FormatException();
				}
				// bool.Parse accepts the "True" and "False" that SaveProject writes.
				element.Detail = bool.Parse(parts[1]);
				element.Name = parts[2];
				element.Path = parts[3];
				list.Add(element);
			}
		}
		catch (Exception)
		{
			MessageBox.Show(this, Strings.NotProjectMessage + file, Strings.ErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}
		projectFile = file;
		startAddress = lines[0];
		ShowElements(list);
		Navigate(startAddress);
	}

	private void toolStripMenuItem4_Click(object sender, EventArgs e)
	{
		if (projectFile == "")
		{
			toolStripMenuItem5_Click(sender, e);
		}
		else
		{
			SaveProject(projectFile);
		}
	}

	private void toolStripMenuItem5_Click(object sender, EventArgs e)
	{
		SaveFileDialog dialog = new SaveFileDialog();
		dialog.Filter = Strings.ProjectFilter;
		if (dialog.ShowDialog(this) == DialogResult.OK)
		{
			SaveProject(dialog.FileName);
		}
	}

	private void SaveProject(string file)
	{
		StringBuilder text = new StringBuilder();
		text.AppendLine(startAddress);
		foreach (PageElement element in elements)
		{
			// Writes the type as its number and Detail as True or False, the forms OpenProject
			// parses back.
			text.AppendLine(string.Join("\t", (int)element.Type, element.Detail, element.Name, element.Path));
		}
		File.WriteAllText(file, text.ToString());
		projectFile = file;
	}

	private string BuildConnection(int server)
	{
		// The setting is a comma-separated list and server is one-based: for " a , b ", server 2
		// gives "b".
		return dataAccess.ReadConfig(Strings.UpdateSection, Strings.UpdateKey, GetAppDirectory() + Strings.ConfigFileName).Split(',')[server - 1].Trim();
	}

	private static bool IsNewer(string version)
	{
		// Drops any "+" suffix from the product version before comparing, so "1.4.0+x" is read as
		// 1.4.0, and "1.5" counts as newer.
		return new Version(version) > new Version(Application.ProductVersion.Split('+')[0]);
	}

	private void toolStripMenuItem14_Click(object sender, EventArgs e)
	{
		// A click is ignored while a check is still running.
		if (!backgroundWorker2.IsBusy)
		{
			backgroundWorker2.RunWorkerAsync();
		}
	}

	private void backgroundWorker2_DoWork(object sender, DoWorkEventArgs e)
	{
		InfoDialog info = new InfoDialog();
		info.Owner = this;
		// Lines is null when every attempt failed; otherwise its first line is read as the latest
		// version.
		info.Lines = CheckServers();
		if (info.Lines == null)
		{
			ExceptionDialog dialog = new ExceptionDialog();
			dialog.Error = new Exception(connectionError);
			Invoke(new Action(dialog.ShowError));
		}
		else if (IsNewer(info.Lines[0]))
		{
			UpdatePrompt prompt = new UpdatePrompt();
			prompt.Template = Strings.UpdateTemplate;
			prompt.Info = info;
			Invoke(new Action(prompt.ApplyUpdate));
		}
		else
		{
			Invoke(new Action(info.Show));
		}
	}

	private string[] CheckServers()
	{
		connectionAttempts = 0;
		connectionError = "";
		fallbackConnection = dataAccess.ReadConfig(Strings.UpdateSection, Strings.FallbackKey, GetAppDirectory() + Strings.ConfigFileName);
		activeConnection = BuildConnection(firstServer);
		int target = firstServer;
		// Each attempt connects to activeConnection and returns the text split into lines, with CR
		// removed. On failure ConnectionRetry runs for the current target, and the target moves to
		// the next server, wrapping from the third back to the first.
		while (connectionAttempts < 5)
		{
			connectionString = activeConnection;
			Uri uri;
			// The host is used as the server name when the string is an absolute URI; otherwise
			// the whole string is used.
			serverName = Uri.TryCreate(connectionString, UriKind.Absolute, out uri) ? uri.Host : connectionString;
			dataAccess.setConnection(connectionString);
			try
			{
				return dataAccess.ReadText().Replace("\r", "").Split('\n');
			}
			catch (Exception)
			{
				ConnectionRetry retry = new ConnectionRetry();
				retry.Owner = this;
				retry.Target = target;
				retry.Retry();
				target = target == thirdServer ? firstServer : target + 1;
			}
		}
		return null;
	}

	private void toolStripMenuItem6_Click(object sender, EventArgs e)
	{
		Close();
	}

	private void toolStripMenuItem12_Click(object sender, EventArgs e)
	{
		MessageBox.Show(this, Strings.HowToText, Strings.InfoCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
	}

	private void toolStripMenuItem13_Click(object sender, EventArgs e)
	{
		Navigate(ReadSetting(Strings.LinksSection, Strings.WebsiteKey));
	}

	private void label7_Click(object sender, EventArgs e)
	{
		toolStripMenuItem13_Click(sender, e);
	}

	private void toolStripMenuItem15_Click(object sender, EventArgs e)
	{
		Navigate(ReadSetting(Strings.LinksSection, Strings.ContactKey));
	}

	private void toolStripMenuItem16_Click(object sender, EventArgs e)
	{
		MessageBox.Show(this, Application.ProductName + " " + Application.ProductVersion, Strings.InfoCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
	}

	private void toolStripMenuItem17_Click(object sender, EventArgs e)
	{
		Navigate(ReadSetting(Strings.BrowserSection, Strings.HomeKey));
	}

	private static void HighlightMenu(object sender, bool active)
	{
		ToolStripMenuItem item = (ToolStripMenuItem)sender;
		// Menu text is white at rest and black while the item is hovered or its drop-down is open;
		// leaving an open menu keeps it black.
		item.ForeColor = active || item.DropDown.Visible ? Color.Black : Color.White;
	}

	private void toolStripMenuItem1_MouseHover(object sender, EventArgs e)
	{
		HighlightMenu(sender, true);
	}

	private void toolStripMenuItem1_MouseLeave(object sender, EventArgs e)
	{
		HighlightMenu(sender, false);
	}

	private void toolStripMenuItem1_DropDownOpened(object sender, EventArgs e)
	{
		HighlightMenu(sender, true);
	}

	private void toolStripMenuItem1_DropDownClosed(object sender, EventArgs e)
	{
		HighlightMenu(sender, false);
	}

	private void toolStripMenuItem7_MouseHover(object sender, EventArgs e)
	{
		HighlightMenu(sender, true);
	}

	private void toolStripMenuItem7_MouseLeave(object sender, EventArgs e)
	{
		HighlightMenu(sender, false);
	}

	private void toolStripMenuItem7_DropDownOpened(object sender, EventArgs e)
	{
		HighlightMenu(sender, true);
	}

	private void toolStripMenuItem7_DropDownClosed(object sender, EventArgs e)
	{
		HighlightMenu(sender, false);
	}

	private void toolStripMenuItem11_MouseHover(object sender, EventArgs e)
	{
		HighlightMenu(sender, true);
	}

	private void toolStripMenuItem11_MouseLeave(object sender, EventArgs e)
	{
		HighlightMenu(sender, false);
	}

	private void toolStripMenuItem11_DropDownOpened(object sender, EventArgs e)
	{
		HighlightMenu(sender, true);
	}

	private void toolStripMenuItem11_DropDownClosed(object sender, EventArgs e)
	{
		HighlightMenu(sender, false);
	}

	private void panel2_Resize(object sender, EventArgs e)
	{
		// Keeps panel3 centred in panel2.
		panel3.Location = new Point((panel2.Width - panel3.Width) / 2, (panel2.Height - panel3.Height) / 2);
	}

	private void toolStripContainer1_Resize(object sender, EventArgs e)
	{
		if (browser != null)
		{
			browser.Size = toolStripContainer1.ContentPanel.ClientSize;
		}
		// The address box takes the rest of the browser bar (Mono sizes it by its minimum size).
		toolStripTextBox1.TextBox.MinimumSize = new Size(Math.Max(100, toolStripContainer1.Width - 200), 0);
		toolStripTextBox1.TextBox.Width = toolStripTextBox1.TextBox.MinimumSize.Width;
		toolStrip1.PerformLayout();
	}

	private void toolStripContainer1_ContentPanel_SizeChanged(object sender, EventArgs e)
	{
		toolStripContainer1_Resize(sender, e);
	}

	private void splitContainer1_Paint(object sender, PaintEventArgs e)
	{
		Rectangle splitter = splitContainer1.SplitterRectangle;
		for (int i = -2; i <= 2; i++)
		{
			// Draws five 3 × 3 grey dots, 6 px apart and centred on the splitter, as a grip.
			e.Graphics.FillRectangle(Brushes.Gray, splitter.X + splitter.Width / 2 - 1, splitter.Y + splitter.Height / 2 + i * 6, 3, 3);
		}
	}

	private void splitContainer1_MouseMove(object sender, MouseEventArgs e)
	{
		splitContainer1.Cursor = splitContainer1.SplitterRectangle.Contains(e.Location) ? Cursors.VSplit : Cursors.Default;
	}

	private void splitContainer1_MouseClick(object sender, MouseEventArgs e)
	{
		// Only clicks on the splitter toggle it: the first click saves the width and collapses
		// Panel1, and the next restores the saved width and the 300 px minimum.
		if (!splitContainer1.SplitterRectangle.Contains(e.Location))
		{
			return;
		}
		if (splitContainer1.Panel1MinSize > 0)
		{
			splitterDistance = splitContainer1.SplitterDistance;
			splitContainer1.Panel1MinSize = 0;
			splitContainer1.SplitterDistance = 0;
		}
		else
		{
			splitContainer1.SplitterDistance = splitterDistance;
			splitContainer1.Panel1MinSize = 300;
		}
	}

	private void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
	{
		// Fits panel1 inside Panel1, with its left offset repeated as a right margin.
		panel1.Width = Math.Max(0, splitContainer1.Panel1.Width - 2 * panel1.Left);
	}

	private void statusStrip1_Resize(object sender, EventArgs e)
	{
		// Keeps label7 flush with the right edge of the status strip.
		label7.Left = statusStrip1.Width - label7.Width;
	}
}
