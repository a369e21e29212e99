// Mono compatibility shim, not a stand-in for outside code: Mono's ToolStripPanel refuses the
// transparent BackColor that .NET's accepts and that the window's layout gives the bottom panel.
// The layout names the type without its namespace, so this class of the global namespace is the
// one it creates: the real ToolStripContainer, with its panels allowed a transparent back colour.
using System.Reflection;
using System.Windows.Forms;

public class ToolStripContainer : System.Windows.Forms.ToolStripContainer
{
	public ToolStripContainer()
	{
		MethodInfo setStyle = typeof(Control).GetMethod("SetStyle", BindingFlags.NonPublic | BindingFlags.Instance);
		foreach (ToolStripPanel panel in new ToolStripPanel[] { TopToolStripPanel, BottomToolStripPanel, LeftToolStripPanel, RightToolStripPanel })
		{
			setStyle.Invoke(panel, new object[] { ControlStyles.SupportsTransparentBackColor, true });
		}
	}
}
