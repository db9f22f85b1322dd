/*
 * Holds a span counted only in years and months, built on NorlanexFullTimeSpan. The copy and
 * (years, months) constructors store the parts and call TotalCountUpdate, which refreshes
 * TotalYears (fractional years) and TotalMonths from them. The (years, months) constructor also
 * normalizes them so that both parts share one sign and months stay below 12 in size. Add,
 * Subtract and Negate return new instances through that constructor, so their results are
 * normalized the same way. Comparison and equality read TotalYears only. ToInt64 and FromInt64
 * form a matching pair that encodes the total month count with sign offsets, and Parse reads the
 * "years.months" text that ToString writes.
 */
using System;
using Norlanex.Types;
using System.ComponentModel;
using System.Runtime.Serialization;
namespace Norlanex.Utilities
{
    /// <summary>時間長さクラス(年月用)</summary>
    [Serializable()]
    public class NorlanexYearMonthSpan : NorlanexFullTimeSpan
    {
        /// <summary>Int64変換の基礎時刻<br/>
        /// 年間数=（Year * 12ヶ月＋Month) * 日数 ＋時刻<br/>
        /// </summary>
        private const Int64 ToInt64Base = 2000000;

        /// <summary>マイナス表現</summary>
        private const Int64 ToInt64BaseMinus = 90000000;

        #region コンストラクタ
        /// <summary>コンストラクタ </summary>
        public NorlanexYearMonthSpan(){
            
        }

        /// <summary>指定した時間で表現される NorlanexTimeSpan 構造体を初期化します。 </summary>
        /// <param name="span">時間長さ</param>
        public NorlanexYearMonthSpan(NorlanexYearMonthSpan span){
            // Copies only the year and month parts; the cached totals are recomputed instead of
            // copied.
            _Years = span.Years;
            _Months = span.Months;
            TotalCountUpdate();
        }

        /// <summary> 指定した日、時間、分、秒で表現される NorlanexTimeSpan 構造体を初期化します。 </summary>
        /// <param name="years">年数</param>
        /// <param name="months">月数</param>
        public NorlanexYearMonthSpan(int years, int months){
            // Years are folded into one month count first, so mixed signs cancel: (1, -3) becomes
            // 9 months.
            Int32 mtotal = months;
            Int32 ytotal = years;
            Int32 mmin=0;
            mmin += mtotal;
            mmin += ytotal*12;

            mtotal = mmin;
            ytotal = 0;

            // The split runs on the absolute value and the sign is put back on both parts.
            // Example: (-1, -14) gives -26 months, 26 splits into 2 years 2 months, and the result
            // is -2 years, -2 months.
            Int32 muni = mtotal < 0 ? -1 : 1;

            mtotal *= muni;
            _Months = mtotal >= 12 ? mtotal % 12 : mtotal;
            _Months *= muni;

            if (mtotal >= 12)
            {
                ytotal += mtotal/12;
            }

            _Years = ytotal;
            _Years *= muni;
            // Must run last so that TotalYears and TotalMonths match the parts just set.
            TotalCountUpdate();
        }
        #endregion

        #region privateメソッド

        #endregion

        #region publicメソッド

        /// <summary>指定された 2 つ NorlanexYmSpan 値の大小比較を行います。</summary>
        /// <param name="span1">比較する NorlanexYmSpan 構造体。</param>
        /// <param name="span2">比較する NorlanexYmSpan 構造体。</param>
        /// <returns>span1 のほうが短い場合は整数に -1、span1 と span2 が等しい場合は 0、span1 のほうが長い場合は 1。 </returns>
        public static int Compare(NorlanexYearMonthSpan span1, NorlanexYearMonthSpan span2){
            // TotalYears is Years + Months/12.0, so spans with the same month total compare equal,
            // e.g. 1 year 0 months and 0 years 12 months (the latter normalizes anyway).
            if (span1.TotalYears < span2.TotalYears){
                return -1;
            }else if (span1.TotalYears == span2.TotalYears){
                return 0;
            }else if (span1.TotalYears > span2.TotalYears){
                return 1;
            }
            return 0;
        }

