// Stand-in for the Small Basic library.
using System;

namespace Microsoft.SmallBasic.Library;

public static class Math
{
	private static readonly Random random = new();

	public static Primitive GetRandomNumber(Primitive maxNumber) => random.Next(maxNumber.ToInt()) + 1;
}
