/*
 * Nested helper types for a CefSharp browser form that pulls data out of pages. Each
 * dispatch/callback pair takes a Task<bool> or Task<string>, posts its completion to the form's UI
 * thread with BeginInvoke, stores the outcome and then sets Finished, which callers can poll.
 * Small closure classes each hold one captured value (a needle string, a firewall rule, a WMI
 * property or array), used by predicates over PageElement, INetFwRule or ManagementObject. Others
 * hold event args or text and copy them into a single control when their method runs. Three
 * hand-written async state machines read the page source or text from the browser; the loading one
 * also starts script injection and stores the source on the form.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Management;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using CefSharp;
using NetFwTypeLib;

public partial class BrowserForm : Form
{
	/// <summary>
	/// Members are not declared in numeric order; TextNode has no explicit value and so takes
	/// Parent + 1, which is 2. Together the members cover 1 through 16 with each number used once,
	/// so changing a value changes which member a given int converts to.
	/// </summary>
	private enum ElementType
	{
		Parent = 1,
		TextNode,
		Link = 4,
		Email = 9,
		Image = 6,
		Property = 10,
		ClickSearchPage = 11,
		ClickDetaiPage = 8,
		LinkDetailPage = 5,
		NextPage = 7,
		DeleteSearchPage = 12,
		DeleteDetailPage = 13,
		PageNumber = 3,
		ScrollSearchPage = 14,
		ScrollDetailPage = 15,
		ClickBack = 16
	}

	private sealed partial class ResultApplier
	{
		/// <summary>
		/// Marks the current entry as state 1, adding it to entryStates if the key is new. It then
		/// recomputes entriesComplete and always ends by refreshing the controls.
		/// </summary>
		internal void UpdateState()
		{
			if (Owner.currentEntryKey != null)
			{
				Owner.entryStates[Owner.currentEntryKey] = 1;
			}
			try
			{
				// The predicate delegate is created once and cached in
				// CachedDelegates.EntryPredicate. First() throws when no entry matches, and the
				// catch below turns that into "not complete".
				KeyValuePair<string, int> entry = Owner.entryStates.Where(CachedDelegates.EntryPredicate ?? (CachedDelegates.EntryPredicate = CachedDelegates.Instance.SelectEntry)).First();
				// Complete only when the first matching entry has state 0 (a key cannot be null in
				// a dictionary). For example, {a:1, b:0} is complete if the predicate selects b
				// first, but not if it selects a.
				if (entry.Key != null && entry.Value != 0)
				{
					Owner.entriesComplete = false;
				}
				else
				{
					Owner.entriesComplete = true;
				}
			}
			catch
			{
				Owner.entriesComplete = false;
			}
			Owner.RefreshControls(true, true);
		}

		internal void NavigateTo()
		{
			Owner.Navigate(Argument);
		}

		internal void MarkBusy()
		{
			Owner.isBusy = true;
		}
	}

	/// <summary>
	/// Both predicates trim the needle on every call but leave the element name as it is, and
	/// compare with ordinal, case-sensitive equality. A needle of " Price " matches an element
	/// named "Price" but not one named " Price". The Func fields hold the cached delegates for the
	/// two methods.
	/// </summary>
	private sealed class PageFilterClosure
	{
		public string Needle;

		public Func<PageElement, bool> FirstPredicate;

		public Func<PageElement, bool> SecondPredicate;

		internal bool MatchesFirst(PageElement x)
		{
			return x.Name == Needle.Trim();
		}

		internal bool MatchesSecond(PageElement x)
		{
			return x.Name == Needle.Trim();
		}
	}

	private sealed class TitleFilterClosure
	{
		public string Needle;

		public Func<PageElement, bool> Predicate;

		internal bool MatchesNeedle(PageElement x)
		{
			return x.Name == Needle.Trim();
		}
	}

	private sealed class KeyFilterClosure
	{
		public string Needle;

		public Func<PageElement, bool> Predicate;

		internal bool MatchesNeedle(PageElement x)
		{
			return x.Name == Needle.Trim();
		}
	}

	private sealed class NameFilterClosure
	{
		public string Needle;

		public Func<PageElement, bool> Predicate;

		internal bool MatchesNeedle(PageElement x)
		{
			return x.Name == Needle.Trim();
		}

		internal bool MatchesNeedleAlt(PageElement x)
		{
			return x.Name == Needle.Trim();
		}
	}

	/// <summary>
	/// Dispatch only posts the work and returns at once, so Succeeded holds its final value only
	/// after Finished becomes true. Each call creates a new callback object that carries the task.
	/// </summary>
	private sealed class BoolTaskDispatch
	{
		public BrowserForm Owner;

		public bool Succeeded;

		public bool Finished;

		internal void Dispatch(Task<bool> task)
		{
			BoolTaskCallback callback = new BoolTaskCallback();
			callback.Dispatch = this;
			callback.Task = task;
			Owner.BeginInvoke(new Action(callback.Complete));
		}
	}

	private sealed class BoolTaskCallback
	{
		public Task<bool> Task;

		public BoolTaskDispatch Dispatch;

		/// <summary>
		/// Runs on the UI thread through BeginInvoke. Exception and IsCanceled are checked before
		/// Result, because reading Result on a faulted or cancelled task would throw. Finished is set
		/// last, so anyone polling it sees the outcome already stored.
		/// </summary>
		internal void Complete()
		{
			if (Task.Exception == null && !Task.IsCanceled)
			{
				Dispatch.Succeeded = Task.Result;
			}
			else
			{
				Dispatch.Succeeded = false;
			}
			Task.Dispose();
			Dispatch.Finished = true;
		}
	}

	/// <summary>
	/// Same dispatch pattern as BoolTaskDispatch, with its own callback type. The B to E variants
	/// differ from the first only in that their callbacks check Exception and not IsCanceled.
	/// </summary>
	private sealed class BoolTaskDispatchB
	{
		public BrowserForm Owner;

		public bool Succeeded;

		public bool Finished;

		internal void Dispatch(Task<bool> task)
		{
			BoolTaskCallbackB callback = new BoolTaskCallbackB();
			callback.Dispatch = this;
			callback.Task = task;
			Owner.BeginInvoke(new Action(callback.Complete));
		}
	}

	private sealed class BoolTaskCallbackB
	{
		public Task<bool> Task;

		public BoolTaskDispatchB Dispatch;

		/// <summary>
		/// Only a faulted task maps to false here; Result is read in every other case.
		/// </summary>
		internal void Complete()
		{
			if (Task.Exception == null)
			{
				Dispatch.Succeeded = Task.Result;
			}
			else
			{
				Dispatch.Succeeded = false;
			}
			Task.Dispose();
			Dispatch.Finished = true;
		}
	}

	private sealed class BoolTaskDispatchC
	{
		public BrowserForm Owner;

		public bool Succeeded;

		public bool Finished;

		internal void Dispatch(Task<bool> task)
		{
			BoolTaskCallbackC callback = new BoolTaskCallbackC();
			callback.Dispatch = this;
			callback.Task = task;
			Owner.BeginInvoke(new Action(callback.Complete));
		}
	}

	private sealed class BoolTaskCallbackC
	{
		public Task<bool> Task;

		public BoolTaskDispatchC Dispatch;

		internal void Complete()
		{
			if (Task.Exception == null)
			{
				Dispatch.Succeeded = Task.Result;
			}
			else
			{
				Dispatch.Succeeded = false;
			}
			Task.Dispose();
			Dispatch.Finished = true;
		}
	}

	private sealed class BoolTaskDispatchD
	{
		public BrowserForm Owner;

		public bool Succeeded;

		public bool Finished;

		internal void Dispatch(Task<bool> task)
		{
			BoolTaskCallbackD callback = new BoolTaskCallbackD();
			callback.Dispatch = this;
			callback.Task = task;
			Owner.BeginInvoke(new Action(callback.Complete));
		}
	}

	private sealed class BoolTaskCallbackD
	{
		public Task<bool> Task;

		public BoolTaskDispatchD Dispatch;

		internal void Complete()
		{
			if (Task.Exception == null)
			{
				Dispatch.Succeeded = Task.Result;
			}
			else
			{
				Dispatch.Succeeded = false;
			}
			Task.Dispose();
			Dispatch.Finished = true;
		}
	}

	private sealed class StringTaskDispatch
	{
		public BrowserForm Owner;

		public string Value;

		public bool Finished;

		internal void Dispatch(Task<string> task)
		{
			StringTaskCallback callback = new StringTaskCallback();
			callback.Dispatch = this;
			callback.Task = task;
			Owner.BeginInvoke(new Action(callback.Complete));
		}
	}

	private sealed class StringTaskCallback
	{
		public Task<string> Task;

		public StringTaskDispatch Dispatch;

		/// <summary>
		/// A failed or cancelled task yields an empty string rather than null.
		/// </summary>
		internal void Complete()
		{
			if (Task.Exception == null && !Task.IsCanceled)
			{
				Dispatch.Value = Task.Result;
			}
			else
			{
				Dispatch.Value = "";
			}
			Task.Dispose();
			Dispatch.Finished = true;
		}
	}

	private sealed class StringTaskDispatchB
	{
		public BrowserForm Owner;

		public string Value;

		public bool Finished;

		internal void Dispatch(Task<string> task)
		{
			StringTaskCallbackB callback = new StringTaskCallbackB();
			callback.Dispatch = this;
			callback.Task = task;
			Owner.BeginInvoke(new Action(callback.Complete));
		}
	}

	private sealed class StringTaskCallbackB
	{
		public Task<string> Task;

		public StringTaskDispatchB Dispatch;

		internal void Complete()
		{
			if (Task.Exception == null)
			{
				Dispatch.Value = Task.Result;
			}
			else
			{
				Dispatch.Value = "";
			}
			Task.Dispose();
			Dispatch.Finished = true;
		}
	}

	/// <summary>
	/// Unlike the needle closures above, the text is not trimmed, so surrounding spaces must match
	/// exactly.
	/// </summary>
	private sealed class TextMatchFilter
	{
		public string Text;

		internal bool MatchesText(PageElement x)
		{
			return x.Name == Text;
		}
	}

	private sealed class RuleNameFilter
	{
		public INetFwRule Rule;

		/// <summary>
		/// This is a substring test, not equality, so a rule name of "App" matches a rule named
		/// "MyApp Inbound". IndexOf(string) compares using the current culture.
		/// </summary>
		internal bool MatchesRuleName(INetFwRule rule)
		{
			return rule.Name.IndexOf(Rule.Name) != -1;
		}
	}

	private sealed class ControlsEnabler
	{
		public BrowserForm Owner;

		public bool IsEnabled;

		/// <summary>
		/// Enables the menu and toolbar items and, at the same time, hides panel3 and disables
		/// button1, or the reverse.
		/// </summary>
		internal void ApplyEnabledState()
		{
			Owner.toolStripMenuItem1.Enabled = IsEnabled;
			Owner.toolStripMenuItem7.Enabled = IsEnabled;
			Owner.toolStrip1.Enabled = IsEnabled;
			Owner.toolStripButton4.Enabled = IsEnabled;
			Owner.toolStripButton5.Enabled = IsEnabled;
			Owner.toolStripButton16.Enabled = IsEnabled;
			Owner.toolStripButton17.Enabled = IsEnabled;
			Owner.toolStripMenuItem14.Enabled = IsEnabled;
			Owner.panel3.Visible = !IsEnabled;
			Owner.button1.Enabled = !IsEnabled;
			// Only the enabling path resets the page: it navigates to an empty address, turns
			// editing back on and clears every marker.
			if (IsEnabled)
			{
				Owner.Navigate("");
				Owner.SetEditingEnabled(true);
				// If clearing a marker throws, the loop stops at that marker and the remaining
				// markers stay uncleared. The error is shown only in debug mode.
				try
				{
					for (int i = 0; i < Owner.markers.Count; i++)
					{
						Owner.markers[i].Clear();
					}
				}
				catch (Exception ex)
				{
					if (Owner.debugMode)
					{
						MessageBox.Show(Strings.ErrorPrefix + ex.StackTrace);
					}
				}
			}
		}
	}

	private sealed class BoolTaskDispatchE
	{
		public BrowserForm Owner;

		public bool Succeeded;

		public bool Finished;

		internal void Dispatch(Task<bool> task)
		{
			BoolTaskCallbackE callback = new BoolTaskCallbackE();
			callback.Dispatch = this;
			callback.Task = task;
			Owner.BeginInvoke(new Action(callback.Complete));
		}
	}

	private sealed class BoolTaskCallbackE
	{
		public Task<bool> Task;

		public BoolTaskDispatchE Dispatch;

		internal void Complete()
		{
			if (Task.Exception == null)
			{
				Dispatch.Succeeded = Task.Result;
			}
			else
			{
				Dispatch.Succeeded = false;
			}
			Task.Dispose();
			Dispatch.Finished = true;
		}
	}

	private sealed class InfoDialog
	{
		public string[] Lines;

		public BrowserForm Owner;

		internal void Show()
		{
			// Lines[3] acts as a format string. After the token replacement, {0} placeholders
			// become Environment.NewLine. Lines must have at least four elements.
			string message = Lines[3].Replace(Strings.LineBreakToken, Strings.FormatLineBreak);
			MessageBox.Show(mainWindow, string.Format(message, Environment.NewLine), Strings.InfoCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}
	}

	private sealed class UpdatePrompt
	{
		public string Template;

		public InfoDialog Info;

		internal void ApplyUpdate()
		{
			// Any answer other than Yes leaves without writing settings or starting anything.
			// Lines[0] is inserted into the text, and the template is formatted with {0} as a
			// newline.
			if (MessageBox.Show(mainWindow, Strings.UpdatePromptStart + Info.Lines[0] + Strings.UpdatePromptEnd + Environment.NewLine + Environment.NewLine + string.Format(Template, Environment.NewLine), Strings.UpdateCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) != DialogResult.Yes)
			{
				return;
			}
			// The config value is written only when Lines[1] has content, but the settings entry
			// below is written on every Yes.
			if (!string.IsNullOrEmpty(Info.Lines[1]))
			{
				Info.Owner.dataAccess.WriteConfig(Strings.UpdateSection, Strings.UpdateKey, Info.Lines[1], GetAppDirectory() + Strings.ConfigFileName);
			}
			Info.Owner.WriteSetting(Strings.SettingsSection, Strings.SettingsKey, Strings.SettingsValue, GetAppDirectory() + Strings.SettingsFileName);
			if (File.Exists(Strings.UpdaterFile))
			{
				try
				{
					// The backup folder is deleted, briefly paused on, recreated and refilled with
					// two file copies. A failure at any step skips the rest of the copies.
					if (Directory.Exists(Strings.BackupFolder))
					{
						Directory.Delete(Application.StartupPath + Strings.BackupFolderRelative, recursive: true);
						Thread.Sleep(200);
					}
					Directory.CreateDirectory(Strings.NewBackupFolder);
					File.Copy(Strings.CopySource1, Strings.CopyTarget1);
					File.Copy(Strings.CopySource2, Strings.CopyTarget2);
				}
				catch (Exception ex)
				{
					ExceptionDialog dialog = new ExceptionDialog();
					dialog.Error = ex;
					// Invoke waits until the error dialog has been closed, so the updater is not
					// started while the message is still on screen.
					Info.Owner.Invoke(new Action(dialog.ShowError));
				}
			}
			Thread.Sleep(100);
			// The process exits with code 1 straight after starting the updater, so nothing after
			// this method runs.
			Process.Start(Application.StartupPath + Strings.UpdaterExecutable);
			Environment.Exit(1);
		}
	}

	private sealed class ExceptionDialog
	{
		public Exception Error;

		internal void ShowError()
		{
			MessageBox.Show(mainWindow, Error.Message, Strings.ErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}
	}

	private sealed class ReloadStateHandler
	{
		public BrowserForm Owner;

		public LoadingStateChangedEventArgs LoadState;

		internal void UpdateReloadButton()
		{
			// SetLoading receives true when the browser cannot reload.
			Owner.SetLoading(!LoadState.CanReload);
		}
	}

	private sealed class StatusTextUpdater
	{
		public BrowserForm Owner;

		public StatusMessageEventArgs Status;

		/// <summary>
		/// The event args object is kept and read when ApplyStatus runs, not when the updater is
		/// built.
		/// </summary>
		internal void ApplyStatus()
		{
			Owner.toolStripStatusLabel1.Text = Status.Value;
		}
	}

	private sealed class TitleUpdater
	{
		public BrowserForm Owner;

		public TitleChangedEventArgs TitleState;

		internal void ApplyTitle()
		{
			Owner.Text = TitleState.Title;
		}
	}

	private sealed class BackEnabler
	{
		public BrowserForm Owner;

		public bool CanGoBack;

		internal void ApplyBackEnabled()
		{
			Owner.toolStripButton1.Enabled = CanGoBack;
		}
	}

	private sealed class ForwardEnabler
	{
		public BrowserForm Owner;

		public bool CanGoForward;

		internal void ApplyForwardEnabled()
		{
			Owner.toolStripButton2.Enabled = CanGoForward;
		}
	}

	private sealed class AddressUpdater
	{
		public BrowserForm Owner;

		public AddressChangedEventArgs AddressState;

		internal void ApplyAddress()
		{
			Owner.toolStripTextBox1.Text = AddressState.Address;
		}
	}

	private sealed class AddressTextSetter
	{
		public BrowserForm Owner;

		public string Address;

		internal void SetAddressText()
		{
			Owner.label2.Text = Address;
		}
	}

	private sealed class UrlTextSetter
	{
		public BrowserForm Owner;

		public string Url;

		internal void SetUrlText()
		{
			Owner.label3.Text = Url;
		}
	}

	private sealed class ConnectionRetry
	{
		public BrowserForm Owner;

		public int Target;

		/// <summary>
		/// Each call counts one attempt and resets the connection string. Attempts 1 and 2 rotate
		/// from the Target server to the next one (first to second, second to third, third to
		/// first).
		/// </summary>
		internal void Retry()
		{
			Owner.connectionAttempts++;
			Owner.dataAccess.setConnection(Owner.connectionString);
			// On attempt 3 a warning is stored if none exists and the fallback is assigned.
			// Because 3 < 4, the rotation below still runs and replaces the fallback whenever
			// Target equals one of the three servers.
			if (Owner.connectionAttempts > 2)
			{
				if (Owner.connectionError == "")
				{
					Owner.connectionError = Strings.ConnectionWarningStart + Owner.serverName + Strings.ConnectionWarningEnd;
				}
				Owner.activeConnection = Owner.fallbackConnection;
			}
			// From attempt 4 on, no rotation happens, so the fallback from the previous block
			// stays. connectionError is written only while it is empty, so the first message
			// stored remains.
			if (Owner.connectionAttempts >= 4)
			{
				if (Owner.connectionError == "")
				{
					Owner.connectionError = Strings.ConnectionFailedStart + Owner.serverName + Strings.ConnectionFailedEnd;
				}
			}
			else if (Target == Owner.firstServer)
			{
				Owner.activeConnection = Owner.BuildConnection(Owner.secondServer);
			}
			else if (Target == Owner.secondServer)
			{
				Owner.activeConnection = Owner.BuildConnection(Owner.thirdServer);
			}
			else if (Target == Owner.thirdServer)
			{
				Owner.activeConnection = Owner.BuildConnection(Owner.firstServer);
			}
		}
	}

	private sealed class WmiQueryFilter
	{
		public string PropertyName;

		public string[] Values;

		public Func<ManagementObject, bool> FirstPredicate;

		public Func<ManagementObject, bool> SecondPredicate;

		/// <summary>
		/// Reads the named WMI property, converts it with ToString and compares it exactly with a
		/// fixed value.
		/// </summary>
		internal bool MatchesObject(ManagementObject mo)
		{
			return mo[PropertyName].ToString() == Strings.WmiMatchValue;
		}

		/// <summary>
		/// Ignores its argument, so as a filter it keeps either every object or none, depending
		/// only on Values[0].
		/// </summary>
		internal bool MatchesEmptyValue(ManagementObject mo)
		{
			return Values[0] == "";
		}
	}

	private sealed class WmiObjectFilter
	{
		public string[] Values;

		public Func<ManagementBaseObject, bool> Predicate;

		/// <summary>
		/// A null first value yields false for every object.
		/// </summary>
		internal bool MatchesObject(ManagementBaseObject mo)
		{
			if (Values[0] != null)
			{
				return Values[0] == "";
			}
			return false;
		}
	}

	private sealed class LabelTextSetter
	{
		public BrowserForm Owner;

		public string Text;

		internal void SetLabelText()
		{
			Owner.label8.Text = Text;
		}
	}

	private sealed class ParserRunner
	{
		public PageParser Parser;

		internal void Run()
		{
			Parser.Parse();
		}
	}

	private sealed class ParseContext
	{
		public int Index;

		public BrowserForm Owner;
	}

	private sealed class IndexedParserRunner
	{
		public PageParser Parser;

		public ParseContext Context;

		internal void RunParse()
		{
			Parser.Parse();
		}

		/// <summary>
		/// Passes whatever GetResult returns at that moment, together with the index held in the
		/// shared context, to the owner.
		/// </summary>
		internal void ApplyIndex()
		{
			Context.Owner.ApplyParseResult(Parser.GetResult(), Context.Index);
		}
	}

	[StructLayout(LayoutKind.Auto)]
	private struct GetSourceStateMachine : IAsyncStateMachine
	{
		public int State;

		public AsyncTaskMethodBuilder<string> Builder;

		public BrowserForm Browser;

		private string Result;

		private TaskAwaiter<string> Awaiter;

		/// <summary>
		/// A hand-written async method that returns the page source. Any exception from starting
		/// GetSourceAsync or from reading its result is swallowed, so the task completes with an
		/// empty string instead of faulting.
		/// </summary>
		void IAsyncStateMachine.MoveNext()
		{
			int num = State;
			BrowserForm obj = Browser;
			string result;
			try
			{
				if (num != 0)
				{
					// Reset only on first entry; on resumption (State 0) it keeps its value.
					Result = "";
				}
				try
				{
					TaskAwaiter<string> awaiter;
					if (num != 0)
					{
						awaiter = obj.browser.GetSourceAsync().GetAwaiter();
						if (!awaiter.IsCompleted)
						{
							// State 0 marks "suspended on the awaiter". The builder resumes
							// MoveNext on the boxed copy of this struct, which is why the awaiter
							// is saved in a field.
							num = (State = 0);
							Awaiter = awaiter;
							Builder.AwaitUnsafeOnCompleted(ref awaiter, ref this);
							return;
						}
					}
					else
					{
						awaiter = Awaiter;
						Awaiter = default(TaskAwaiter<string>);
						num = (State = -1);
					}
					Result = awaiter.GetResult();
				}
				catch
				{
				}
				result = Result;
			}
			catch (Exception exception)
			{
				State = -2;
				Result = null;
				Builder.SetException(exception);
				return;
			}
			// State -2 marks completion, and the field is cleared before the result is set.
			State = -2;
			Result = null;
			Builder.SetResult(result);
		}

		[DebuggerHidden]
		void IAsyncStateMachine.SetStateMachine(IAsyncStateMachine stateMachine)
		{
			Builder.SetStateMachine(stateMachine);
		}
	}

	[StructLayout(LayoutKind.Auto)]
	private struct LoadStateMachine : IAsyncStateMachine
	{
		public int State;

		public AsyncVoidMethodBuilder Builder;

		public BrowserForm Browser;

		public LoadingStateChangedEventArgs args;

		private ReloadStateHandler ReloadState;

		private TaskAwaiter<string> Awaiter;

		/// <summary>
		/// An async void handler for loading-state changes. It updates back/forward first. Only
		/// when the page has finished loading does it start the injection thread (once, while
		/// injectionThread is null) and store the page source on the form.
		/// </summary>
		void IAsyncStateMachine.MoveNext()
		{
			int num = State;
			BrowserForm obj = Browser;
			try
			{
				TaskAwaiter<string> awaiter = default(TaskAwaiter<string>);
				// The flag tracks whether an awaiter was actually obtained. While a page is still
				// loading, the awaiter stays default, and calling GetResult on it would throw.
				bool sourceRequested = false;
				if (num != 0)
				{
					ReloadState = new ReloadStateHandler();
					ReloadState.Owner = Browser;
					ReloadState.LoadState = args;
					obj.SetCanGoBack(ReloadState.LoadState.CanGoBack);
					obj.SetCanGoForward(ReloadState.LoadState.CanGoForward);
					if (!ReloadState.LoadState.IsLoading)
					{
						if (obj.injectionThread == null)
						{
							// The injected flag is reset before the thread starts, so the new
							// thread begins from the not-injected state.
							ScriptInjector._bCodeInjected = false;
							obj.injectionThread = new Thread(obj.InjectScripts);
							obj.injectionThread.Start();
						}
						awaiter = obj.browser.GetSourceAsync().GetAwaiter();
						if (!awaiter.IsCompleted)
						{
							num = (State = 0);
							Awaiter = awaiter;
							Builder.AwaitUnsafeOnCompleted(ref awaiter, ref this);
							return;
						}
						sourceRequested = true;
					}
				}
				else
				{
					awaiter = Awaiter;
					Awaiter = default(TaskAwaiter<string>);
					num = (State = -1);
					sourceRequested = true;
				}
				if (sourceRequested)
				{
					obj.pageSource = awaiter.GetResult();
				}
				// Runs both while loading and after loading, so the loading state and the reload
				// button are updated on every event.
				obj.UpdateLoadingState(!ReloadState.LoadState.CanReload, false);
				UiDispatcher.RunOnUi(obj, new Action(ReloadState.UpdateReloadButton));
			}
			catch (Exception exception)
			{
				State = -2;
				ReloadState = null;
				// As with any async void method, this exception is rethrown on the captured
				// synchronization context rather than stored in a task.
				Builder.SetException(exception);
				return;
			}
			State = -2;
			ReloadState = null;
			Builder.SetResult();
		}

		[DebuggerHidden]
		void IAsyncStateMachine.SetStateMachine(IAsyncStateMachine stateMachine)
		{
			Builder.SetStateMachine(stateMachine);
		}
	}

	[StructLayout(LayoutKind.Auto)]
	private struct GetTextStateMachine : IAsyncStateMachine
	{
		public int State;

		public AsyncTaskMethodBuilder<string> Builder;

		public BrowserForm Browser;

		private string Result;

		private TaskAwaiter<string> Awaiter;

		/// <summary>
		/// Same shape as the source state machine, but reads the page's text through GetTextAsync.
		/// A failure again yields an empty string.
		/// </summary>
		void IAsyncStateMachine.MoveNext()
		{
			int num = State;
			BrowserForm obj = Browser;
			string result;
			try
			{
				if (num != 0)
				{
					// Set only before the first await, so a resumed call does not wipe it.
					Result = "";
				}
				try
				{
					TaskAwaiter<string> awaiter;
					if (num != 0)
					{
						awaiter = obj.browser.GetTextAsync().GetAwaiter();
						if (!awaiter.IsCompleted)
						{
							num = (State = 0);
							Awaiter = awaiter;
							Builder.AwaitUnsafeOnCompleted(ref awaiter, ref this);
							return;
						}
					}
					else
					{
						awaiter = Awaiter;
						Awaiter = default(TaskAwaiter<string>);
						num = (State = -1);
					}
					Result = awaiter.GetResult();
				}
				catch
				{
				}
				result = Result;
			}
			catch (Exception exception)
			{
				State = -2;
				Result = null;
				Builder.SetException(exception);
				return;
			}
			State = -2;
			Result = null;
			Builder.SetResult(result);
		}

		[DebuggerHidden]
		void IAsyncStateMachine.SetStateMachine(IAsyncStateMachine stateMachine)
		{
			Builder.SetStateMachine(stateMachine);
		}
	}
}