        /// <summary>10進数値を日本語フォーマット表現の NorlanexTimeSpan に変換します。</summary>
        /// <param name="value">変換する10進数値</param>
        /// <param name="valueAccuracy">変換する10進数の精度を表します。</param>
        /// <param name="round">丸め方法を表します。</param>
        /// <returns>NorlanexTimeSpan </returns>
        public static NorlanexYearMonthSpan DecimalToTimeSpan(decimal value, DateAccuracy valueAccuracy, RoundOff round){
            Int32 Years=0;
            Int32 Months=0;
            try{
                switch (valueAccuracy){
                    // The integer part (floored) gives the years, and the fraction times 12,
                    // truncated, gives the months. Example: 1.75 gives 1 year 9 months; -1.25
                    // floors to -2 with fraction 0.75, giving (-2, 9), which normalizes to -1 year
                    // -3 months.
                    case DateAccuracy.Year:
                        Years = (Int32)Math.Floor(value);
                        Months = (Int32)((value - Years)*12);
                        break;
                    case DateAccuracy.Month:
                        // The value counts months and is rounded by the chosen mode before being
                        // split into years.
                        switch (round){
                            case RoundOff.Discard:
                                Months = (Int32)Math.Floor(value);
                                break;
                            case RoundOff.Raise:
                                Months = (Int32)Math.Ceiling(value);
                                break;
                            case RoundOff.Round:
                                Months = (Int32)Math.Round(value, 0, MidpointRounding.AwayFromZero);
                                break;
                            case RoundOff.Round5:
                                // Rounds up only from .6: 2.6 + 0.4 floors to 3, while 2.5 + 0.4
                                // floors to 2.
                                Months = (Int32)Math.Floor(value + 0.4M);
                                break;
                        }
                        break;
               }
            } catch (Exception){
            }

            // The constructor normalizes, so 18 months becomes 1 year 6 months.
            return new NorlanexYearMonthSpan(Years, Months);
        }

        /// <summary>指定された NorlanexTimeSpan の値が等しいことを示す値を返す</summary>
        /// <param name="span1">比較する NorlanexTimeSpan。</param>
        /// <param name="span2">比較する NorlanexTimeSpan。</param>
        /// <returns>span1 と span2 の値が同じである場合は true。それ以外の場合は false。</returns>
        public static bool Equals(NorlanexYearMonthSpan span1, NorlanexYearMonthSpan span2){
            // Equality is judged on TotalYears alone, the same measure Compare uses.
            if (span1.TotalYears == span2.TotalYears){
                return true;
            }
            return false;
        }

        /// <summary>Int64値を日本時間 NorlanexTimeSpan に変換します。</summary>
        /// <param name="target">変換するInt64の値。</param>
        /// <returns>NorlanexTimeSpan </returns>
        public static NorlanexYearMonthSpan FromInt64(Int64 target){
            // Reverses ToInt64. Values at or above ToInt64BaseMinus hold a negative month count
            // offset by both constants, and values from ToInt64Base upward hold a non-negative
            // one. Below ToInt64Base, Ym stays 0. Example: 92000026 gives -26 months, and 2000026
            // gives 26.
            Int64 Ym=0;
            int sai_Tnol=0;
            int sai_MH=0;

            if (target >= ToInt64BaseMinus){
                // マイナスの場合
                Ym = target - ToInt64BaseMinus - ToInt64Base;
            }
            else if (target >= ToInt64Base){
                Ym = target - ToInt64Base;
            }

            if (target >= ToInt64BaseMinus){
                // マイナス表現に戻す
                Ym*=-1;
            } 

            sai_MH = (int)Ym;

            // The whole count goes in as months; the constructor splits it into years and months.
            return new NorlanexYearMonthSpan(sai_Tnol,sai_MH);
        }

        /// <summary>TimeSpan NorlanexTimeSpan に変換します。</summary>
        /// <param name="span">変換するTimeSpan</param>
        /// <returns>NorlanexTimeSpan </returns>
        public static NorlanexYearMonthSpan FromTimeSpan(TimeSpan span){
            // 1年＝365.2425日（グレゴリオ暦の平均）で月数に換算し、1ヶ月に満たない端数は切り捨てる
            return new NorlanexYearMonthSpan(0, (int)(span.TotalDays * 12 / 365.2425));
        }

