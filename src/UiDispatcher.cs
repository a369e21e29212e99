/*
 * Runs an action on the control's UI thread, queued without waiting from other threads, otherwise
 * at once.
 */
using System;
using System.Windows.Forms;

public static class UiDispatcher
{
	public static void RunOnUi(Control control, Action action)
	{
		if (control.InvokeRequired)
		{
			control.BeginInvoke(action);
		}
		else
		{
			action();
		}
	}
}
