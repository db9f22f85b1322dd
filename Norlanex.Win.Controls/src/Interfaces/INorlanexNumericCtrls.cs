/*
 * Defines a numeric control that shows one value through many typed views, from AsByte up to
 * AsDecimal, AsString, a nullable Value and AsDBIntValue. DecimalDigits, DecimalFraction, Format,
 * Delimits, Delimiter and ZeroDisplay shape the value and how it is shown.
 */
namespace Norlanex.Win.Controls.Interfaces
{
    ///-----------------------------------------------------------------------------
    /// <summary>
    /// 数値コントロールであることを示すインターフェースです
    /// </summary>
    ///-----------------------------------------------------------------------------
    public interface INorlanexNumericCtrls
    {
        byte DecimalDigits { get; set; }

        /// <summary>
        /// Floor, Round or Ceiling; per the enum's notes, this picks how the fractional part is
        /// handled when the value is read.
        /// </summary>
        NorlanexDecimalFraction DecimalFraction { get; set; }

        string Format { get; set; }

        byte AsByte { get; set; }

        short AsShort { get; set; }

        int AsInt { get; set; }

        long AsLong { get; set; }

        /// <summary>
        /// AsLong and AsInt64 are both long, so the contract names one type twice.
        /// </summary>
        long AsInt64 { get; set; }

        double AsDouble { get; set; }

        decimal AsDecimal { get; set; }

        string AsString { get; set; }

        /// <summary>
        /// Value is decimal?, so unlike the As accessors it can express the absence of a value.
        /// </summary>
        decimal? Value { get; set; }
        
        object AsDBIntValue { get; set; }

        bool Delimits { get; set; }

        char Delimiter { get; set; }

        bool ZeroDisplay { get; set; }

        /// <summary>
        /// Each GetDefault method takes a fallback of its own type, and the implementer decides
        /// when to return it.
        /// </summary>
        byte GetDefaultByteValue(byte defaultValue);

        short GetDefaultShortValue(short defaultValue);

        int GetDefaultIntValue(int defaultValue);

        long GetDefaultLongValue(long defaultValue);

        long GetDefaultInt64Value(long defaultValue);

        double GetDefaultDoubleValue(double defaultValue);

        decimal GetDefaultDecimalValue(decimal defaultValue);

    }
}