        /// <summary>日本語フォーマット表現の文字列表現を NorlanexTimeSpan に変換します。</summary>
        /// <param name="format">y m d h s から構成されるフォーマット文字列。</param>
        /// <returns>NorlanexTimeSpan </returns>
        public static NorlanexYearMonthSpan Parse(string format){
            // A leading "-" is stripped and later applied to both parts. The first piece after
            // splitting is read as years and the second as months, and a piece that fails
            // int.TryParse counts as 0. Example: "-1年3月" gives (-1, -3); "2.06", as ToString
            // writes it, gives 2 years 6 months.
            int sai = 0;
            int tsk = 0;

            try{
                bool minus = format.TrimStart().StartsWith("-", StringComparison.Ordinal);
                if (minus){
                    format = format.TrimStart().Substring(1);
                }
                string[] spt = format.Split(new string[] { "年", "月", "-", ":", ".", "：", "時", "分", "秒", "/" }, StringSplitOptions.None);
                if (spt.Length >= 1){
                    int.TryParse(spt[0].ToString(), out sai);
                }
                if (spt.Length >= 2){
                    int.TryParse(spt[1].ToString(), out tsk);
                }
                return minus ? new NorlanexYearMonthSpan(-sai, -tsk) : new NorlanexYearMonthSpan(sai, tsk);
            } catch (Exception ex){
                 // A null format fails at TrimStart and surfaces here as a FormatException.
                 throw new FormatException(ex.Message);
            }
        }

        /// <summary>10進数値を日本語フォーマット表現の NorlanexTimeSpan に変換します。<br/>18.10→2年03ヶ月<br/>18.3→2年03ヶ月<br/>次に入力する時間精度より大きい場合は切り上げる<br/>例 18月変換、日単位精度、切り下げの場合、19月(2年07ヶ月)となる</summary>
        /// <param name="value">変換する10進数値</param>
        /// <param name="valueAccuracy">変換する10進数の精度を表します。</param>
        /// <param name="minimumAccuracy">返却時の最低精度</param>
        /// <param name="round">丸め方法を表します。</param>
        /// <returns>NorlanexTimeSpan </returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static NorlanexYearMonthSpan DecimalToTimeSpan(decimal value, DateAccuracy valueAccuracy, DateAccuracy minimumAccuracy, RoundOff round){
            return null;
        }
        
