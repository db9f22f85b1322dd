/*
 * Models a date-time whose year, month, day, hour, minute, second and millisecond can each be
 * empty, marked by int.MinValue; NorlanexDate narrows it to the date parts and NorlanexDateTime to
 * whole seconds. Every Add method converts through ToDateTime, does the arithmetic on DateTime and
 * wraps the result in a new object. Equality, hashing and ordering all compare the ToString text,
 * which NorlanexDateTimeFormatInfo produces. The Japanese-era properties use a shared static ja-JP
 * culture that every constructor sets to JapaneseCalendar, and build their date through
 * SimulateToDateTime, which fills in missing parts.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using System.Threading;


namespace Norlanex.Utilities
{
    /// <summary>
    /// 全てのフィールドが切り捨て可能なDateTime型
    /// </summary>
    [Serializable]
    public class NorlanexFullDateTime : IComparable, IFormattable, ISerializable
    {
        #region 定数 大定数　Null小定数 
        /// <summary>
        /// Day value that the seven-argument constructor replaces with the last day of the given
        /// month; any other day, valid or not, is stored as passed.
        /// </summary>
        public const int MaxDay = 99;
        /// <summary>
        /// Marks an empty part; every field starts with it, so the parameterless constructor yields
        /// a value whose parts are all empty and AllEmpty is true.
        /// </summary>
        public const int NullUnit = int.MinValue;
        /// <summary>
        /// ToDateTime returns January 1 of this year when every part is empty, the same date as
        /// NorlanexDateEmptyType.Start.
        /// </summary>
        public const int MinYear = 1753;
        #endregion
        #region private フィールド

        /// <summary>
        /// Parts are plain ints with no range check on assignment; an out-of-range or partly empty
        /// set fails only later, when ToDateTime or SimulateToDateTime hands it to DateTime.
        /// </summary>
        protected int _year = NullUnit;
        protected int _month = NullUnit;
        protected int _day = NullUnit;
        protected int _hour = NullUnit;
        protected int _minute = NullUnit;
        protected int _second = NullUnit;
        protected int _millisecond = NullUnit;

        /// <summary>
        /// Set by the constructors only when the current thread culture's calendar is Japanese; the
        /// JapaneseYear property computes the era year on each read instead of reading this field.
        /// </summary>
        protected int _japaneseYear = NullUnit;

        #endregion

        #region Private メソッド・フィールド

        private static readonly CultureInfo _cultureInfo = new CultureInfo("en-US");
        /// <summary>
        /// Static and shared by all instances; every constructor assigns a new JapaneseCalendar to
        /// its DateTimeFormat, so era names, era years and day names come from the Japanese
        /// calendar.
        /// </summary>
        private static readonly CultureInfo _cultureInfoJP = new CultureInfo("ja-JP");

        #endregion

        #region 無意味な代理コンストラクタ

        /// <summary>
        /// Leaves every part at NullUnit, giving the all-empty value that the Add methods return
        /// for all-empty input.
        /// </summary>
        public NorlanexFullDateTime()
        {
            _cultureInfoJP.DateTimeFormat.Calendar = new JapaneseCalendar();
        }
        #endregion

        #region 内部コンストラクタ

        /// <summary>
        /// Copies every part of the DateTime, milliseconds included, so no part is empty; the era
        /// year is filled only when the date is on or after the Japanese calendar's first supported
        /// date.
        /// </summary>
        public NorlanexFullDateTime(DateTime date)
        {
            _cultureInfoJP.DateTimeFormat.Calendar = new JapaneseCalendar();

            this._year = date.Year;
            if (Thread.CurrentThread.CurrentCulture.Calendar is JapaneseCalendar
                && date >= _cultureInfoJP.DateTimeFormat.Calendar.MinSupportedDateTime)
            {
                this._japaneseYear = _cultureInfoJP.DateTimeFormat.Calendar.GetYear(date);
            }
            this._month = date.Month;
            this._day = date.Day;
            this._hour = date.Hour;
            this._minute = date.Minute;
            this._second = date.Second;
            this._millisecond = date.Millisecond;
        }

        /// <summary>
        /// Stores the parts as passed without validation. The era year is taken from January 1 of
        /// the given year, so when the Japanese branch runs, a year outside 1 to 9999 makes new
        /// DateTime throw here.
        /// </summary>
        public NorlanexFullDateTime(int year, int month, int day, int hour, int minute, int second, int millisecond)
        {
            _cultureInfoJP.DateTimeFormat.Calendar = new JapaneseCalendar();

            this._year = year;
            if (Thread.CurrentThread.CurrentCulture.Calendar.GetType() == typeof(JapaneseCalendar))
            {
                DateTime date = new DateTime(year, 1, 1);
                if (date >= _cultureInfoJP.DateTimeFormat.Calendar.MinSupportedDateTime)
                {
                    this._japaneseYear = _cultureInfoJP.DateTimeFormat.Calendar.GetYear(date);
                }
            }
            this._month = month;
            // Only MaxDay (99) is replaced: NorlanexDate(2024, 2, 99) stores day 29. That path needs a
            // valid year and month or DateTime throws.
            if (day != NorlanexFullDateTime.MaxDay)
            {
                this._day = day;
            }
            else
            {
                this._day = this.GetLastDay(new DateTime(year, month, 1));
            }
            this._hour = hour;
            this._minute = minute;
            this._second = second;
            this._millisecond = millisecond;
        }

        /// <summary>
        /// Reads back the seven values written by GetObjectData; the NullUnit check on the year
        /// keeps an empty year from reaching new DateTime, which throws for int.MinValue.
        /// </summary>
        public NorlanexFullDateTime(SerializationInfo info, StreamingContext context)
        {
            _cultureInfoJP.DateTimeFormat.Calendar = new JapaneseCalendar();

            this._year = info.GetInt32("Year");
            if (this._year != NullUnit && Thread.CurrentThread.CurrentCulture.Calendar.GetType() == typeof(JapaneseCalendar))
            {
                DateTime date = new DateTime(this._year, 1, 1);
                if (date >= _cultureInfoJP.DateTimeFormat.Calendar.MinSupportedDateTime)
                {
                    this._japaneseYear = _cultureInfoJP.DateTimeFormat.Calendar.GetYear(date);
                }
            }
            this._month = info.GetInt32("Month");
            this._day = info.GetInt32("Day");
            this._hour = info.GetInt32("Hour");
            this._minute = info.GetInt32("Minute");
            this._second = info.GetInt32("Second");
            this._millisecond = info.GetInt32("Millisecond");
        }

        #endregion

        #region Static メソッド

        /// <summary>
        /// Each read builds a new instance from DateTime.Now with all seven parts set, milliseconds
        /// included.
        /// </summary>
        public static NorlanexFullDateTime Now
        {
            get
            {
                return new NorlanexFullDateTime(DateTime.Now);
            }
        }

        /// <summary>
        /// The time parts come from DateTime.Today, so they are zero rather than empty.
        /// </summary>
        public static NorlanexFullDateTime Today
        {
            get
            {
                return new NorlanexFullDateTime(DateTime.Today);
            }
        }

        ///<summary>指定した年月の日数</summary>
        ///<param name='year'>年</param>
        ///<param name='month'>月</param>
        ///<return>　指定した年月の日数 </return>
        public static int DaysInMonth(int year, int month)
        {
            return DateTime.DaysInMonth(year, month);
        }

        /// <summary>
        /// A newly created DateTimeFormatInfo is culture-independent, so the slash patterns expect
        /// '/' as the separator and the standard patterns follow invariant rules.
        /// </summary>
        public static NorlanexFullDateTime Parse(string s)
        {
            return NorlanexFullDateTime.Parse(s, new DateTimeFormatInfo());
        }

        /// <summary>
        /// Tries the listed patterns with DateTime.ParseExact and returns null instead of throwing.
        /// A match always gives a NorlanexFullDateTime with every part set: "2024/03" becomes
        /// 2024-03-01 00:00:00.000, and a time-only pattern takes today's date.
        /// </summary>
        public static NorlanexFullDateTime Parse(string s, IFormatProvider provider)
        {
            // ParseExact accepts whichever pattern matches, so their order here does not pick
            // between them; the 年, 月, 日, 時, 分 and 秒 characters must appear literally in the input.
            string[] formats = new string[]{
                //disp
                "yyyy年MM月dd日", "yy年MM月dd日", "yyyy年MM月", "yy年MM月", "MM月dd日", "yyyy年MM月dd日 HH時mm分ss秒", "yy年MM月dd日 HH時mm分ss秒", "HH時mm分ss秒", "HH時mm分",
                //disp slash
                "yyyy/MM/dd", "yy/MM/dd", "yyyy/MM", "yy/MM", "MM/dd", "yyyy/MM/dd HH:mm:ss", "yy/MM/dd HH:mm:ss", "HH:mm:ss", "HH:mm",
                //standard
                "F", "f", "G", "g", "R", "r", "U"}; 

            try
            {
                DateTime result = DateTime.ParseExact(s, formats, provider, DateTimeStyles.None);
                return new NorlanexFullDateTime(result);
            }
            catch
            {
                // Every failure, a null string included, lands here and the exception is
                // discarded, so callers must check the result for null.
                return null;
            }
        }

        #endregion

        #region private メソッド

        /// <summary>
        /// 内部DateTime型の作成
        /// </summary>
        /// <remarks>
        /// 日時のどれか一つでもnullは内部的管理
        /// </remarks>
        /// <returns></returns>
        private DateTime SimulateToDateTime()
        {
            // Builds year/month/day text and parses it, using the current year for an empty year
            // and 1 for an empty month or day; the time parts are never read. Example: year 2020
            // with month and day empty gives "2020/1/1", so the era properties work from a year
            // alone.
            string wkdate = string.Empty;

            //年
            if (Thread.CurrentThread.CurrentCulture.Calendar.GetType() != typeof(JapaneseCalendar))
            {
                if (this._year != NullUnit)
                {
                    wkdate += this._year.ToString();
                }
                else
                {
                    // The year is read at call time, so the same value with an empty year can map
                    // to a different date, and era, in another year.
                    wkdate += DateTime.Now.Year.ToString();
                }
            }
            else
            {
                //こんな事して大丈夫なのか？
                if (this._japaneseYear != NullUnit)
                {
                    // The Gregorian year is written, so the era follows from the date itself.
                    wkdate += (this._year != NullUnit ? this._year : DateTime.Now.Year).ToString();
                }
                else
                {
                    // The stored Gregorian year is used, or the current year when it is empty.
                    wkdate += (this._year != NullUnit ? this._year : DateTime.Now.Year).ToString();
                }
            }

            //月
            if (this._month != NullUnit)
            {
                // Month and day are written without zero padding; the invariant parse accepts
                // single digits.
                wkdate += "/" + this._month.ToString();
            }
            else
            {
                //こんな事して大丈夫なのか？
                wkdate += "/1";
            }

            //日
            if (this._day != NullUnit)
            {
                wkdate += "/" + this._day.ToString();
            }
            else
            {
                //こんな事して大丈夫なのか？
                wkdate +="/1";
            }

            DateTime wkcvt;
            if (Thread.CurrentThread.CurrentCulture.Calendar.GetType() != typeof(JapaneseCalendar))
            {
                // The invariant culture reads the slash-separated year/month/day order whatever
                // the thread culture is, and an impossible date such as "2023/2/30" throws
                // FormatException to the caller.
                wkcvt = DateTime.Parse(wkdate, CultureInfo.InvariantCulture);
            }
            else
            {
                wkcvt = DateTime.Parse(wkdate, CultureInfo.InvariantCulture);
            }

            return wkcvt;
        }

        /// <summary>年月から月末日を計算する</summary>
        private int GetLastDay(DateTime date)
        {
            // Moves into the next month so that its first day less one day is the last day of the
            // given one: 2024-02-01 becomes 2024-03-01, then 2024-02-29, giving 29.
            DateTime work = date.AddMonths(1);
            // The text is written and parsed back under the same current culture, which resets the
            // shifted date to day 1 at midnight.
            DateTime work2 = DateTime.Parse(work.ToString("yyyy/MM/01"));
            return work2.AddDays(-1).Day;
        }
        #endregion
        #region public プロパティ

        /// <summary>
        /// Year, Month, Day and the time properties are virtual; NorlanexDate and NorlanexDateTime
        /// replace some of them with auto-properties that have their own storage, so for those
        /// types a property and its field can differ.
        /// </summary>
        public virtual int Year
        {
            get { return this._year; }
            set { this._year = value; }
        }
        public bool YearIsEmpty
        {
            // The empty checks read the fields, not the virtual properties, so a value assigned
            // through an overriding auto-property does not change them.
            get { return (this._year == NorlanexFullDateTime.NullUnit); }
        }
        /// <summary>和暦（元号＋年／$年形式）</summary>
        public virtual int JapaneseYear
        {
            get
            {
                // Only the year decides between a result and NullUnit; an empty month or day is
                // filled in by SimulateToDateTime.
                if (this._year != NullUnit)
                {
                    try
                    {
                        // A year before the Japanese calendar's supported range, such as 1800,
                        // makes GetYear throw and ends in the 0 below.
                        return _cultureInfoJP.DateTimeFormat.Calendar.GetYear(this.SimulateToDateTime());
                    }
                    catch
                    {
                        // Any failure, from SimulateToDateTime or GetYear, is reported as 0, which
                        // stays distinct from the NullUnit returned for an empty year.
                        return 0;
                    }
                }
                else
                {
                    return NullUnit;
                }
            }
        }

        ///<summary>和暦のインデックスを返す</summary>
        public virtual int JapaneseEraIndex
        {
            // Unlike JapaneseYear there is no empty-year test or exception handling: an empty year
            // uses the current year, and a date outside the Japanese calendar's range lets the
            // exception from GetEra through.
            get
            {
                //名称コンボボックスバインド用
                return _cultureInfoJP.DateTimeFormat.Calendar.GetEra(this.SimulateToDateTime());
            }
        }

        ///<summary>和暦の名称を返す</summary>
        public virtual string JapaneseEraName
        {
            get
            {
                // The index is resolved in the shared ja-JP format whose calendar is Japanese, so
                // the result is the era's Japanese name.
                return _cultureInfoJP.DateTimeFormat.GetEraName(this.JapaneseEraIndex);
            }
        }

        ///<summary>和暦の名称の先頭一文字を返す</summary>
        public virtual string JapaneseEraShortName
        {
            get
            {
                return _cultureInfoJP.DateTimeFormat.GetEraName(this.JapaneseEraIndex).Substring(0, 1);
            }
        }

        ///<summary>和暦の名称のアルファベット一文字を返す</summary>
        public virtual string JapaneseEraInitial
        {
            get
            {
                // Tries each of the 26 Latin letters as an era abbreviation; GetEra returns -1 for
                // a string that names no era, and -1 never equals a valid era index.
                int era = this.JapaneseEraIndex;
                string alpha = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
                string wkAlpha = string.Empty;
                for (int i = 0; i < alpha.Length; i++)
                {
                    if (_cultureInfoJP.DateTimeFormat.GetEra(alpha[i].ToString()) == era)
                    {
                        wkAlpha = alpha[i].ToString();
                    }
                }
                // Empty when no letter matches; if several matched, the last one in alphabet order
                // would be kept.
                return wkAlpha;
            }
        }

        public virtual int Month
        {
            get { return this._month; }
            set { this._month = value; }
        }
        public bool MonthIsEmpty
        {
            get { return (this._month == NorlanexFullDateTime.NullUnit); }
        }

        public virtual int Day
        {
            get { return this._day; }
            set { this._day = value; }
        }
        public bool DayIsEmpty
        {
            get { return (this._day == NorlanexFullDateTime.NullUnit); }
        }

        /// <summary>時（0～23）</summary>
        /// <value>時</value>
        public virtual int Hour
        {
            get { return this._hour; }
            set { this._hour = value; }
        }
        public bool HourIsEmpty
        {
            get { return (this._hour == NorlanexFullDateTime.NullUnit); }
        }

        /// <summary>分（0～59）</summary>
        /// <value>分</value>
        public virtual int Minute
        {
            get { return this._minute; }
            set { this._minute = value; }
        }
        public bool MinuteIsEmpty
        {
            get { return (this._minute == NorlanexFullDateTime.NullUnit); }
        }

        /// <summary>秒（0～59）</summary>
        /// <value>秒</value>
        public virtual int Second
        {
            get { return this._second; }
            set { this._second = value; }
        }
        public bool SecondIsEmpty
        {
            get { return (this._second == NorlanexFullDateTime.NullUnit); }
        }

        /// <summary>ミリ秒</summary>
        /// <value>ミリ秒</value>
        public virtual int Millisecond
        {
            get { return this._millisecond; }
            set { this._millisecond = value; }
        }

        public bool MillisecondIsEmpty
        {
            get { return (this._millisecond == NorlanexFullDateTime.NullUnit); }
        }

        /// <summary>
        /// Which parts count depends on the runtime type: NorlanexDate checks only the date parts and
        /// NorlanexDateTime ignores milliseconds.
        /// </summary>
        public bool IsEmptySomewhere
        {
            get
            {
                if (this is NorlanexDate)
                {
                    return this.YearIsEmpty || this.MonthIsEmpty || this.DayIsEmpty;
                }
                else if (this is NorlanexDateTime)
                {
                    return this.YearIsEmpty
                        || this.MonthIsEmpty
                        || this.DayIsEmpty
                        || this.HourIsEmpty
                        || this.MinuteIsEmpty
                        || this.SecondIsEmpty;
                }
                else
                {
                    return this.YearIsEmpty
                        || this.MonthIsEmpty
                        || this.DayIsEmpty
                        || this.HourIsEmpty
                        || this.MinuteIsEmpty
                        || this.SecondIsEmpty
                        || this.MillisecondIsEmpty;
                }
            }
        }

        public bool AllEmpty
        {
            get
            {
                if (this is NorlanexDate)
                {
                    return this.YearIsEmpty && this.MonthIsEmpty && this.DayIsEmpty;
                }
                else if (this is NorlanexDateTime)
                {
                    return this.YearIsEmpty
                        && this.MonthIsEmpty
                        && this.DayIsEmpty
                        && this.HourIsEmpty
                        && this.MinuteIsEmpty
                        && this.SecondIsEmpty;
                }
                else
                {
                    return this.YearIsEmpty
                        && this.MonthIsEmpty
                        && this.DayIsEmpty
                        && this.HourIsEmpty
                        && this.MinuteIsEmpty
                        && this.SecondIsEmpty
                        && this.MillisecondIsEmpty;
                }
            }
        }

        /// <summary>閏年かどうか</summary>
        public bool IsLeapYear
        {
            // DateTime.IsLeapYear accepts only years 1 to 9999, so an empty year (int.MinValue)
            // throws ArgumentOutOfRangeException here.
            get { return DateTime.IsLeapYear(this._year); }
        }

        public DayOfWeek DayOfWeek
        {
            // Goes through ToDateTime, so an all-empty value reports the weekday of 1753-01-01 and
            // a partly empty one throws.
            get { return this.ToDateTime().DayOfWeek; }
        }

        public int DayOfYear
        {
            get { return this.ToDateTime().DayOfYear; }
        }

        public string DayName
        {
            get
            {
                string[] dayName = _cultureInfoJP.DateTimeFormat.DayNames;
                // DayOfWeek numbers Sunday as 0, the same order as DayNames, so the cast indexes
                // the Japanese name directly.
                return dayName[(int)this.DayOfWeek];
            }
        }

        public string ShortestDayName
        {
            get
            {
                string[] dayName = _cultureInfoJP.DateTimeFormat.ShortestDayNames;
                return dayName[(int)this.DayOfWeek];
            }
        }

        #endregion

        #region public メソッド

        /// <summary>
        /// Equality is the default ToString text, so it covers only the parts that format prints
        /// and depends on NorlanexDateTimeFormatInfo. Different runtime types never compare equal.
        /// </summary>
        public override bool Equals(object date)
        {
            // nullは受け付けない
            if (date == null || this.GetType() != date.GetType())
            {
                // A null argument gives false here; the == operator settles the case of two nulls
                // itself before Equals is reached.
                return false;
            }
            else
            {
                NorlanexFullDateTime adate = (NorlanexFullDateTime)date;
                return this.ToString() == adate.ToString();
            }
        }

        public static bool Equals(NorlanexFullDateTime date1, NorlanexFullDateTime date2)
        {
            // Two nulls count as equal; with exactly one null, Equals on the other side returns
            // false.
            if (date1 != null)
            {
                return date1.Equals(date2);
            }
            else
            {
                return (date2 != null) ? date2.Equals(date1) : true;
            }
        }

        public override int GetHashCode()
        {
            // Hashes the same text that Equals compares, so values that are equal always share a
            // hash code.
            return this.ToString().GetHashCode();
        }

        /// <summary>
        /// NorlanexDateTimeを比較する。this > value ならば正、this == value ならば0、this < value ならば負を返す。
        /// </summary>
        /// <param name="value">比較するインスタンス</param>
        /// <returns></returns>
        public int CompareTo(object value)
        {
            if (value == null)
            {
                // Any instance sorts after null.
                return 1;
            }
            else if (this.GetType() != value.GetType())
            {
                // Values of different runtime types, such as a NorlanexDate and a
                // NorlanexDateTime, are refused instead of being compared by text.
                throw new ArgumentException();
            }
            else
            {
                // string.CompareTo is a culture-sensitive comparison under the current culture, so
                // the result follows the formatted text and matches time order only where that
                // text lists larger units first at fixed widths.
                return this.ToString().CompareTo(((NorlanexFullDateTime)value).ToString());
            }
        }

        /// <summary>
        /// NorlanexDateTimeを比較する。this > date ならば正、this == date ならば0、this < date ならば負を返す。
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public int CompareTo(NorlanexFullDateTime date)
        {
            // There is no null or type check: a null date throws NullReferenceException, and
            // values of different runtime types are compared by their differently formatted texts.
            return this.ToString().CompareTo(date.ToString());
        }
        /// <summary>
        /// NorlanexDateTimeを比較する。date1 > date2 ならば正、date1 == date2 ならば0、date1 < date2 ならば負を返す。
        /// </summary>
        /// <param name="date1">比較する左辺</param>
        /// <param name="date2">比較する右辺</param>
        /// <returns></returns>
        public static int Compare(NorlanexFullDateTime date1, NorlanexFullDateTime date2)
        {
            // Both arguments must be non-null; date1.ToString() is called first.
            return date1.ToString().CompareTo(date2.ToString());
        }


        /// <summary>
        /// プログラム内に記述する以外のToStringはDateTimeクラスのToStringと違い、カレンダなどにまだ未対応です。
        /// とりあえずこのToStrigは削除しません
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The uppercase "YY" in this format has a meaning only inside NorlanexDateTimeFormatInfo,
            // which handles this format.
            return this.ToString("YY/MM/dd HH:mm:ss");
        }

        /// <summary>
        /// Ablef Object to string
        /// </summary>
        /// <param name="format">制御文字列</param>
        /// <returns></returns>
        public string ToString(string format)
        {
            // The default ToString of each class passes through here, so the text used for
            // equality, hashing and ordering depends on how NorlanexDateTimeFormatInfo answers
            // GetFormat and formats the value.
            return this.ToString(format, new NorlanexDateTimeFormatInfo());
        }

        public string ToString(string format, IFormatProvider formatProvider)
        {
            // A missing format or provider falls back to DateTime's default text, which needs
            // ToDateTime and so throws for a partly empty value.
            if (format == null || formatProvider == null)
            {
                // フォーマット指定か指定文化が不明なので、デフォルトを出力する。(呼ぶのもこれでいいのかどうか)
                DateTime date = this.ToDateTime();
                return date.ToString();
            }
            else if (format != null && formatProvider == null)
            {
                // フォーマット指定があれば それで出力しちゃう＾＾；
                DateTime date = this.ToDateTime();
                return date.ToString(format);
            }
            else
            {
                // GetFormatできるなら桁合わせの位置表示を行う。(呼ぶのもこれでいいのかどうか)
                NorlanexDateTimeFormatInfo aff = formatProvider.GetFormat(this.GetType()) as NorlanexDateTimeFormatInfo;
                // The provider is asked for a format object keyed by this object's runtime type;
                // only a NorlanexDateTimeFormatInfo answer takes the custom path.
                if (aff != null)
                {
                    // The custom formatter receives the object itself rather than a converted
                    // DateTime.
                    return aff.Format(format, this, formatProvider);
                }
                else
                {
                    // このオブジェクト用のフォーマット情報(NorlanexDateTimeFormatInfo)が取得できなかったら
                    // DateTimeFormatInfoが返ってくるかしら。
                    DateTimeFormatInfo dtf = formatProvider.GetFormat(typeof(DateTimeFormatInfo)) as DateTimeFormatInfo;
                    // A standard date-time provider formats the converted DateTime with the
                    // requested format.
                    if (dtf != null)
                    {
                        DateTime date = this.ToDateTime();
                        return date.ToString(format, formatProvider);
                    }

                    // 日時じゃなければ数値型ね(呼ぶのもこれでいいのかどうか)
                    NumberFormatInfo nff = formatProvider.GetFormat(typeof(NumberFormatInfo)) as NumberFormatInfo;
                    // With only number formatting on offer, the format string is not used and
                    // DateTime falls back to its general pattern.
                    if (nff != null)
                    {
                        DateTime date = this.ToDateTime();
                        return date.ToString(nff);
                    }

                    // とりあえずGetFormatできなくても動く仕組みにしておこうか(呼ぶのもこれでいいのかどうか)
                    return this.ToDateTime().ToString(format);
                }
            }
        }

        /// <summary>
        /// ZenvivoFullDateTime型の値をシステム標準のDateTime型の値に変換する
        /// </summary>
        /// <returns>システム標準のDateTime型の値</returns>
        public DateTime ToDateTime()
        {
            if (this.AllEmpty)
            {
                // An all-empty value maps to 1753-01-01 instead of throwing; a value with only
                // some parts empty still passes int.MinValue to the DateTime constructor, which
                // throws ArgumentOutOfRangeException.
                return new DateTime(NorlanexFullDateTime.MinYear, 1, 1);
            }
            // Type checks cut the parts used: NorlanexDate ignores the time, NorlanexDateTime ignores
            // milliseconds.
            if (this is NorlanexDate)
            {
                return new DateTime(this._year, this._month, this._day);
            }

            if (this is NorlanexDateTime)
            {
                return new DateTime(this._year, this._month, this._day, this._hour, this._minute, this._second);
            }

            // The base type needs every part, milliseconds included; parts 2024, 2, 30 throw
            // because February has no day 30.
            return new DateTime(this._year, this._month, this._day, this._hour, this._minute, this._second, this._millisecond);
        }

        /// <summary>時間間隔を加算した値を返す</summary>
        /// <param name="value">時間間隔</param>
        /// <returns>時間間隔を加算した値</returns>
        public NorlanexFullDateTime Add(NorlanexFullTimeSpan value)
        {
            throw new Exception("未実装メソッド【ZenvivoFullDateTime.Add】");
        }

        /// <summary>年を加算した値を返す</summary>
        /// <param name="value">年</param>
        /// <returns>年を加算した値</returns>
        public NorlanexFullDateTime AddYears(int value)
        {
            // There is no AllEmpty check, so an all-empty value starts from 1753-01-01 and yields
            // 1754-01-01 with every part filled.
            return new NorlanexFullDateTime(this.ToDateTime().AddYears(value));
        }

        /// <summary>月を加算した値を返す</summary>
        /// <param name="value">月</param>
        /// <returns>月を加算した値</returns>
        public NorlanexFullDateTime AddMonths(int value)
        {
            // All-empty input returns a new all-empty object instead of shifting the 1753-01-01
            // date.
            if (this.AllEmpty)
            {
                return new NorlanexFullDateTime();
            }
            else
            {
                // The result is a NorlanexFullDateTime with all seven parts set, even when reached
                // on a subclass through a base-typed reference; DateTime.AddMonths clamps the day,
                // so January 31 plus one month gives February 28 or 29.
                return new NorlanexFullDateTime(this.ToDateTime().AddMonths(value));
            }
        }

        /// <summary>日を加算した値を返す</summary>
        /// <param name="value">日</param>
        /// <returns>日を加算した値</returns>
        public NorlanexFullDateTime AddDays(double value)
        {
            if (this.AllEmpty)
            {
                return new NorlanexFullDateTime();
            }
            else
            {
                // Fractional values carry into the time parts: adding 0.5 adds twelve hours.
                return new NorlanexFullDateTime(this.ToDateTime().AddDays(value));
            }
        }

        /// <summary>時間を加算した値を返す</summary>
        /// <param name="value">時間</param>
        /// <returns>時間を加算した値</returns>
        public NorlanexFullDateTime AddHours(double value)
        {
            if (this.AllEmpty)
            {
                return new NorlanexFullDateTime();
            }
            else
            {
                return new NorlanexFullDateTime(this.ToDateTime().AddHours(value));
            }
        }

        /// <summary>分を加算した値を返す</summary>
        /// <param name="value">分</param>
        /// <returns>分を加算した値</returns>
        public NorlanexFullDateTime AddMinutes(double value)
        {
            if (this.AllEmpty)
            {
                return new NorlanexFullDateTime();
            }
            else
            {
                return new NorlanexFullDateTime(this.ToDateTime().AddMinutes(value));
            }
        }

        /// <summary>秒を加算した値を返す</summary>
        /// <remarks>ZenvivoDateTimeを使用する場合は注意してください</remarks>
        /// <param name="value">秒</param>
        /// <returns>秒を加算した値</returns>
        public NorlanexFullDateTime AddSeconds(double value)
        {
            if (this.AllEmpty)
            {
                return new NorlanexFullDateTime();
            }
            else
            {
                return new NorlanexFullDateTime(this.ToDateTime().AddSeconds(value));
            }
        }

        /// <summary>ミリ秒を加算した値を返す</summary>
        /// <remarks>ZenvivoDateTimeを使用する場合は注意してください</remarks>
        /// <param name="value">ミリ秒</param>
        /// <returns>ミリ秒を加算した値</returns>
        public NorlanexFullDateTime AddMilliseconds(double value)
        {
            if (this.AllEmpty)
            {
                return new NorlanexFullDateTime();
            }
            else
            {
                return new NorlanexFullDateTime(this.ToDateTime().AddMilliseconds(value));
            }
        }

        /// <summary>
        /// Reads through the virtual properties, so for NorlanexDate the time entries, and for
        /// NorlanexDateTime the millisecond entry, come from the overriding auto-properties (0
        /// unless assigned) rather than from the fields.
        /// </summary>
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("Year", this.Year);
            info.AddValue("Month", this.Month);
            info.AddValue("Day", this.Day);
            info.AddValue("Hour", this.Hour);
            info.AddValue("Minute", this.Minute);
            info.AddValue("Second", this.Second);
            info.AddValue("Millisecond", this.Millisecond);
        }

        #endregion

        #region public Operator

        public static bool operator ==(NorlanexFullDateTime date1, NorlanexFullDateTime date2)
        {
            //Nullチェックしないと感じ悪いです。
            if ((object)date1 == null)
            {
                // The object casts compare references and keep this operator from calling itself;
                // two nulls are equal.
                return ((object)date2 == null) ? true : false;
            }
            else if ((object)date2 == null)
            {
                return false;
            }
            else
            {
                return date1.Equals(date2);
            }
        }
        public static bool operator !=(NorlanexFullDateTime date1, NorlanexFullDateTime date2)
        {
            return !(date1 == date2);
        }

        public static bool operator <(NorlanexFullDateTime date1, NorlanexFullDateTime date2)
        {
            // These null tests call the overloaded == above; either side null throws
            // ArgumentNullException instead of ordering nulls.
            if (date1 == null || date2 == null)
            {
                throw new ArgumentNullException(); //Null入力例外
            }
            return date1.CompareTo(date2) < 0;
        }
        public static bool operator >(NorlanexFullDateTime date1, NorlanexFullDateTime date2)
        {
            // Swaps the operands and reuses <, so it carries the same null check and text
            // comparison.
            return (date2 < date1);
        }
        public static bool operator <=(NorlanexFullDateTime date1, NorlanexFullDateTime date2)
        {
            if (date1 == null || date2 == null)
            {
                throw new ArgumentNullException(); //Null入力例外
            }
            return date1.CompareTo(date2) <= 0;
        }
        public static bool operator >=(NorlanexFullDateTime date1, NorlanexFullDateTime date2)
        {
            return (date2 <= date1);
        }

        #endregion

    }

    /// <summary>
    /// 年月日のみの日付
    /// </summary>
    [Serializable]
    public class NorlanexDate : NorlanexFullDateTime
    {
        #region public static operator

        /// <summary>
        /// NorlanexDateからDateTimeを取得する。
        /// </summary>
        public static implicit operator DateTime(NorlanexDate date)
        {
            // A null NorlanexDate throws here, since the conversion calls a method on it.
            return date.ToDateTime();
        }
        /// <summary>
        /// DateTimeからAbleDateを作成する。
        /// </summary>
        public static implicit operator NorlanexDate(DateTime date)
        {
            // Every part of the DateTime, time included, is copied into the fields, although
            // ToDateTime and the default text of this type use only the date parts.
            return new NorlanexDate(date);
        }

        #endregion

        #region public コンストラクタ

        /// <summary>
        /// NULL日付を生成する。
        /// </summary>
        /// <remarks>Visual Studioが怒るので無理矢理追加できるように設計を変更。でもこれが完全な代理コンストラクタではない</remarks>
        public NorlanexDate()
            : base()
        {
        }

        /// <summary>
        /// 指定日付で日付情報オブジェクトを生成する。
        /// </summary>
        /// <param name="date">指定日付</param>
        public NorlanexDate(DateTime date)
            : base(date)
        {   
        }

        /// <summary>
        /// 指定日付で日付情報オブジェクトを生成する。
        /// </summary>
        /// <param name="year">年</param>
        /// <param name="month">月</param>
        /// <param name="day">日</param>
        public NorlanexDate(int year, int month, int day)
            : base(year, month, day, 0, 0, 0, 0)
        {   
        }

        /// <summary>
        /// シリアル化データから日付情報オブジェクトを初期化する。
        /// </summary>
        /// <param name="info">シリアル化データ</param>
        /// <param name="context">シリアル化されたストリームのコンテキスト</param>
        public NorlanexDate(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {   
        }

        #endregion

        #region public override プロパティ

        /// <summary>
        /// 年月のみがプロパティになっているため
        /// year以外のsetとgetは封印している
        /// のだが、これでいいのだろうか？
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public override int Hour { get; set; }

        /// <summary>
        /// Each of these overrides, Hour included, is an auto-property with its own storage: it
        /// returns 0 until assigned and never reads the base field filled by the constructors, and
        /// assigning it leaves that field, ToDateTime and the empty checks unchanged.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public override int Minute { get; set; }

        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public override int Second { get; set; }

        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public override int Millisecond { get; set; }

        #endregion

        #region public メソッド

        /// <summary>年を加算した値を返す</summary>
        /// <param name="value">年</param>
        /// <returns>年を加算した値</returns>
        public new NorlanexDate AddYears(int value)
        {
            // Works on the date parts only, through ToDateTime; with no AllEmpty check an
            // all-empty date yields 1754-01-01.
            return new NorlanexDate(this.ToDateTime().AddYears(value));
        }

        /// <summary>月を加算した値を返す</summary>
        /// <param name="value">月</param>
        /// <returns>月を加算した値</returns>
        public new NorlanexDate AddMonths(int value)
        {
            if (this.AllEmpty)
            {
                return new NorlanexDate();
            }
            else
            {
                // DateTime.AddMonths clamps the day, so 2024-02-29 plus twelve months gives
                // 2025-02-28.
                return new NorlanexDate(this.ToDateTime().AddMonths(value));
            }
        }

        /// <summary>日を加算した値を返す</summary>
        /// <param name="value">日</param>
        /// <returns>日を加算した値</returns>
        public new NorlanexDate AddDays(double value)
        {
            if (this.AllEmpty)
            {
                return new NorlanexDate();
            }
            else
            {
                return new NorlanexDate(this.ToDateTime().AddDays(value));
            }
        }

        /// <summary>時間を加算した値を返す</summary>
        /// <param name="value">時間</param>
        /// <returns>時間を加算した値</returns>
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [Obsolete("Zenvivo.ZenvivoDateTime.AddMillisecondsは時間の精度が必要です。", true)]
        public new NorlanexDate AddHours(double value)
        {
            // Obsolete with the error flag and hidden from the editor, so a call through a
            // NorlanexDate reference does not compile; because these methods hide rather than
            // override, a call through a NorlanexFullDateTime reference reaches the base version
            // and returns a NorlanexFullDateTime.
            if (this.AllEmpty)
            {
                return new NorlanexDate();
            }
            else
            {
                return new NorlanexDate(this.ToDateTime().AddHours(value));
            }
        }

        /// <summary>分を加算した値を返す</summary>
        /// <param name="value">分</param>
        /// <returns>分を加算した値</returns>
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [Obsolete("Zenvivo.ZenvivoDateTime.AddMillisecondsは分の精度が必要です。", true)]
        public new NorlanexDate AddMinutes(double value)
        {
            if (this.AllEmpty)
            {
                return new NorlanexDate();
            }
            else
            {
                return new NorlanexDate(this.ToDateTime().AddMinutes(value));
            }
        }

        /// <summary>秒を加算した値を返す</summary>
        /// <remarks>ZenvivoDateTimeを使用する場合は注意してください</remarks>
        /// <param name="value">秒</param>
        /// <returns>秒を加算した値</returns>
        [Obsolete("Zenvivo.ZenvivoDateTime.AddMillisecondsは秒の精度が必要です。", true)]
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public new NorlanexDate AddSeconds(double value)
        {
            if (this.AllEmpty)
            {
                return new NorlanexDate();
            }
            else
            {
                return new NorlanexDate(this.ToDateTime().AddSeconds(value));
            }
        }

        /// <summary>ミリ秒を加算した値を返す</summary>
        /// <remarks>ZenvivoDateTimeを使用する場合は注意してください</remarks>
        /// <param name="value">ミリ秒</param>
        /// <returns>ミリ秒を加算した値</returns>
        [Obsolete("Zenvivo.ZenvivoDateTime.AddMillisecondsはミリ秒の精度が必要です。", true)]
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public new NorlanexDateTime AddMilliseconds(double value)
        {
            // Returns a NorlanexDateTime, the only Add method here whose result type differs from
            // its declaring class; the same compile-time block applies as for the other hidden
            // methods.
            if (this.AllEmpty)
            {
                return new NorlanexDateTime();
            }
            else
            {
                return new NorlanexDateTime(this.ToDateTime().AddMilliseconds(value));
            }
        }
        #endregion

        #region public override メソッド

        /// <summary>
        /// プログラム内に記述する以外のToStringはDateTimeクラスのToStringと違い、カレンダなどにまだ未対応です。
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The pattern names only year, month and day, and this text is what Equals,
            // GetHashCode and CompareTo compare for dates.
            return this.ToString("yyyy / MM / dd");
        }
        #endregion
    }

    /// <summary>
    /// 日付がブランクであったり
    /// 1753年～9999年迄を作りたい場合に管理します。
    /// だが、他の平成とか西暦とかも作りたいので管理方法が検討中です。
    /// </summary>
    public class NorlanexDateEmptyType
    {
        /// <summary>null日付</summary>
        public static DateTime? Null
        {   
            // A nullable DateTime with no value, for callers that need an empty date where
            // DateTime itself cannot hold one.
            get { return null; }
        }

        /// <summary>データベースの可能な最小日付</summary>
        ///<return>1753年1月1日</return>
        public static DateTime Start
        {                
            // The same date that ToDateTime gives an all-empty value, through MinYear.
            get { return new DateTime(1753, 1, 1); }
        }


        /// <summary>データベースの可能な最大日付</summary>
        /// <return>9999年12月31日 23時59分59秒</return>
        public static DateTime End
        {
            // Parsed from text under the current thread culture on every read, unlike Start, which
            // is built from numbers.
            get { return DateTime.Parse("9999/12/31 23:59:59"); }
        }
    }

    /// <summary>
    /// ならしてみた日時
    /// </summary>
    [Serializable]
    public class NorlanexDateTime : NorlanexFullDateTime
    {
        #region public static operator

        /// <summary>
        /// NorlanexDateTimeからDateTimeを取得する。
        /// </summary>
        public static implicit operator DateTime(NorlanexDateTime date)
        {
            // A null NorlanexDateTime throws here, and a partly empty one throws from ToDateTime.
            return date.ToDateTime();
        }
        /// <summary>
        /// DateTimeからAbleDateTimeを作成する。
        /// </summary>
        public static implicit operator NorlanexDateTime(DateTime date)
        {
            // Milliseconds are copied into the base field, but ToDateTime and the default text of
            // this type leave them out.
            return new NorlanexDateTime(date);
        }

        #endregion

        #region public コンストラクタ

        /// <summary>
        /// NULL日時情報オブジェクトを生成する。
        /// </summary>
        public NorlanexDateTime()
            : base()
        {
        }

        /// <summary>
        /// 指定日時で日時情報オブジェクトを生成する。
        /// </summary>
        /// <param name="date">指定日付</param>
        public NorlanexDateTime(DateTime date)
            : base(date)
        {   
        }

        /// <summary>
        /// 指定日付で日付情報オブジェクトを生成する。
        /// </summary>
        /// <param name="year">年</param>
        /// <param name="month">月</param>
        /// <param name="day">日</param>
        public NorlanexDateTime(int year, int month, int day)
            : base( year, month, day, 0, 0, 0, 0)
        {
        }

        /// <summary>
        /// 指定日付で日付情報オブジェクトを生成する。
        /// </summary>
        /// <param name="year">年</param>
        /// <param name="month">月</param>
        /// <param name="day">日</param>
        /// <param name="hour">時</param>
        /// <param name="minute">分</param>
        /// <param name="second">秒</param>
        public NorlanexDateTime(int year, int month, int day, int hour, int minute, int second)
            : base(year, month, day, hour, minute, second, 0)
        {
        }

        /// <summary>
        /// シリアル化データから日時情報オブジェクトを初期化する。
        /// </summary>
        /// <param name="info">シリアル化データ</param>
        /// <param name="context">シリアル化されたストリームのコンテキスト</param>
        public NorlanexDateTime(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {   
        }

        #endregion

        #region public override プロパティ

        /// <summary>
        /// An auto-property with its own storage, so it reads 0 until assigned and never shows the
        /// millisecond stored by the constructors; GetObjectData writes this value.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public override int Millisecond { get; set; }


        #endregion

        #region public override メソッド

        /// <summary>年を加算した値を返す</summary>
        /// <param name="value">年</param>
        /// <returns>年を加算した値</returns>
        public new NorlanexDateTime AddYears(int value)
        {
            // There is no AllEmpty check: an all-empty value starts from 1753-01-01, as in the
            // base AddYears.
            return new NorlanexDateTime(this.ToDateTime().AddYears(value));
        }

        /// <summary>月を加算した値を返す</summary>
        /// <param name="value">月</param>
        /// <returns>月を加算した値</returns>
        public new NorlanexDateTime AddMonths(int value)
        {
            if (this.AllEmpty)
            {
                return new NorlanexDateTime();
            }
            else
            {
                // The result keeps hours, minutes and seconds, and its milliseconds are 0 because
                // ToDateTime drops them for this type.
                return new NorlanexDateTime(this.ToDateTime().AddMonths(value));
            }
        }

        /// <summary>日を加算した値を返す</summary>
        /// <param name="value">日</param>
        /// <returns>日を加算した値</returns>
        public new NorlanexDateTime AddDays(double value)
        {
            if (this.AllEmpty)
            {
                return new NorlanexDateTime();
            }
            else
            {
                return new NorlanexDateTime(this.ToDateTime().AddDays(value));
            }
        }

        /// <summary>時間を加算した値を返す</summary>
        /// <param name="value">時間</param>
        /// <returns>時間を加算した値</returns>
        public new NorlanexDateTime AddHours(double value)
        {
            if (this.AllEmpty)
            {
                return new NorlanexDateTime();
            }
            else
            {
                return new NorlanexDateTime(this.ToDateTime().AddHours(value));
            }
        }

        /// <summary>分を加算した値を返す</summary>
        /// <param name="value">分</param>
        /// <returns>分を加算した値</returns>
        public new NorlanexDateTime AddMinutes(double value)
        {
            if (this.AllEmpty)
            {
                return new NorlanexDateTime();
            }
            else
            {
                return new NorlanexDateTime(this.ToDateTime().AddMinutes(value));
            }
        }

        /// <summary>秒を加算した値を返す</summary>
        /// <remarks>ZenvivoDateTimeを使用する場合は注意してください</remarks>
        /// <param name="value">秒</param>
        /// <returns>秒を加算した値</returns>
        public new NorlanexDateTime AddSeconds(double value)
        {
            if (this.AllEmpty)
            {
                return new NorlanexDateTime();
            }
            else
            {
                // Fractional seconds are added to the DateTime and then dropped again by this
                // type's ToDateTime and text, so adding 0.5 twice leaves the printed second
                // unchanged.
                return new NorlanexDateTime(this.ToDateTime().AddSeconds(value));
            }
        }

        /// <summary>ミリ秒を加算した値を返す</summary>
        /// <remarks>ZenvivoDateTimeを使用する場合は注意してください</remarks>
        /// <param name="value">ミリ秒</param>
        /// <returns>ミリ秒を加算した値</returns>
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [Obsolete("Zenvivo.ZenvivoDateTime.AddMillisecondsはミリ秒の精度が必要です。", true)]
        public new NorlanexDateTime AddMilliseconds(double value)
        {
            // Blocked at compile time like NorlanexDate's hidden methods; a base-typed reference
            // still reaches the base AddMilliseconds.
            if (this.AllEmpty)
            {
                return new NorlanexDateTime();
            }
            else
            {
                return new NorlanexDateTime(this.ToDateTime().AddMilliseconds(value));
            }
        }

        /// <summary>
        /// プログラム内に記述する以外のToStringはDateTimeクラスのToStringと違い、カレンダなどにまだ未対応です。
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {

            // This text drives equality, hashing and ordering for NorlanexDateTime. Milliseconds are
            // not printed, so values that differ only in milliseconds compare equal.
            return this.ToString("yyyy / MM / dd  HH : mm : ss", new NorlanexDateTimeFormatInfo());
        }
        #endregion
    }
}
