/*
 * Checks NorlanexTimeSpan, NorlanexFullTimeSpan and NorlanexYearMonthSpan against fixed text in
 * the days.hh:mm:ss.fff layout. The tests cover unit conversions, round trips through TimeSpan and
 * Int64, arithmetic and unary operators, value equality in a hash set, and the type's limits.
 */
using System;
using Norlanex.Types;
using Norlanex.Utilities;
using Xunit;

namespace Norlanex.Tests.BaseLibraries
{
    /// <summary>NorlanexTimeSpan (007) and the TimeSpan conversions of its base classes.</summary>
    public class TimeSpanTests
    {
        [Fact]
        public void ConversionsGiveTheSpanOfTheirUnit()
        {
            Assert.Equal("1.12:00:00.000", NorlanexTimeSpan.FromDays(1.5).ToString());
            Assert.Equal("0.01:30:00.000", NorlanexTimeSpan.FromHours(1.5).ToString());
            Assert.Equal("0.00:01:30.000", NorlanexTimeSpan.FromMinutes(1.5).ToString());
            Assert.Equal("-0.00:00:01.250", NorlanexTimeSpan.FromSeconds(-1.25).ToString());
            // 1500.5 ms rounded at millisecond accuracy is 1501 ms, printed as 1.501 seconds.
            Assert.Equal("0.00:00:01.501", NorlanexTimeSpan.DecimalToTimeSpan(1500.5m, DateAccuracy.Millisecond, RoundOff.Round).ToString());
            Assert.Equal("0.01:30:30.500", NorlanexTimeSpan.Parse("1:30:30.500").ToString());
            // All-negative parts survive the round trip through Int64 and print with one leading
            // minus.
            Assert.Equal("-1.02:03:04.000", NorlanexTimeSpan.FromInt64(new NorlanexTimeSpan(-1, -2, -3, -4).ToInt64()).ToString());

            TimeSpan time = new TimeSpan(1, 2, 3, 4, 5);
            Assert.Equal("1.02:03:04.005", NorlanexTimeSpan.FromTimeSpan(time).ToString());
            // The 5 ms come back unchanged even with Second accuracy passed.
            Assert.Equal(time, NorlanexFullTimeSpan.FromTimeSpan(time, DateAccuracy.Second).ToTimeSpan());
            // 580 days are 19.06 average months: 1 year 7 months.
            NorlanexYearMonthSpan months = NorlanexYearMonthSpan.FromTimeSpan(TimeSpan.FromDays(580));
            Assert.Equal(new[] { 1, 7 }, new[] { months.Years, months.Months });
        }

        [Fact]
        public void ArithmeticKeepsTheTimeSpanKind()
        {
            NorlanexTimeSpan a = new NorlanexTimeSpan(1, 30, 0);
            NorlanexTimeSpan b = new NorlanexTimeSpan(2, 0, 45);

            Assert.Equal("0.03:30:45.000", (a + b).ToString());
            // 1:30:00 minus 2:00:45 is -0:30:45, and Duration gives it back as positive.
            Assert.Equal("-0.00:30:45.000", (a - b).ToString());
            Assert.Equal("0.00:30:45.000", (a - b).Duration().ToString());
            Assert.Equal("-0.01:30:00.000", (-a).ToString());
            Assert.IsType<NorlanexTimeSpan>(a.Negate());

            // Unary plus gives a new instance with an equal value, not the same object.
            NorlanexTimeSpan copy = +a;
            Assert.NotSame(a, copy);
            Assert.Equal("0.01:30:00.000", copy.ToString());
        }

        [Fact]
        public void FullTimeSpansKeyByValueAndNegativeOnesGiveTheirDurationAndMilliseconds()
        {
            NorlanexFullTimeSpan negative = new NorlanexFullTimeSpan(0, 0, 0, -1, -250);

            // -1 s and -250 ms give a duration of 1250 ms.
            Assert.Equal(1250, negative.Duration().TotalMilliseconds);
            // The SSS format keeps the sign of the millisecond part.
            Assert.Equal("-250", negative.ToString("SSS"));
            // The lookup finds a separately built span, so equality and hashing go by value.
            Assert.Contains(new NorlanexFullTimeSpan(0, 0, 1, 0, 0), new System.Collections.Generic.HashSet<NorlanexFullTimeSpan> { new NorlanexFullTimeSpan(0, 0, 1, 0, 0) });
        }

        [Fact]
        public void LimitsAreThoseOfTimeSpanToTheMillisecond()
        {
            // TimeSpan.MaxValue cut to whole milliseconds, with its sub-millisecond ticks dropped.
            Assert.Equal("10675199.02:48:05.477", NorlanexTimeSpan.MaxValue.ToString());
            Assert.Equal("-10675199.02:48:05.477", NorlanexTimeSpan.MinValue.ToString());
            Assert.Equal("0.00:00:00.000", NorlanexTimeSpan.Zero.ToString());
        }
    }
}
