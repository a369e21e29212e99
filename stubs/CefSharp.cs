// Stand-in for CefSharp (not served for this platform): the browser control and the CefSharp types
// that Extractor calls, and only those. It drives Debian's headless Chromium through PuppeteerSharp,
// shows the page as a picture of its viewport (the size of the control), and passes clicks (left and
// right button) and wheel turns on to the page. Events are raised off the UI thread, as CefSharp does.
using System;
using System.Drawing;
using System.IO;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using PuppeteerSharp;
using PuppeteerSharp.Input;

namespace CefSharp
{
	public class AddressChangedEventArgs : EventArgs
	{
		public string Address { get; set; }
	}

	public class TitleChangedEventArgs : EventArgs
	{
		public string Title { get; set; }
	}

	public class StatusMessageEventArgs : EventArgs
	{
		public string Value { get; set; }
	}

	public class LoadingStateChangedEventArgs : EventArgs
	{
		public bool IsLoading { get; set; }

		public bool CanGoBack { get; set; }

		public bool CanGoForward { get; set; }

		public bool CanReload { get; set; }
	}

	public class JavascriptResponse
	{
		public bool Success { get; set; }

		public string Message { get; set; }

		public object Result { get; set; }
	}
}

namespace CefSharp.WinForms
{
	public class ChromiumWebBrowser : Control
	{
		private static readonly string[] ChromiumArgs = new string[] { "--no-sandbox", "--disable-gpu", "--disable-quic", "--no-first-run", "--disable-background-networking", "--disable-component-update", "--disable-sync" };

		private readonly Task<IPage> page;

		private IBrowser chromium;

		private Image picture;

		private string status = "";

		private bool statusPending;

		public event EventHandler<AddressChangedEventArgs> AddressChanged;

		public event EventHandler<TitleChangedEventArgs> TitleChanged;

		public event EventHandler<StatusMessageEventArgs> StatusMessage;

		public event EventHandler<LoadingStateChangedEventArgs> LoadingStateChanged;

		public ChromiumWebBrowser(string address)
		{
			page = Start();
			Load(address);
		}

		private async Task<IPage> Start()
		{
			LaunchOptions options = new LaunchOptions { ExecutablePath = "/usr/bin/chromium", Headless = true, Args = ChromiumArgs, DefaultViewport = null };
			chromium = await Puppeteer.LaunchAsync(options).ConfigureAwait(false);
			IPage p = (await chromium.PagesAsync().ConfigureAwait(false))[0];
			await p.SetViewportAsync(Viewport()).ConfigureAwait(false);
			p.FrameNavigated += delegate (object sender, FrameNavigatedEventArgs e)
			{
				if (e.Frame.ParentFrame == null && AddressChanged != null)
				{
					AddressChanged(this, new AddressChangedEventArgs { Address = e.Frame.Url });
				}
				if (e.Frame.ParentFrame == null && e.Type == PuppeteerSharp.Cdp.Messaging.NavigationType.BackForwardCacheRestore)
				{
					RaiseLoadingState(p, false);
				}
			};
			p.Request += delegate (object sender, RequestEventArgs e)
			{
				if (e.Request.IsNavigationRequest && e.Request.Frame != null && e.Request.Frame.ParentFrame == null)
				{
					RaiseLoadingState(p, true);
				}
			};
			p.Load += delegate
			{
				RaiseLoadingState(p, false);
			};
			return p;
		}

		private ViewPortOptions Viewport()
		{
			// Unlike CefSharp, which renders at the control's size, this page is never narrower or
			// shorter than 200 pixels, so a smaller control shows only the top-left part of the
			// picture.
			return new ViewPortOptions { Width = Math.Max(Width, 200), Height = Math.Max(Height, 200) };
		}

		private async void RaiseLoadingState(IPage p, bool loading)
		{
			try
			{
				JsonElement history = await p.Client.SendAsync<JsonElement>("Page.getNavigationHistory").ConfigureAwait(false);
				int index = history.GetProperty("currentIndex").GetInt32();
				JsonElement entries = history.GetProperty("entries");
				int first = entries[0].GetProperty("url").GetString() == "about:blank" ? 1 : 0;
				if (LoadingStateChanged != null)
				{
					LoadingStateChanged(this, new LoadingStateChangedEventArgs { IsLoading = loading, CanGoBack = index > first, CanGoForward = index < entries.GetArrayLength() - 1, CanReload = !loading });
				}
				if (!loading)
				{
					string title = await p.GetTitleAsync().ConfigureAwait(false);
					if (TitleChanged != null)
					{
						TitleChanged(this, new TitleChangedEventArgs { Title = string.IsNullOrEmpty(title) ? p.Url : title });
					}
					await Snap(p).ConfigureAwait(false);
				}
			}
			catch (Exception)
			{
			}
		}

