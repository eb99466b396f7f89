// Stand-in for the Small Basic library.
namespace Microsoft.SmallBasic.Library;

public struct Primitive
{
	private string text;

	public static implicit operator Primitive(string text) => new Primitive { text = text };

	public static implicit operator Primitive(double number) => number.ToString();

	public static Primitive operator ==(Primitive left, Primitive right) => Truth(Compare(left, right) == 0);

	public static Primitive operator !=(Primitive left, Primitive right) => Truth(Compare(left, right) != 0);

	public static Primitive operator >=(Primitive left, Primitive right) => Truth(Compare(left, right) >= 0);

	public static Primitive operator <=(Primitive left, Primitive right) => Truth(Compare(left, right) <= 0);

	public static bool ConvertToBoolean(Primitive value) => value.text == "True";

	public override string ToString() => text;

	internal int ToInt() => (int)double.Parse(text);

	// Numbers compare as numbers, anything else as text.
	private static int Compare(Primitive left, Primitive right) => double.TryParse(left.text, out double a) && double.TryParse(right.text, out double b) ? a.CompareTo(b) : string.CompareOrdinal(left.text, right.text);

	private static Primitive Truth(bool truth) => truth ? "True" : "False";
}
