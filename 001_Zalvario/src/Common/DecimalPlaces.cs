/*
 * Values run one above the place count: Zero is 1, Two is 3.
 */
using System.Xml.Serialization;

namespace Zalvario.Common
{
	public enum DecimalPlaces : short
	{
		Zero = 1,
		One = 2,
		Two = 3
	}
}