		private async Task Snap(IPage p)
		{
			byte[] data = await p.ScreenshotDataAsync().ConfigureAwait(false);
			// The picture is a still taken after a load or an action, so later changes on the page
			// do not show until the next one, unlike CefSharp, which repaints as the page changes.
			picture = Image.FromStream(new MemoryStream(data));
			if (IsHandleCreated)
			{
				BeginInvoke(new Action(Invalidate));
			}
		}

		private async void Act(Func<IPage, Task> action)
		{
			try
			{
				IPage p = await page.ConfigureAwait(false);
				await action(p).ConfigureAwait(false);
				await Task.Delay(300).ConfigureAwait(false);
				await Snap(p).ConfigureAwait(false);
			}
			catch (Exception)
			{
			}
		}

		public void Load(string url)
		{
			// A host name, with or without a port, opens over http; a real scheme (a colon not before a port) stays.
			if (!Regex.IsMatch(url, "^[A-Za-z][A-Za-z0-9+.-]*:(?![0-9])"))
			{
				url = "http://" + url;
			}
			Act(delegate (IPage p) { return p.GoToAsync(url); });
		}

		public void Back()
		{
			Act(delegate (IPage p) { return p.GoBackAsync(); });
		}

		public void Forward()
		{
			Act(delegate (IPage p) { return p.GoForwardAsync(); });
		}

		public Task<string> GetSourceAsync()
		{
			return Read(delegate (IPage p) { return p.GetContentAsync(); });
		}

		public Task<string> GetTextAsync()
		{
			return Read(delegate (IPage p) { return p.EvaluateExpressionAsync<string>("document.body ? document.body.innerText : ''"); });
		}

		// Like CefSharp, gives what the page has now, and an empty text while it is being replaced.
		private async Task<string> Read(Func<IPage, Task<string>> read)
		{
			try
			{
				return await read(await page.ConfigureAwait(false)).ConfigureAwait(false);
			}
			catch (Exception)
			{
				return "";
			}
		}

		public async Task<JavascriptResponse> EvaluateScriptAsync(string script)
		{
			try
			{
				IPage p = await page.ConfigureAwait(false);
				JsonElement value = await p.EvaluateExpressionAsync<JsonElement>(script).ConfigureAwait(false);
				object result = null;
				if (value.ValueKind == JsonValueKind.String)
				{
					result = value.GetString();
				}
				else if (value.ValueKind != JsonValueKind.Undefined)
				{
					// Unlike CefSharp, which converts numbers, arrays and objects into .NET
					// values, every non-string result comes back here as its JSON text.
					result = value.GetRawText();
				}
				return new JavascriptResponse { Success = true, Result = result };
			}
			catch (Exception ex)
			{
				return new JavascriptResponse { Success = false, Message = ex.Message };
			}
		}

		public void ExecuteScriptAsync(string script)
		{
			Act(delegate (IPage p) { return p.EvaluateExpressionAsync(script); });
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Image image = picture;
			if (image != null)
			{
				e.Graphics.DrawImage(image, 0, 0, image.Width, image.Height);
			}
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			if (page.IsCompleted)
			{
				Act(delegate (IPage p) { return p.SetViewportAsync(Viewport()); });
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			// Key presses are not passed on to the page in this stub, unlike CefSharp.
			Focus();
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			ClickOptions click = new ClickOptions { Button = e.Button == MouseButtons.Right ? MouseButton.Right : MouseButton.Left };
			Act(delegate (IPage p) { return p.Mouse.ClickAsync(e.X, e.Y, click); });
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			Act(delegate (IPage p) { return p.Mouse.WheelAsync(0, -e.Delta); });
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			// Moves only look up the link under the pointer here, and the page gets no hover
			// events, unlike CefSharp.
			if (!statusPending && page.IsCompleted)
			{
				statusPending = true;
				ShowStatus(e.X, e.Y);
			}
		}

		private async void ShowStatus(int x, int y)
		{
			try
			{
				string link = await page.Result.EvaluateFunctionAsync<string>("(x, y) => { var e = document.elementFromPoint(x, y); e = e && e.closest('a[href]'); return e ? e.href : ''; }", x, y).ConfigureAwait(false);
				if (link != status && StatusMessage != null)
				{
					status = link;
					StatusMessage(this, new StatusMessageEventArgs { Value = link });
				}
			}
			catch (Exception)
			{
			}
			statusPending = false;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && chromium != null)
			{
				chromium.CloseAsync().Wait(5000);
			}
			base.Dispose(disposing);
		}
	}
}
