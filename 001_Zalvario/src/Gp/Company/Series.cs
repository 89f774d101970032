/*
 * Short-backed series numbered 1 to 7, matching the byte-backed BatchSeries numbering.
 */
namespace Zalvario.Gp.Company
{
	public enum Series : short
	{
		All = 1,
		Financial = 2,
		Sales = 3,
		Purchasing = 4,
		Inventory = 5,
		Payroll = 6,
		Project = 7
	}
}
