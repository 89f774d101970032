/*
 * Default 1099 classification for vendors, as short values 1 to 4.
 */
namespace Zalvario.Purchasing
{
	public enum Default1099Type : short
	{
		NotA1099Vendor = 1,
		Dividend = 2,
		Interest = 3,
		Miscellaneous = 4,
	}
}
