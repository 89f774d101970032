/*
 * Detail-or-summary posting choices for inventory, payroll, purchasing and sales, plus a
 * conversion method; every enum is short-backed and starts at 1.
 */
namespace Zalvario.Financial
{
	public enum PostInventoryIn : short
	{
		Detail = 1,
		Summary = 2,
	}
	public enum PostPayrollIn : short
	{
		Detail = 1,
		Summary = 2,
	}
	public enum PostPurchasingIn : short
	{
		Detail = 1,
		Summary = 2,
	}
	public enum PostSalesIn : short
	{
		Detail = 1,
		Summary = 2,
	}
	public enum ConversionMethod : short
	{
		Current = 1,
		WeightedAverage = 2,
		Historical = 3,
	}
}
