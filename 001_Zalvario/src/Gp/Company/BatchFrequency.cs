/*
 * Batch recurrence choices as short values 1 to 8.
 */
namespace Zalvario.Gp.Company
{
	public enum BatchFrequency : short
	{
		SingleUse = 1,
		Weekly = 2,
		Biweekly = 3,
		Semimonthly = 4,
		Monthly = 5,
		Bimonthly = 6,
		Quarterly = 7,
		Miscellaneous = 8
	}
}
