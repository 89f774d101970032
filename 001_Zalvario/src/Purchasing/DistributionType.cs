/*
 * Short-backed purchasing distribution kinds from 1 to 20; no member has value 15, so the values
 * are not dense indexes.
 */
namespace Zalvario.Purchasing
{
	public enum DistributionType : short
	{
		Cash = 1,
		Payable = 2,
		DiscountAvailable = 3,
		DiscountTaken = 4,
		FinanceCharge = 5,
		Purchase = 6,
		TradeDiscount = 7,
		MiscCharge = 8,
		Freight = 9,
		Taxes = 10,
		Writeoffs = 11,
		Other = 12,
		GstDisc = 13,
		PpsAmount = 14,
		Round = 16,
		RealizedGain = 17,
		RelaizedLoss = 18,
		DueTo = 19,
		DueFrom = 20,
	}
}
