/*
 * Whether a reporting rate multiplies or divides, as short values 1 and 2.
 */
namespace Zalvario.Gp.Company
{
	public enum ReportingRateCalculationMethod : short
	{
		Multiply = 1,
		Divide = 2,
	}
}