        /// <summary>TimeSpan NorlanexTimeSpanに変換します</summary>
        /// <param name="span">変換するTimeSpan</param>
        /// <param name="minimumAccuracy">返却時の最低精度</param>
        /// <returns></returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static NorlanexYearMonthSpan FromTimeSpan(TimeSpan span, DateAccuracy minimumAccuracy){
           return FromTimeSpan(span);
        }

        /// <summary>現在のインスタンスのハッシュ コードを返します。</summary>
        /// <returns>現在のインスタンスのハッシュ コード。</returns>
        public override int GetHashCode(){
            return base.GetHashCode();
        }

        /// <summary>指定された NorlanexTimeSpan を現在の NorlanexTimeSpan に加算 </summary>
        /// <param name="span">加算する NorlanexTimeSpan </param>
        /// <returns>NorlanexTimeSpan</returns>
        public NorlanexYearMonthSpan Add(NorlanexYearMonthSpan span)
        {
            // mtotal and ytotal are reused with swapped roles: mtotal holds years and ytotal
            // months. Both operands become total months and the constructor splits the sum: 1y8m +
            // 0y7m = 20 + 7 = 27 months, giving 2 years 3 months.
            Int32 mtotal = span.Years;
            Int32 ytotal = span.Months;
            Int32 min = 0;
            min += ytotal;
            min += mtotal*12;

            mtotal = Years;
            ytotal = Months;
            Int32 smin = 0;
            smin += ytotal;
            smin += mtotal*12;

            return new NorlanexYearMonthSpan(0,min+smin);
        }

        /// <summary>NorlanexTimeSpanのコピーを生成します。</summary>
        /// <returns>コピーされたAbleTimeSpan。</returns>
        public NorlanexYearMonthSpan Clone(){
            // MemberwiseClone copies the fields directly, cached totals included, without running
            // a constructor.
            return (NorlanexYearMonthSpan)MemberwiseClone();
        }
            
        /// <summary>指定された NorlanexTimeSpan を比較し,現在の NorlanexTimeSpan に対して小さいか,等しいか,大きいかを示す整数を返します。</summary>
        /// <param name="value">比較する NorlanexTimeSpan。</param>
        /// <returns>符号付き32ビット整数。
        /// 戻り値	説明
        /// -1	value が指定された引数より小さい
        /// 0	value が指定された引数と等しい
        /// 1	value が指定された引数より大きいvalue は指定された引数より大きい</returns>
        public int CompareTo(object value)
        {
            // Only an object of exactly this type is compared; null, subclasses and other types
            // reach the ArgumentException. The ordering operators below therefore throw when their
            // right operand is null.
            if (value != null && value.GetType() == typeof(NorlanexYearMonthSpan)){
                // 20090730_Y-M用特別処理
                if (this.TotalYears > ((NorlanexYearMonthSpan)value).TotalYears){
                    return 1;
                }else if (this.TotalYears == ((NorlanexYearMonthSpan)value).TotalYears){
                    return 0;
                }else if (this.TotalYears < ((NorlanexYearMonthSpan)value).TotalYears){
                    return -1;
                }
            }
            throw new ArgumentException();
        }

        /// <summary>NorlanexTimeSpan の絶対値を返します。</summary>
        public NorlanexYearMonthSpan Duration(){
            // After normalization both parts share a sign, so either part being negative means the
            // whole span is negative.
            return (Years < 0 || Months < 0) ? this.Negate() : this.Clone();
        }
        
        /// <summary>指定された NorlanexTimeSpan と、このインスタンスが等しいかどうかを示す値を返します。</summary>
        /// <param name="value">このインスタンスと比較する NorlanexTimeSpan 値。</param>
        /// <returns>value がこのインスタンスと同じ値をもつ場合は true。それ以外の場合は false。</returns>
        public override bool Equals(object value){
            // The exact type is required, as in CompareTo, and the match is judged on TotalYears.
            if(value == null){
                return false;
            }
            if (value.GetType() == typeof(NorlanexYearMonthSpan)){
                if (this.TotalYears == ((NorlanexYearMonthSpan)value).TotalYears){
                    return true;
                }
                return false;
            }
            return false;
        }
        
        /// <summary>NorlanexTimeSpan 構造体の値の正負を逆にし NorlanexTimeSpan を返します。</summary>
        /// <returns>NorlanexTimeSpan</returns>
        public NorlanexYearMonthSpan Negate(){
            // Negating both parts keeps them sharing a sign; the constructor still renormalizes.
            return new NorlanexYearMonthSpan(Years * -1, Months * -1);
        }

        /// <summary>指定された NorlanexTimeSpan を現在の NorlanexTimeSpan から現在の  NorlanexTimeSpan から減算 </summary>
        /// <param name="value">現在の NorlanexTimeSpan から減算する NorlanexTimeSpan 構造体。</param>
        /// <returns>NorlanexTimeSpan</returns>
        public NorlanexYearMonthSpan Subtract(NorlanexYearMonthSpan value)
        {
            // The differences can have mixed signs and are folded by the constructor: 1y2m minus
            // 0y5m gives (1, -3), which becomes 9 months.
            return new NorlanexYearMonthSpan(Years - value.Years, Months - value.Months);
        }


        /// <summary>時間を10進数値へ変換</summary>
        /// <param name="valueAccuracy">変換する10進数の精度を表します。</param>
        /// <param name="place">変換結果を何位まで表記するか</param>
        /// <param name="round">丸め方法を表します。</param>
        /// <returns></returns>
        public decimal TimeSpanToDecimal(DateAccuracy valueAccuracy, int place, RoundOff round){
            // Only Year and Month accuracy pick a source total; any other accuracy leaves 0.
            double value=0;

            switch (valueAccuracy){
                case DateAccuracy.Year:
                    value = TotalYears;
                    break;
                case DateAccuracy.Month:
                    value = TotalMonths;
                    break;
            }

            // Discard, Raise and Round5 scale by 10^place, round to an integer and scale back.
            // Example with place 1 and 1 year 3 months (1.25): Round5 gives 12.5 + 0.4, floored to
            // 12, so 1.2, while Round gives 1.3.
            switch (round){
                case RoundOff.Discard:
                    value *= Math.Pow(10, place); // 補正
                    value = Math.Floor(value);
                    value /= Math.Pow(10, place);
                    break;
                case RoundOff.Raise:
                    value *= Math.Pow(10, place); // 補正
                    value = Math.Ceiling(value);
                    value /= Math.Pow(10, place);
                    break;
                case RoundOff.Round:
                    value = Math.Round(value, place, MidpointRounding.AwayFromZero);
                    break;
                case RoundOff.Round5:
                    value *= Math.Pow(10, place); // 補正
                    value = Math.Floor(value + 0.4);
                    value /= Math.Pow(10, place);
                    break;
            }

            // Formatting with "f" plus place and parsing the text back yields a decimal with
            // exactly place fraction digits.
            return Convert.ToDecimal(value.ToString("f" + place.ToString()));
        }

        /// <summary>Int64値へ変換</summary>
        public Int64 ToInt64(){
            // Encodes total months past ToInt64Base. Negative totals store their absolute value
            // past both constants: 2y3m gives 2000027, and -2y-3m gives 92000027.
            Int64 retd = 0;
            retd += Months;
            retd += Years * 12;
            if (retd >= 0){
                retd += ToInt64Base;
            }else{
                retd = ToInt64BaseMinus + ToInt64Base + (retd * -1);
            }

            return retd;
        }

        /// <summary>現在の日本語フォーマットで表す NorlanexTimeSpan の文字列形式を文字列表現に変換</summary>
        /// <returns>現在の年数、月数から構成される文字列。</returns>
        public override string ToString(){
            string signStr="";
            int sai_K;
            int sai_M;

            sai_K = Years;
            sai_M = Months;

            // The sign is written once in front, then both parts are written as absolute values,
            // so -1 year -3 months becomes "-1.03".
            signStr = (sai_K < 0 || sai_M < 0) ? "-" : "";

            sai_K = sai_K < 0 ? sai_K * -1 : sai_K;
            sai_M = sai_M < 0 ? sai_M * -1 : sai_M;

            // Months are padded to two digits so that Parse reads "2.06" back as 2 years 6 months.
            return string.Format(signStr + "{0}.{1}", sai_K, sai_M.ToString("00"));
        }

        /// <summary>カルチャ固有の情報を指定し、日本語フォーマットで表す NorlanexTimeSpan の文字列形式を文字列表現に変換</summary>
        /// <param name="provider">書式情報を取得するために使用する IFormatProvider の実装。</param>
        /// <returns>現在の日、時、分、秒から構成される文字列。</returns>
        public string ToString(IFormatProvider provider){
            return string.Empty;
        }

        /// <summary>日本語フォーマットで表す NorlanexTimeSpan の文字列形式を文字列表現に変換</summary>
        /// <param name="format">指定した日付変換に使用する書式。v=和暦年、vv=和暦年(00)、y=年、yy=年(00)、m=月、mm=月(00)</param>
        /// <returns>現在の日、時、分、秒から構成される文字列。</returns>
        public string ToString(string format){
            // Formatting is handled entirely by the base class.
            return base.ToString(format);
        }

        /// <summary>日本語フォーマットで表す NorlanexTimeSpan の文字列形式を文字列表現に変換。<br/>※任意の書式や任意の書式プロバイダは使用せずメソッド内で処理を定義しています。</summary>
        /// <param name="format">指定した日付変換に使用する書式。v=和暦年、vv=和暦年(00)、y=年、yy=年(00)、m=月、mm=月(00)</param>
        /// <param name="provider">書式情報を取得するために使用する IFormatProvider の実装。</param>
        /// <returns>現在の日、時、分、秒から構成される文字列。</returns>
        public string ToString(string format, IFormatProvider provider){
            return ToString(format);
        }

        /// <summary>現在の NorlanexTimeSpan 値を TimeSpan 値へ変換を行う。</summary>
        /// <returns>現在の NorlanexTimeSpan 値と同じ時間の TimeSpan</returns>
        public virtual TimeSpan ToTimeSpan(){
            return new TimeSpan(Days, Hours, Minutes, Seconds, Milliseconds);
        }
        #endregion

        #region Serialize 

        /// <summary>シリアル化に必要なデータを SerializationInfo に設定します。</summary>
        /// <param name="info">必要に応じてオブジェクトのシリアル化に使用する SerializationInfo データを保有する空の入れ物。</param>
        /// <param name="context">このシリアル化に関連する Stream に関する情報を保有する、StreamingContext 構造体。</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
           
        }
        #endregion

        #region Override


        /// <summary>BaseFullTimeSpanより継承された抽象メソッドを実装しています。<br/>内容は使用しません。</summary>
        /// <returns>現在の月、年から構成される最大値 NorlanexTimeSpan。</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]

        public virtual NorlanexFullTimeSpan GetMaxValue()
        {
            return null;
            
        }

        /// <summary>BaseFullTimeSpanより継承された抽象メソッドを実装しています。<br/>内容は使用しません。</summary>
        /// <returns>現在の月、年から構成される最小値  NorlanexTimeSpan。</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]

        public virtual NorlanexFullTimeSpan GetMinValue()
        {
            return null;
        }

        /// <summary>BaseFullTimeSpanより継承された抽象メソッドを実装しています。<br/>内容は使用しません。</summary>
        /// <returns>値が 0 の NorlanexTimeSpan。</returns>

        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual NorlanexFullTimeSpan GetZero()
        {
            return null;
        }

        #endregion

        #region プライベートメソッド

        /// <summary>
        /// Year,Monthの変更に伴いToTalCountを再計算
        /// </summary>
        /// <returns></returns>
        private bool TotalCountUpdate()
        {
            bool ret = false;

            try
            {
                // TotalYears is Years + Months/12.0, so 1 year 6 months gives 1.5 and -1 year -6
                // months gives -1.5.
                this._TotalYears = this._Years;
                this._TotalYears += this._Months/ 12.0;

                // TotalMonths holds the same total as a whole number of months; TimeSpanToDecimal
                // reads it for Month accuracy.
                this._TotalMonths = this._Years*12;
                this._TotalMonths += this._Months;

                // 状態が有効か否かを再度有効に設定
                this._YearIsValid = true;
                this._MonthIsValid = true;

                ret = true;
            
            
            }catch(Exception){
            }

            return ret;
        }
        #endregion

        #region オペレータ
        
        /// <summary>指定された 2 つの NorlanexYmSpan 値を加算 </summary>
        /// <param name="t1">加算する NorlanexTimeSpan。</param>
        /// <param name="t2">加算する NorlanexTimeSpan。</param>
        /// <returns>NorlanexTimeSpan </returns>
        public static NorlanexYearMonthSpan operator +(NorlanexYearMonthSpan t1, NorlanexYearMonthSpan t2)
        {
            // These checks go through the overloaded ==, which returns true for a null operand
            // without calling a method on it.
            if ((t1 == null) || (t2 == null))
            {
                throw new ArgumentNullException();
            }

            return t1.Add(t2);
        }

        /// <summary>指定された 2 つの NorlanexYearMonth値の等しさを返す</summary>
        /// <param name="span1">NorlanexTimeSpan。</param>
        /// <param name="span2">NorlanexTimeSpan。</param>
        /// <returns>DateSeries</returns>
        public static bool operator ==(NorlanexYearMonthSpan span1, NorlanexYearMonthSpan span2)
        {
            // Both null counts as equal, and a null left side with a non-null right side as
            // unequal. Otherwise Equals(object) runs, and it returns false for a null right side.
            if (ReferenceEquals(span1, null) && ReferenceEquals(span2, null)) return true;
            if (ReferenceEquals(span1, null) && !ReferenceEquals(span2, null)) return false;
            return (span1.Equals(span2));
        }

        /// <summary>指定された 2 つの NorlanexYearMonth値の大小比較を行います。</summary>
        /// <param name="span1">比較する NorlanexYmSpan 。</param>
        /// <param name="span2">比較する NorlanexYmSpan 。</param>
        /// <returns>span1>span2であればTrue</returns>
        public static bool operator >(NorlanexYearMonthSpan span1, NorlanexYearMonthSpan span2)
        {
            // Inherits CompareTo's exceptions: ArgumentException for a null right operand.
            if (span1.CompareTo(span2) <= 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>指定された 2 つの NorlanexYearMonth値の大小比較を行います。</summary>
        /// <param name="span1">比較する NorlanexYmPmSpan。</param>
        /// <param name="span2">比較する NorlanexYmSpan。</param>
        /// <returns>span1>=span2であればTrue</returns>
        public static bool operator >=(NorlanexYearMonthSpan span1, NorlanexYearMonthSpan span2)
        {
            if (span1.CompareTo(span2) < 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>指定された 2 つの NorlanexYearMonth値の等しさを返す</summary>
        /// <param name="span1">NorlanexYearMonth。</param>
        /// <param name="span2">NorlanexYearMonth。</param>
        /// <returns>DateSeries</returns>
        public static bool operator !=(NorlanexYearMonthSpan span1, NorlanexYearMonthSpan span2)
        {
            // Mirrors ==, so != is always its negation, including for null operands.
            if (ReferenceEquals(span1, null) && !ReferenceEquals(span2, null)) return true;
            if (ReferenceEquals(span1, null) && ReferenceEquals(span2, null)) return false;
            return !(span1.Equals(span2));
        }

        /// <summary>指定された 2 つの NorlanexYearMonth値の大小比較を行います。</summary>
        /// <param name="span1">比較する NorlanexYmPmSpan。</param>
        /// <param name="span2">比較する NorlanexYmSpan。</param>
        /// <returns>span1<span2であればTrue</returns>
        public static bool operator <(NorlanexYearMonthSpan span1, NorlanexYearMonthSpan span2)
        {
            if (span1.CompareTo(span2) >= 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>指定された 2 つの NorlanexYearMonth値の大小比較を行います。</summary>
        /// <param name="span1">比較する NorlanexYmSpan。</param>
        /// <param name="span2">比較する NorlanexYmSpan。</param>
        /// <returns>span1<=span2であればTrue</returns>
        public static bool operator <=(NorlanexYearMonthSpan span1, NorlanexYearMonthSpan span2)
        {
            if (span1.CompareTo(span2) > 0)
            {
                return false;
            }
            return true;
        }
        
        /// <summary>指定された 2 つの NorlanexTimeSpan 値を減算 </summary>
        /// <param name="t1">減算する NorlanexTimeSpan。</param>
        /// <param name="t2">減算する NorlanexTimeSpan。</param>
        /// <returns>NorlanexTimeSpan </returns>
        public static NorlanexYearMonthSpan operator -(NorlanexYearMonthSpan t1, NorlanexYearMonthSpan t2)
        {
            if ((t1 == null) || (t2 == null))
            {
                throw new ArgumentNullException();
            }

            // Adding the negation gives the same normalized result as the Subtract method.
            return t1.Add(t2.Negate());  
        }

        /// <summary>指定された NorlanexTimeSpan の正負を逆転 </summary>
        /// <param name="span">NorlanexTimeSpan 構造体。</param>
        /// <returns>NorlanexTimeSpan </returns>
        public static NorlanexYearMonthSpan operator -(NorlanexYearMonthSpan span)
        {
            if (span == null)
            {
                throw new ArgumentNullException();
            }

            // Returns a new instance, so the operand is unchanged.
            return span.Negate();
        }

        /// <summary>指定された NorlanexTimeSpan の値を返す</summary>
        /// <param name="span">NorlanexTimeSpan。</param>
        /// <returns>NorlanexTimeSpan </returns>
        public static NorlanexYearMonthSpan operator +(NorlanexYearMonthSpan span)
        {
            if (span == null)
            {
                throw new ArgumentNullException();
            }

            // Unary plus returns a copy, not the same reference.
            return span.Clone();
        }
        #endregion

        #region プロパティ

        /// <summary> の値が可能な の最大値を取得</summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new static NorlanexYearMonthSpan MaxValue{
            get{
                return null;
            }
        }

        /// <summary> の値が可能な の最小値を取得</summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new static NorlanexYearMonthSpan MinValue{
            get{
                return null;
            }
        }

        /// <summary>値が 0 であることを示す値を取得</summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new static NorlanexYearMonthSpan Zero{
            get{
                return null;
            }
        }

        /// <summary>DBとのやり取りで使用される最小精度を返す。 </summary>
        public DateAccuracy MinimumAccuracy{
            get{
                // Spans are stored at month precision, so Month is returned regardless of the
                // value.
                return DateAccuracy.Month;
            }
        }
        #endregion
    }
}
