namespace Zalvario.Gp.Company
{
	public enum Origin : byte
	{
		TransactionEntry = 1,
		ComputerCheckEntry = 2,
		ManualPayments = 3
	}
}
