// Stand-in for the Windows firewall COM library NetFwTypeLib: only the member that Extractor's
// RuleNameFilter reads, so that it compiles. No job of the program uses the firewall.
namespace NetFwTypeLib
{
	public interface INetFwRule
	{
		string Name { get; set; }
	}
}
