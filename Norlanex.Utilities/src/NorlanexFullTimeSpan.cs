/*
 * Represents a signed duration as day, hour, minute, second and millisecond components, together
 * with cached fractional totals in each of those units. The five-argument constructor normalizes
 * every value: it folds its arguments into one millisecond count and splits that count back into
 * components that all share one sign. Add, Subtract, Negate, the From* factories,
 * DecimalToFullTimeSpan and Parse all build their results through it. TotalCountUpdate must run
 * after the components are set, because equality, ordering and hashing compare only the cached
 * TotalDays. ToInt64 and FromInt64 pack the value into one offset long and unpack it again.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

using Norlanex.Types;

namespace Norlanex.Utilities
{
    /// <summary>
    /// NORLANEX System Library 用時間詳細管理クラスです。
    /// </summary>
    public class NorlanexFullTimeSpan : IComparable, IFormattable, ISerializable
    {

        /// <summary>
        /// ミリ秒/日を表す定数です。
        /// </summary>
        public const long MillisecondsPerDay = 24 * MillisecondsPerHour;

        /// <summary>
        /// ミリ秒/時を表す定数です。
        /// </summary>
        public const long MillisecondsPerHour = 60 * MillisecondsPerMinute;

        /// <summary>
        /// ミリ秒/分を表す定数です。
        /// </summary>
        public const long MillisecondsPerMinute = 60 * MillisecondsPerSecond;

        /// <summary>
        /// ミリ秒/秒を表す定数です。
        /// </summary>
        public const long MillisecondsPerSecond = 1000;

        /// <summary>
        /// Offset that ToInt64 adds to a non-negative millisecond total and FromInt64 removes
        /// again, so 1500 ms encodes as 7000000000001500.
        /// </summary>
        private const long ToInt64Base = 7000000000000000;
        /// <summary>
        /// Encoded values at or above this mark a negative total: -1500 ms becomes
        /// 97000000000001500, and FromInt64 subtracts both constants and negates to get -1500 back.
        /// </summary>
        private const long ToInt64BaseMinus = 90000000000000000;

        /// <summary>
        /// No code in this class assigns the year and month fields, so they stay zero unless a
        /// derived type sets them through the protected access.
        /// </summary>
        protected int _Years;
        protected int _Months;
        /// <summary>
        /// After the five-argument constructor, the components all carry the total's sign.
        /// Milliseconds have a magnitude below 1000, seconds and minutes below 60 and hours below
        /// 24, while days take the rest.
        /// </summary>
        private int _Days;
        private int _Hours;
        private int _Minutes;
        private int _Seconds;
        private int _Milliseconds;
        /// <summary>
        /// Cached totals are refreshed only by TotalCountUpdate, so they stay zero for an instance
        /// made with the parameterless constructor.
        /// </summary>
        protected double _TotalYears;
        protected double _TotalMonths;
        private double _TotalDays;
        private double _TotalHours;
        private double _TotalMinutes;
        private double _TotalSeconds;
        private double _TotalMilliseconds;
        /// <summary>
        /// TotalCountUpdate sets the day-to-millisecond flags to true and the year and month flags
        /// to false; the parameterless constructor leaves every flag false.
        /// </summary>
        protected bool _YearIsValid = false;
        protected bool _MonthIsValid = false;
        private bool _DayIsValid = false;
        private bool _HourIsValid = false;
        private bool _MinuteIsValid = false;
        private bool _SecondIsValid = false;
        private bool _MillisecondIsValid = false;

        /// <summary>
        /// NorlanexFullTimeSpanの新しいインスタンスを初期化します。
        /// </summary>
        public NorlanexFullTimeSpan()
        {

        }

        /// <summary>
        /// 指定されたAbleFullTimeSpanと同じ値を持つ、NorlanexFullTimeSpanの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="span">NorlanexFullTimeSpan</param>
        public NorlanexFullTimeSpan(NorlanexFullTimeSpan span)
        {
            // Components are read through the virtual properties, so a derived source's overrides
            // decide the copied values; years and months are not copied.
            this._Days = span.Days;
            this._Hours = span.Hours;
            this._Minutes = span.Minutes;
            this._Seconds = span.Seconds;
            this._Milliseconds = span.Milliseconds;

            // Totals are recomputed from the copied components rather than taken from the source.
            this.TotalCountUpdate();

        }

        /// <summary>
        /// NorlanexFullTimeSpanの新しいインスタンスを初期化します
        /// </summary>
        /// <param name="days">日付</param>
        /// <param name="hours">時間</param>
        public NorlanexFullTimeSpan(
            int days, int hours, long minutes, long seconds, long milliSeconds)
        {

            // Arguments may have any sign and may exceed their unit's range, because everything is
            // folded into milliseconds before being split again.
            long tmpMilli = milliSeconds;
            long tmpSeconds = seconds;
            long tmpMinutes = minutes;
            int tmpHours = hours;
            int tmpDays = days;

            // The int hours and days are multiplied by long constants, so those products are
            // computed in long; for example, days=1 and hours=-1 give 86400000-3600000 = 82800000
            // ms.
            long milliSecCount = 0;
            milliSecCount += tmpMilli;
            milliSecCount += tmpSeconds * NorlanexFullTimeSpan.MillisecondsPerSecond;
            milliSecCount += tmpMinutes * NorlanexFullTimeSpan.MillisecondsPerMinute;
            milliSecCount += tmpHours * NorlanexFullTimeSpan.MillisecondsPerHour;
            milliSecCount += tmpDays * NorlanexFullTimeSpan.MillisecondsPerDay;




            // The temporaries are reset so the split below starts from the single millisecond
            // total only.
            tmpMilli = milliSecCount;
            tmpSeconds = 0L;
            tmpMinutes = 0L;
            tmpHours = 0;
            tmpDays = 0;


            // The split works on the magnitude, and each component is multiplied back by this
            // sign. So -1500 ms becomes -1 s and -500 ms, and no component ever disagrees in sign
            // with another.
            int flag = (tmpMilli < 0 ? -1 : 1);
            tmpMilli *= flag;


            // Takes the remainder below 1000 when there is at least one whole second, otherwise
            // the whole value; the whole seconds carry into tmpSeconds.
            this._Milliseconds = (int)((tmpMilli >= MillisecondsPerSecond) ? tmpMilli % MillisecondsPerSecond : tmpMilli);
            this._Milliseconds *= flag;
            if (tmpMilli >= MillisecondsPerSecond)
            {
                tmpSeconds += tmpMilli / MillisecondsPerSecond;
            }


            // Seconds are kept to 0..59 in magnitude, and the whole minutes carry upward.
            this._Seconds = (int)((tmpSeconds >= 60) ? tmpSeconds % 60 : tmpSeconds);
            this._Seconds *= flag;
            if (tmpSeconds >= 60)
            {
                tmpMinutes += tmpSeconds / 60;
            }


            // Minutes are kept to 0..59 in magnitude; the carry into hours is cast to int.
            this._Minutes = (int)((tmpMinutes >= 60) ? tmpMinutes % 60 : tmpMinutes);
            this._Minutes *= flag;
            if (tmpMinutes >= 60)
            {
                tmpHours += (int)(tmpMinutes / 60);
            }


            // Hours are kept to 0..23 in magnitude, and the whole days carry upward.
            this._Hours = ((tmpHours >= 24) ? tmpHours % 24 : tmpHours);
            this._Hours *= flag;
            if (tmpHours >= 24)
            {
                tmpDays += (int)(tmpHours / 24);
            }

            // Days take whatever remains with no further wrap; 90061001 ms traces to 1 day, 1 h, 1
            // min, 1 s and 1 ms.
            this._Days = tmpDays;
            this._Days *= flag;

            // Totals and validity flags must be refreshed after the components change, or
            // comparisons would see stale TotalDays.
            this.TotalCountUpdate();


        }

        /// <summary>
        /// 指定された2つのAbleFullTimeSpanの大小を比較します。
        /// </summary>
        /// <param name="span1">NorlanexFullTimeSpan</param>
        /// <param name="span2">NorlanexFullTimeSpan</param>
        /// <returns>10進数の数字</returns>
        public static int Compare(
            NorlanexFullTimeSpan span1, NorlanexFullTimeSpan span2)
        {
            // Orders by the double TotalDays, so a one-millisecond difference still shows as a
            // small fractional-day difference; both arguments must be non-null.
            if (span1.TotalDays < span2.TotalDays)
            {
                return -1;
            }
            else if (span1.TotalDays == span2.TotalDays)
            {
                return 0;
            }
            else if (span1.TotalDays > span2.TotalDays)
            {
                return 1;
            }
            return 0;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public static NorlanexFullTimeSpan DecimalToTimeSpan(
            decimal value, DateAccuracy valueAccuracy, DateAccuracy minimumAccuracy,
            RoundOff round)
        {
            // Returns null whatever the arguments; the member is hidden from editor browsing.
            return null;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns>NorlanexFullTimeSpan</returns>
        public static NorlanexFullTimeSpan DecimalToFullTimeSpan(
            decimal value, DateAccuracy valueAccuracy, RoundOff round)
        {

            // The value is read in units of valueAccuracy: the whole part goes to that unit's
            // argument, and the fraction becomes milliseconds truncated by the cast. Day 1.5 gives
            // 1 day plus 43200000 ms, which normalizes to 1 day 12 h.
            int arg_Days = 0;
            int arg_Hours = 0;
            long arg_Minutes = 0L;
            long arg_Seconds = 0L;
            long arg_Milliseconds = 0L;


            // The decimal-to-int and decimal-to-long casts throw OverflowException for
            // out-of-range values. The catch discards it, so the span is built from whichever
            // arguments were assigned before the failure, and zero otherwise.
            try
            {
                switch (valueAccuracy)
                {
                    case DateAccuracy.Day:

                        // Floor rounds toward negative infinity, so -1.5 days becomes -2 days plus
                        // 43200000 ms, which normalizes to -1 day -12 h.
                        arg_Days = (int)Math.Floor(value);
                        arg_Milliseconds = (long)((value - arg_Days) * 86400000);
                        break;
                    case DateAccuracy.Hour:

                        arg_Hours = (int)Math.Floor(value);
                        arg_Milliseconds = (long)((value - arg_Hours) * 3600000);
                        break;
                    case DateAccuracy.Minute:

                        arg_Minutes = (int)Math.Floor(value);
                        arg_Milliseconds = (long)((value - arg_Minutes) * 60000);
                        break;
                    case DateAccuracy.Second:

                        arg_Seconds = (int)Math.Floor(value);
                        arg_Milliseconds = (long)((value - arg_Seconds) * 1000);

                        break;
                    // Only these millisecond cases apply the RoundOff choice; the unit cases above
                    // always truncate the fraction. Year, Month and any unmatched RoundOff leave
                    // every argument zero.
                    case DateAccuracy.None:
                    case DateAccuracy.Millisecond:
                        switch (round)
                        {
                            case RoundOff.Discard:
                                arg_Milliseconds = (long)(Math.Floor(value));
                                break;
                            case RoundOff.Raise:
                                arg_Milliseconds = (long)(Math.Ceiling(value));
                                break;
                            case RoundOff.Round:
                                arg_Milliseconds = (long)(Math.Round(value, 0, MidpointRounding.AwayFromZero));
                                break;
                            case RoundOff.Round5:
                                // Adding 0.4 before flooring rounds up only from a fraction of .6,
                                // so 2.5 gives 2 and 2.6 gives 3.
                                arg_Milliseconds = (long)(Math.Floor(value + 0.4M));
                                break;
                        }
                        break;
                }
            }
            catch (Exception)
            {

            }

            return new NorlanexFullTimeSpan(
                arg_Days, arg_Hours, arg_Minutes, arg_Seconds, arg_Milliseconds);
        }

        /// <summary>
        /// </summary>
        /// <param name="minimumAccuracy">参考程度、現在使用しません</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static NorlanexFullTimeSpan FromTimeSpan(
            TimeSpan span, DateAccuracy minimumAccuracy)
        {

            // minimumAccuracy is ignored; the call goes straight to the one-argument overload.
            return FromTimeSpan(span);

        }

        /// <summary>
        /// Reverses ToInt64 by removing the offset and, for negative encodings, restoring the sign.
        /// </summary>
        public static NorlanexFullTimeSpan FromInt64(long target)
        {
            long total = 0L;
            int days = 0;
            int hours = 0;
            long minutes = 0L;
            long seconds = 0L;
            long milliseconds = 0L;


            // An input below ToInt64Base matches neither branch, so total stays zero and the
            // result is a zero span.
            if (target >= ToInt64BaseMinus)
            {
                //負の数
                total = target - ToInt64BaseMinus - ToInt64Base;
            }
            else if (target >= ToInt64Base)
            {
                total = target - ToInt64Base;
            }
            if (target >= ToInt64BaseMinus)
            {
                total *= -1L;
            }



            // The whole total is passed as milliseconds and the constructor splits it into
            // components.
            milliseconds = total;

            return new NorlanexFullTimeSpan(days, hours, minutes, seconds, milliseconds);

        }

        /// <summary>
        /// ミリ秒からAbleFullTimeSpanを生成し、その新しいインスタンスを返します。
        /// </summary>
        /// <param name="value">ミリ秒単位の値</param>
        /// <returns>NorlanexFullTimeSpanを生成し、その新しいインスタンスを返す</returns>
        public static NorlanexFullTimeSpan FromMilliseconds(double value)
        {
            // Math.Floor rounds toward negative infinity, so 2.9 gives 2 ms and -1.5 gives -2 ms.
            return new NorlanexFullTimeSpan(0, 0, 0L, 0L,
                (long)Math.Floor(value));
        }

        public static NorlanexFullTimeSpan FromTimeSpan(TimeSpan span)
        {
            // TimeSpan components share one sign just as these do; ticks below one millisecond are
            // dropped.
            return new NorlanexFullTimeSpan(span.Days, span.Hours, span.Minutes, span.Seconds, span.Milliseconds);
        }

        /// <summary>
        /// 指定された時刻が、この時刻の値と等しいかどうかを判断します。
        /// </summary>
        /// <param name="span1">NorlanexFullTimeSpan</param>
        /// <param name="span2">NorlanexFullTimeSpan</param>
        /// <returns>比較結果を表すBoolean値</returns>
        public static bool Equals(NorlanexFullTimeSpan span1, NorlanexFullTimeSpan span2)
        {
            // Compares only the double TotalDays; both arguments must be non-null.
            return (span1.TotalDays == span2.TotalDays) ? true : false;
        }

        /// <summary>
        /// インスタンスのハッシュ コードを返します。
        /// </summary>
        /// <returns>ハッシュコード</returns>
        public override int GetHashCode() { return this.TotalDays.GetHashCode(); }


        /// <summary>
        /// このAbleFullTimeSpanの時刻と指定されたAbleFullTimeSpanの時刻を加算します。
        /// </summary>
        /// <param name="span">NorlanexFullTimeSpan（足される時間）</param>
        /// <returns>このAbleFullTimeSpanの時刻とspanの時刻の合計</returns>
        public NorlanexFullTimeSpan Add(NorlanexFullTimeSpan span)
        {


            // Both spans are reduced to plain millisecond counts from their components, and only
            // the sum is handed to the constructor, which does all carrying and sign handling.
            int arg_Days = span.Days;
            int arg_Hours = span.Hours;
            long arg_Minutes = span.Minutes;
            long arg_Seconds = span.Seconds;
            long arg_Milliseconds = span.Milliseconds;



            long milliSecCountTmp = 0;

            milliSecCountTmp += arg_Milliseconds;
            milliSecCountTmp += arg_Seconds * NorlanexFullTimeSpan.MillisecondsPerSecond;
            milliSecCountTmp += arg_Minutes * NorlanexFullTimeSpan.MillisecondsPerMinute;
            milliSecCountTmp += arg_Hours * NorlanexFullTimeSpan.MillisecondsPerHour;
            milliSecCountTmp += arg_Days * NorlanexFullTimeSpan.MillisecondsPerDay;


            // The same locals are reused for this instance's components.
            arg_Days = this.Days;
            arg_Hours = this.Hours;
            arg_Minutes = this.Minutes;
            arg_Seconds = this.Seconds;
            arg_Milliseconds = this.Milliseconds;

            long milliSecCount = 0;

            milliSecCount += arg_Milliseconds;
            milliSecCount += arg_Seconds * NorlanexFullTimeSpan.MillisecondsPerSecond;
            milliSecCount += arg_Minutes * NorlanexFullTimeSpan.MillisecondsPerMinute;
            milliSecCount += arg_Hours * NorlanexFullTimeSpan.MillisecondsPerHour;
            milliSecCount += arg_Days * NorlanexFullTimeSpan.MillisecondsPerDay;


            // For example, 1 h plus -90 min gives 3600000 - 5400000 = -1800000 ms, which
            // normalizes to -30 min.
            return new NorlanexFullTimeSpan(
                0, 0, 0L, 0L, milliSecCountTmp + milliSecCount);

        }

        public NorlanexFullTimeSpan Clone()
        {
            // Every field is a value type, so the member-wise copy shares no state with the
            // original, including its totals and flags.
            return (NorlanexFullTimeSpan)this.MemberwiseClone();
        }

        /// <summary>
        /// このインスタンスと指定されたオブジェクトを比較し、
        /// このインスタンスが、指定したオブジェクトの前、後のいずれに出現するか、
        /// あるいは、指定したオブジェクトと同じ位置に出現するかを示す符号付き数を返します。
        /// </summary>
        /// <param name="value">オブジェクト</param>
        public int CompareTo(Object value)
        {

            // The exact type check rejects derived instances as well as null and other types.
            if ((value != null)
                && (value.GetType() == typeof(NorlanexFullTimeSpan)))
            {
                if (this.TotalDays > ((NorlanexFullTimeSpan)value).TotalDays)
                {
                    return 1;
                }
                else if (this.TotalDays == ((NorlanexFullTimeSpan)value).TotalDays)
                {
                    return 0;
                }
                else if (this.TotalDays < ((NorlanexFullTimeSpan)value).TotalDays)
                {
                    return -1;
                }
            }
            // Reached for null, for any other type and for derived instances.
            throw new ArgumentException();

        }

        public NorlanexFullTimeSpan Duration()
        {
            // Components share one sign, so the sign of TotalMilliseconds decides whether a
            // negated copy or a plain copy is returned.
            return this.TotalMilliseconds < 0 ? this.Negate() : this.Clone();
        }

        public override bool Equals(Object value)
        {

            if (value == null)
            {
                return false;
            }

            // Requires the exact runtime type, so a derived instance never equals a base instance
            // even when their totals match.
            if (value.GetType() == typeof(NorlanexFullTimeSpan))
            {
                return (this.TotalDays == ((NorlanexFullTimeSpan)value).TotalDays) ? true : false;
            }


            return false;
        }

        /// <summary>
        /// Returns the total in the chosen unit, rounded to place decimals; None, Year and Month
        /// produce 0.
        /// </summary>
        public decimal TimeSpanToDecimal(
            DateAccuracy valueAccuracy, int place,
            RoundOff round)
        {

            double ret = 0;

            switch (valueAccuracy)
            {
                case DateAccuracy.Day:
                    ret = this.TotalDays;
                    break;
                case DateAccuracy.Hour:
                    ret = this.TotalHours;
                    break;
                case DateAccuracy.Minute:
                    ret = this.TotalMinutes;
                    break;
                case DateAccuracy.Second:
                    ret = this.TotalSeconds;
                    break;
                case DateAccuracy.Millisecond:
                    ret = this.TotalMilliseconds;
                    break;
                case DateAccuracy.None:
                    break;
                case DateAccuracy.Year:
                    break;
                case DateAccuracy.Month:
                    break;
            }

            switch (round)
            {
                case RoundOff.Discard:
                    // Scales by 10^place, rounds to an integer, then scales back: 1.2345 hours at
                    // place 2 gives 123.45, then 123, then 1.23.
                    ret *= Math.Pow(10, place);
                    ret = Math.Floor(ret);
                    ret /= Math.Pow(10, place);
                    break;
                case RoundOff.Raise:
                    ret *= Math.Pow(10, place);
                    // Raise takes the ceiling instead, so the same 1.2345 gives 1.24.
                    ret = Math.Ceiling(ret);
                    ret /= Math.Pow(10, place);
                    break;
                case RoundOff.Round:
                    // Midpoints round away from zero, so 0.125 at place 2 gives 0.13 when the
                    // double holds the midpoint exactly.
                    ret = Math.Round(ret, place, MidpointRounding.AwayFromZero);
                    break;
                case RoundOff.Round5:


                    // Same 0.4 bias as in DecimalToFullTimeSpan, so 123.45 plus 0.4 floors to 123
                    // and the result is 1.23.
                    ret *= Math.Pow(10, place);
                    ret = Math.Floor(ret + 0.4);
                    ret /= Math.Pow(10, place);

                    break;
            }




            // The fixed-point format pins the digit count to place, and Convert.ToDecimal parses
            // the text back. Both steps use the current culture, so they agree on the decimal
            // separator. Any unmatched RoundOff still gets rounded here by the format.
            return Convert.ToDecimal(ret.ToString("f" + place.ToString()));

        }

        /// <summary>
        /// Every component is negated and the result is normalized again by the constructor.
        /// </summary>
        public virtual NorlanexFullTimeSpan Negate()
        {
            return new NorlanexFullTimeSpan(
                this.Days * -1,
                this.Hours * -1,
                this.Minutes * -1,
                this.Seconds * -1,
                this.Milliseconds * -1);
        }

        /// <summary>
        /// Differences are taken per component and may be mixed in sign. The constructor folds
        /// them, so 1 s minus 500 ms gives seconds 1 and milliseconds -500, which becomes 500 ms.
        /// </summary>
        public NorlanexFullTimeSpan Subtract(NorlanexFullTimeSpan span)
        {
            return new NorlanexFullTimeSpan(
                this.Days - span.Days,
                this.Hours - span.Hours,
                this.Minutes - span.Minutes,
                this.Seconds - span.Seconds,
                this.Milliseconds - span.Milliseconds);
        }

        /// <summary>
        /// Folds the components into milliseconds and encodes the result with the offsets described
        /// at the constants.
        /// </summary>
        public long ToInt64()
        {
            long total = 0L;

            total += this.Milliseconds;
            total += this.Seconds * MillisecondsPerSecond;
            total += this.Minutes * MillisecondsPerMinute;
            total += this.Hours * MillisecondsPerHour;
            total += this.Days * MillisecondsPerDay;

            if (total >= 0)
            {
                total += ToInt64Base;
            }
            else
            {
                // A negative total t is stored as both constants plus |t|, which is why FromInt64
                // tests against ToInt64BaseMinus first.
                total = ToInt64BaseMinus + ToInt64Base + (total * -1L);

            }

            return total;
        }

        public override string ToString()
        {

            string flag = "";
            int days = this.Days;
            int hours = this.Hours;
            long minutes = this.Minutes;
            long seconds = this.Seconds;
            long milliseconds = this.Milliseconds;

            // Since every component shares one sign, one negative component is enough to mark the
            // whole span as negative.
            if (milliseconds < 0 || seconds < 0 || minutes < 0 || hours < 0 || days < 0)
            {
                flag = "-";
            }

            // Absolute values are printed after the single leading minus sign.
            days = (days < 0) ? days * -1 : days;
            hours = (hours < 0) ? hours * -1 : hours;
            minutes = (minutes < 0) ? minutes * -1 : minutes;
            seconds = (seconds < 0) ? seconds * -1 : seconds;
            milliseconds = (milliseconds < 0) ? milliseconds * -1 : milliseconds;

            // Produces d.hh:mm:ss.fff, so -1 day 1 h 1 min 1 s 1 ms prints as -1.01:01:01.001.
            return string.Format(flag + "{0}.{1}:{2}:{3}.{4}"
                , days, hours.ToString("00"), minutes.ToString("00"), seconds.ToString("00")
                , milliseconds.ToString("000"));

        }

        public string ToString(IFormatProvider provider)
        {
            // Returns an empty string whatever the provider.
            return string.Empty;
        }

        public string ToString(string format)
        {
            // Splitting on the token list leaves the literal text between tokens. Against
            // "hh:mm:ss" this gives [":", ":"].
            string[] sp = format.Split(
                new string[]{
                    "gg","yy","yyyy","M","MM","d","dd","ddd","dddd",
                    "tt","hh","HH","m","mm","s","ss","fff","S","SS","SSS"}
                , StringSplitOptions.RemoveEmptyEntries);

            // Splitting the format by those literals leaves the tokens themselves, ["hh", "mm",
            // "ss"] in the example.
            string[] sp2 = format.Split(sp, StringSplitOptions.RemoveEmptyEntries);

            string ret = string.Empty;

            // Each token's value is appended, then the literal at the same index, so the example
            // prints 01:02:03 for 1 h 2 min 3 s. Only a token piece matching a case contributes a
            // value.
            for (int i = 0; i < sp2.Length; i++)
            {
                switch (sp2[i])
                {
                    case "gg":
                        break;
                    case "yy":
                        ret += this.Years.ToString("yy");
                        break;
                    case "yyyy":
                        ret += this.Years.ToString("yyyy");
                        break;
                    case "M":
                        ret += this.Months.ToString();
                        break;
                    case "MM":
                        ret += this.Months.ToString("00");
                        break;
                    case "d":
                        ret += this.Days.ToString();
                        break;
                    case "dd":
                        ret += this.Days.ToString("00");
                        break;
                    case "ddd":
                        break;
                    case "dddd":
                        break;
                    case "tt":
                        break;
                    case "hh":
                        ret += this.Hours.ToString("00");
                        break;
                    case "HH":
                        ret += this.Hours.ToString("00");
                        break;
                    case "m":
                        ret += this.Minutes.ToString();
                        break;
                    case "mm":
                        ret += this.Minutes.ToString("00");
                        break;
                    case "s":
                        ret += this.Seconds.ToString();
                        break;
                    case "ss":
                        ret += this.Seconds.ToString("00");
                        break;
                    case "fff":
                        ret += this.Milliseconds.ToString("000");
                        break;
                    case "S":
                        ret += this.Milliseconds.ToString();
                        break;
                    case "SS":
                        ret += this.Milliseconds.ToString("000");
                        break;
                    case "SSS":
                        // Pads the milliseconds with leading spaces to a width of three
                        // characters.
                        ret += this.Milliseconds.ToString().PadLeft("SSS".Length);
                        break;
                }
                if (sp.Length > i)
                {
                    ret += sp[i];
                }

            }

            return ret;
        }


        public string ToString(String format, IFormatProvider provider)
        {
            // The provider is ignored.
            return ToString(format);
        }

        public virtual TimeSpan ToTimeSpan()
        {
            // Components map directly onto TimeSpan's days, hours, minutes, seconds and
            // milliseconds constructor; they share one sign, so the result matches this span.
            return new TimeSpan(this.Days, this.Hours, this.Minutes,
                this.Seconds, this.Milliseconds);
        }

        /// <summary>
        /// Splits on ASCII colon, period, full-width colon, slash, and the hour, minute and second
        /// kanji. The fields are read as hours, minutes, seconds and milliseconds, and days are
        /// never parsed.
        /// </summary>
        public static NorlanexFullTimeSpan Parse(string format)
        {

            try
            {
                int days = 0;
                int hours = 0;
                long minutes = 0L;
                long seconds = 0L;
                long milliseconds = 0L;

                // StringSplitOptions.None keeps empty fields, so positions stay aligned;
                // "1:30:15.250" gives 1 h 30 min 15 s 250 ms.
                string[] sp = format.Split(new string[] { ":", ".", "：", "時", "分", "秒", "/" }, StringSplitOptions.None);

                if (sp.Length >= 1)
                {
                    // A field that fails TryParse sets its out value to 0, so bad fields count as
                    // zero instead of throwing. Fields past the fourth are ignored.
                    int.TryParse(sp[0].ToString(), out hours);
                }

                if (sp.Length >= 2)
                {
                    long.TryParse(sp[1].ToString(), out minutes);
                }
                if (sp.Length >= 3)
                {
                    long.TryParse(sp[2].ToString(), out seconds);
                }
                if (sp.Length >= 4)
                {
                    long.TryParse(sp[3].ToString(), out milliseconds);
                }

                return new NorlanexFullTimeSpan(days, hours, minutes, seconds, milliseconds);
            }
            catch (Exception ex)
            {
                // Any exception, including the one from calling Split on a null string, is
                // rethrown as FormatException carrying the same message.
                throw new FormatException(ex.Message);
            }
        }


        #region "Operator"
        public static NorlanexFullTimeSpan operator +(NorlanexFullTimeSpan span1, NorlanexFullTimeSpan span2)
        {
            // Both operands must be non-null, unlike == and !=, which accept null.
            if (ReferenceEquals(span1, null) || ReferenceEquals(span2, null))
            {
                throw new ArgumentNullException();
            }

            return span1.Add(span2);
        }

        public static bool operator ==(NorlanexFullTimeSpan span1, NorlanexFullTimeSpan span2)
        {

            // Both null count as equal, and a null left with a non-null right is unequal. A
            // non-null left goes to Equals(object), which returns false for a null right.
            if (ReferenceEquals(span1, null) && ReferenceEquals(span2, null))
            {
                return true;
            }

            if (ReferenceEquals(span1, null) && !ReferenceEquals(span2, null))
            {
                return false;
            }

            return span1.Equals(span2);
        }

        public static bool operator >(NorlanexFullTimeSpan span1, NorlanexFullTimeSpan span2)
        {

            // Relies on CompareTo, so a null or derived-type right operand throws
            // ArgumentException, and a null left operand cannot be dereferenced.
            if (span1.CompareTo(span2) <= 0)
            {
                return false;
            }
            return true;
        }

        public static bool operator >=(NorlanexFullTimeSpan span1, NorlanexFullTimeSpan span2)
        {
            if (span1.CompareTo(span2) < 0)
            {
                return false;
            }
            return true;
        }

        public static bool operator !=(NorlanexFullTimeSpan span1, NorlanexFullTimeSpan span2)
        {
            // Mirrors the null handling of ==.
            if (ReferenceEquals(span1, null) && !ReferenceEquals(span2, null))
            {
                return true;
            }

            if (ReferenceEquals(span1, null) && ReferenceEquals(span2, null))
            {
                return false;
            }

            return !span1.Equals(span2);
        }

        public static bool operator <(NorlanexFullTimeSpan span1, NorlanexFullTimeSpan span2)
        {
            if (span1.CompareTo(span2) >= 0)
            {
                return false;
            }
            return true;
        }

        public static bool operator <=(NorlanexFullTimeSpan span1, NorlanexFullTimeSpan span2)
        {
            if (span1.CompareTo(span2) > 0)
            {
                return false;
            }
            return true;
        }

        public static NorlanexFullTimeSpan operator -(NorlanexFullTimeSpan span1, NorlanexFullTimeSpan span2)
        {
            if (ReferenceEquals(span1, null) || ReferenceEquals(span2, null))
            {
                throw new ArgumentNullException();
            }
            // Adding the negation gives the same millisecond result as Subtract.
            return span1.Add(span2.Negate());
        }

        public static NorlanexFullTimeSpan operator -(NorlanexFullTimeSpan span)
        {
            if (ReferenceEquals(span, null))
            {
                throw new ArgumentNullException();
            }
            return span.Negate();
        }

        public static NorlanexFullTimeSpan operator +(NorlanexFullTimeSpan span)
        {
            if (ReferenceEquals(span, null))
            {
                throw new ArgumentNullException();
            }

            // Returns a copy, not the same instance.
            return span.Clone();
        }
        #endregion "Operator"





        #region "Property"
        /// <summary>
        /// Getters are virtual, and the arithmetic, comparison and formatting members read
        /// components through them, so an override changes their results.
        /// </summary>
        public virtual int Years { get { return this._Years; } }
        public virtual int Months { get { return this._Months; } }
        public virtual int Days { get { return this._Days; } }
        public virtual int Hours { get { return this._Hours; } }
        public virtual int Minutes { get { return this._Minutes; } }
        public virtual int Seconds { get { return this._Seconds; } }
        public virtual int Milliseconds { get { return this._Milliseconds; } }
        public virtual double TotalYears { get { return this._TotalYears; } }
        public virtual double TotalMonths { get { return this._TotalMonths; } }
        public virtual double TotalDays { get { return this._TotalDays; } }
        public virtual double TotalHours { get { return this._TotalHours; } }
        public virtual double TotalMinutes { get { return this._TotalMinutes; } }
        public virtual double TotalSeconds { get { return this._TotalSeconds; } }
        public virtual double TotalMilliseconds { get { return this._TotalMilliseconds; } }



        /// <summary>
        /// The flags report which components TotalCountUpdate last marked as valid.
        /// </summary>
        public bool YearIsValid { get { return this._YearIsValid; } }
        public bool MonthIsValid { get { return this._MonthIsValid; } }
        public bool DayIsValid { get { return this._DayIsValid; } }
        public bool HourIsValid { get { return this._HourIsValid; } }
        public bool MinuteIsValid { get { return this._MinuteIsValid; } }
        public bool SecondIsValid { get { return this._SecondIsValid; } }
        public bool MillisecondIsValid { get { return this._MillisecondIsValid; } }
        public DateAccuracy MinimumAccuracy
        {
            get
            {
                // Always millisecond, whatever values the span holds.
                return DateAccuracy.Millisecond;
            }
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public long SpanCount { get { return 0L; } set { } }

        /// <summary>
        /// MaxValue, MinValue and Zero all return null.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static NorlanexFullTimeSpan MaxValue { get { return null; } }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static NorlanexFullTimeSpan MinValue { get { return null; } }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static NorlanexFullTimeSpan Zero { get { return null; } }
        #endregion "Property"



        #region "Serialize"
        /// <summary>
        /// Adds nothing to info, so no component values are written during serialization.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {

        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual NorlanexFullTimeSpan GetMaxValue()
        {
            // GetMaxValue, GetMinValue and GetZero all return null unless a derived type overrides
            // them.
            return null;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual NorlanexFullTimeSpan GetMinValue()
        {
            return null;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual NorlanexFullTimeSpan GetZero()
        {
            return null;
        }
        #endregion "Serialize"


        /// <summary>
        /// 全てのTotal変数を更新します。
        /// </summary>
        private bool TotalCountUpdate()
        {
            // Reads the raw fields rather than the virtual properties. It returns true after every
            // total and flag is set; the callers shown ignore the result.
            bool ret = false;

            try
            {

                // Each unit total adds the smaller components as fractions; 1 day 12 h gives 1 +
                // 12/24 = 1.5.
                this._TotalDays = this._Days;
                this._TotalDays += this._Hours / 24d;
                this._TotalDays += this._Minutes / 1440d;
                this._TotalDays += this._Seconds / 86400d;
                this._TotalDays += this._Milliseconds / 86400000d;

                this._TotalHours = this._Days * 24;
                this._TotalHours += this._Hours;
                this._TotalHours += this._Minutes / 60d;
                this._TotalHours += this._Seconds / 3600d;
                this._TotalHours += this._Milliseconds / 3600000d;

                this._TotalMinutes = this._Days * 1440;
                this._TotalMinutes += this._Hours * 60;
                this._TotalMinutes += this._Minutes;
                this._TotalMinutes += this._Seconds / 60d;
                this._TotalMinutes += this._Milliseconds / 60000d;

                this._TotalSeconds = this._Days * 86400;
                this._TotalSeconds += this._Hours * 3600;
                this._TotalSeconds += this._Minutes * 60;
                this._TotalSeconds += this._Seconds;
                this._TotalSeconds += this._Milliseconds / 1000d;

                // The long literal makes the days product long, so TotalMilliseconds for 1 day 1
                // ms is 86400001.
                this._TotalMilliseconds = this._Days * 86400000L;
                this._TotalMilliseconds += this._Hours * 3600000;
                this._TotalMilliseconds += this._Minutes * 60000;
                this._TotalMilliseconds += this._Seconds * 1000;
                this._TotalMilliseconds += this._Milliseconds;



                // Only the day-through-millisecond flags become true, matching the components this
                // class fills in.
                this._YearIsValid = false;
                this._MonthIsValid = false;
                this._DayIsValid = true;
                this._HourIsValid = true;
                this._MinuteIsValid = true;
                this._SecondIsValid = true;
                this._MillisecondIsValid = true;

                ret = true;
            }
            catch (Exception)
            {

            }
            return ret;
        }
    }
}
