/*
 * A single form instance is shared by every test class in the "form" collection, which xUnit runs
 * one class at a time. Get, Set and Call reach private members by reflection, marshalled through
 * Form.Invoke onto the form's thread. Open, RightClick and Press imitate user input. WaitUntil
 * polling keeps tests in step with the browser's asynchronous loads.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// Runs one BrowserForm, as Program creates it, on its own UI thread for all tests, and reaches its
// private members by reflection.
public sealed class FormFixture : IDisposable
{
	/// <summary>
	/// Covers public and private, instance and static members, so a field is found whatever its
	/// access.
	/// </summary>
	private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

	public readonly BrowserForm Form;

	private readonly Thread thread;

	/// <summary>
	/// The folder is fixed, so files from earlier runs are overwritten rather than cleared.
	/// </summary>
	public readonly string Pages = Path.Combine(Path.GetTempPath(), "extractor-pages");

	public FormFixture()
	{
		Directory.CreateDirectory(Pages);
		ManualResetEvent shown = new ManualResetEvent(false);
		thread = new Thread(delegate ()
		{
			Application.EnableVisualStyles();
			BrowserForm form = new BrowserForm();
			form.Shown += delegate { shown.Set(); };
			Application.Run(form);
		});
		thread.SetApartmentState(ApartmentState.STA);
		thread.Start();
		// Blocks until the form is shown, so its handle exists before any Invoke below.
		shown.WaitOne();
		Form = (BrowserForm)Application.OpenForms[0];
		// The form is ready once it is no longer busy and its browser field has been set.
		WaitUntil(() => !(bool)Get("isBusy") && Get("browser") != null);
	}

	public string Page(string name, string body)
	{
		string file = Path.Combine(Pages, name);
		// The zero margins and 30-pixel list items put elements at known coordinates; for example,
		// (10, 15) lies inside the first li. The title equals the file name, which Open waits for.
		File.WriteAllText(file, "<html><head><title>" + name + "</title><style>body { margin: 0 } ul { margin: 0; padding: 0; list-style: none } li { height: 30px }</style></head><body>" + body + "</body></html>");
		return new Uri(file).AbsoluteUri;
	}

	public object Get(string name)
	{
		return UI(() => typeof(BrowserForm).GetField(name, Any).GetValue(Form));
	}

	public void Set(string name, object value)
	{
		UI(() => { typeof(BrowserForm).GetField(name, Any).SetValue(Form, value); return null; });
	}

	public object Call(string name, params object[] args)
	{
		return UI(() => typeof(BrowserForm).GetMethod(name, Any).Invoke(Form, args));
	}

	public object UI(Func<object> action)
	{
		// Invoke blocks the test thread until the delegate has run on the form's thread, and it
		// returns the delegate's value.
		return Form.Invoke(action);
	}

	public static object Enum(string name)
	{
		return System.Enum.Parse(typeof(BrowserForm).GetNestedType("ElementType", Any), name);
	}

	public static object Member(object target, string name)
	{
		return target.GetType().GetField(name, Any).GetValue(target);
	}

	// Loads a page as a user does: the address typed into the box, then Enter.
	public void Open(string url)
	{
		// Marking the form busy first keeps the wait below from passing on the state left by the
		// previous page.
		Set("isBusy", true);
		UI(() => { ((ToolStripTextBox)Get("toolStripTextBox1")).Text = url; return null; });
		Call("toolStripTextBox1_KeyUp", null, new KeyEventArgs(Keys.Enter));
		// For a URI ending in first.html, this waits until the window text reads first.html. The
		// extra half second lets the picture and button states settle.
		WaitUntil(() => !(bool)Get("isBusy") && Form.Text == Path.GetFileName(url));
		Thread.Sleep(500);
	}

	// Right-clicks the page picture at x, y as the mouse does.
	public void RightClick(int x, int y)
	{
		object browser = Get("browser");
		// OnMouseUp is protected, so it is reached by reflection on Control. Virtual dispatch
		// still runs the browser's override. The sleep covers the delay the browser waits before
		// its next picture.
		UI(() => typeof(Control).GetMethod("OnMouseUp", Any).Invoke(browser, new object[] { new MouseEventArgs(MouseButtons.Right, 1, x, y, 0) }));
		Thread.Sleep(1000);
	}

	public void Press(string button)
	{
		UI(() => { ((ToolStripItem)Get(button)).PerformClick(); return null; });
	}

	public void NewProject()
	{
		Call("toolStripMenuItem2_Click", null, EventArgs.Empty);
	}

	public System.Collections.IList Elements()
	{
		return (System.Collections.IList)Get("elements");
	}

	public string Describe(int index)
	{
		object element = Elements()[index];
		// Gives, for example, "Link1 Link /html/body/ul[1]/li[1]/a[1] False".
		return Member(element, "Name") + " " + Member(element, "Type") + " " + Member(element, "Path") + " " + Member(element, "Detail");
	}

	// Closes the message box that the form shows, and gives its text.
	public string CloseMessage()
	{
		string text = null;
		WaitUntil(() =>
		{
			foreach (Form form in Application.OpenForms)
			{
				// Any visible form other than the main one is taken to be the message box.
				if (form != Form && form.Visible)
				{
					text = form.Text;
					foreach (FieldInfo field in form.GetType().GetFields(Any))
					{
						// Fields that are not strings add only a space, since "as string" gives
						// null for them.
						text += " " + (field.GetValue(form) as string);
					}
					UI(() => { form.Close(); return null; });
					return true;
				}
			}
			return false;
		});
		return text;
	}

	public static void WaitUntil(Func<bool> condition, int seconds = 30)
	{
		DateTime end = DateTime.Now.AddSeconds(seconds);
		while (!condition())
		{
			// Fails the test once the deadline passes. The default is 30 seconds.
			Assert.True(DateTime.Now < end, "timed out");
			Thread.Sleep(100);
		}
	}

	public void Dispose()
	{
		UI(() => { Form.Close(); return null; });
		// Closing the form ends Application.Run, so the thread can be joined.
		thread.Join();
	}
}

/// <summary>
/// Tests in one xUnit collection share this single fixture and do not run in parallel.
/// </summary>
[CollectionDefinition("form")]
public class FormCollection : ICollectionFixture<FormFixture>
{
}
