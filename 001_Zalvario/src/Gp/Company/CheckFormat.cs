/*
 * Nine short-backed check layouts numbered 1 to 9, two of them user-defined.
 */
namespace Zalvario.Gp.Company
{
	public enum CheckFormat : short
	{
		NoStub = 1,
		StubOnTop = 2,
		StubOnBottom = 3,
		StubTopBottomText = 4,
		StubTopBottomGraphical = 5,
		StubStubCheque = 6,
		ThreePerPageNoStub = 7,
		UserDefinedCheque1 = 8,
		UserDefinedCheque2 = 9
	}
}
