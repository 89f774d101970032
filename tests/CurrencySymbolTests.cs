/*
 * Checks that the extension methods on the GP number-format enums turn members into decimal counts
 * or symbol text, for example Brackets into "()".
 */
using Xunit;
using Zalvario.Sys;

namespace Tests
{
	public class CurrencySymbolTests
	{
		[Fact]
		public void GpCurrencySymbolsBecomeTheirCharacters()
		{
			Assert.Equal(0, DecimalPlacesCurrency.Zero.GetDecimalPlacesCurrencyValue());
			Assert.Equal(2, DecimalPlacesCurrency.Two.GetDecimalPlacesCurrencyValue());
			Assert.Equal(".", DecimalSymbol.Period.GetDecimalSymbolValue());
			Assert.Equal("$", DecimalSymbol.Dollar.GetDecimalSymbolValue());
			Assert.Equal("()", NegativeSymbol.Brackets.GetNegativeSymbolValue());
			Assert.Equal("cr", NegativeSymbol.cr.GetNegativeSymbolValue());
			Assert.Equal("'", ThousandsSymbol.Apostrophe.GetThousandsSymbolValue());
			Assert.Equal(" ", ThousandsSymbol.Space.GetThousandsSymbolValue());
			// An int with no named member cast to ThousandsSymbol, here 9, comes back as its
			// digits "9".
			Assert.Equal("9", ((ThousandsSymbol)9).GetThousandsSymbolValue());
		}
	}
}
