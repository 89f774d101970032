/*
 * Three short-backed averaging methods, numbered 1 to 3.
 */
namespace Zalvario.Gp.Company
{
	public enum AverageCalculationMethod : short
	{
		ExchangeTable = 1,
		RateAverage = 2,
		RateDaysAverage = 3,
	}
}
