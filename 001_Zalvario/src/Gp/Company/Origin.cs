/*
 * Three short-backed entry origins numbered 1 to 3.
 */
namespace Zalvario.Gp.Company
{
	public enum Origin : short
	{
		TransactionEntry = 1,
		ComputerCheckEntry = 2,
		ManualPayments = 3
	}
}
