/*
 * EFT file format choice, short-backed: Domestic 1 or Foreign 2.
 */
namespace Zalvario.Gp.Company
{
	public enum EftFileFormat : short
	{
		Domestic = 1,
		Foreign = 2
	}
}
