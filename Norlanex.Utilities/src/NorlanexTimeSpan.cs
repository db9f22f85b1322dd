using System;
using System.ComponentModel;
using Norlanex.Types;


namespace Norlanex.Utilities
{
     /// <summary>時間長さクラス(拡張)</summary>
    public class NorlanexTimeSpan : NorlanexFullTimeSpan
    {   
        #region コンストラクタ

        /// <summary>コンストラクタ </summary>
        public NorlanexTimeSpan(){
        }
        
        /// <summary>指定した時間で表現される NorlanexTimeSpan 構造体を初期化します。 </summary>
        /// <param name="value">時間長さ</param>
        public NorlanexTimeSpan(NorlanexTimeSpan value) : base(value){
        }

        /// <summary>指定した日、時間、分、秒で表現される NorlanexTimeSpan 構造体を初期化します。</summary>
        /// <param name="days">日数</param>
        /// <param name="hours">時間</param>
        /// <param name="minutes">分</param>
        /// <param name="seconds">秒</param>
        public NorlanexTimeSpan(int days, int hours, long minutes, long seconds) : base(days, hours, minutes, seconds, 0){
        }

        /// <summary>指定した時間、分、秒で表現される NorlanexTimeSpan 構造体を初期化します。(日数＝0)</summary>
        /// <param name="hours">時間</param>
        /// <param name="minutes">分</param>
        /// <param name="seconds">秒</param>
        public NorlanexTimeSpan(int hours, long minutes, long seconds) : base(0, hours, minutes, seconds, 0){
        }

        /// <summary>NorlanexFullTimeSpan と同じ値の NorlanexTimeSpan を初期化します。</summary>
        /// <param name="value">時間長さ</param>
        private NorlanexTimeSpan(NorlanexFullTimeSpan value) : base(value){
        }

        #endregion

        #region publicメソッド       

        /// <summary>10進数値を日本語フォーマット表現の NorlanexTimeSpan に変換します。</summary>
        /// <param name="value">変換する10進数値</param>
        /// <param name="valueAccuracy">変換する10進数の精度を表します。</param>
        /// <param name="round">丸め方法を表します。</param>
        /// <returns>NorlanexTimeSpan </returns>
        public static NorlanexTimeSpan DecimalToTimeSpan(decimal value, DateAccuracy valueAccuracy, RoundOff round){
           // The base conversion returns a NorlanexFullTimeSpan. The private constructor rewraps
           // it so callers keep this type.
           return new NorlanexTimeSpan(DecimalToFullTimeSpan(value, valueAccuracy, round));
        }

        /// <summary>指定した日数に相当する NorlanexTimeSpan を返します。</summary>
        /// <param name="value">時間を計算するために使用する、日数の数値を指定</param>
        /// <returns>NorlanexTimeSpan </returns>
        public static NorlanexTimeSpan FromDays(double value){
            // The double-to-decimal cast throws OverflowException for NaN, infinity or values
            // outside the decimal range. The From* methods below share this rule.
            return DecimalToTimeSpan((decimal)value, DateAccuracy.Day, RoundOff.None);
        }

        /// <summary>指定した時間数に相当する NorlanexTimeSpan を返します。</summary>
        /// <param name="value">時間を計算するために使用する、時間数の数値を指定</param>
        /// <returns>NorlanexTimeSpan </returns>
        public static NorlanexTimeSpan FromHours(double value){
            return DecimalToTimeSpan((decimal)value, DateAccuracy.Hour, RoundOff.None);
        }

        /// <summary>Int64値を日本時間 NorlanexTimeSpan に変換します。</summary>
        /// <param name="target">変換するInt64の値。</param>
        /// <returns>NorlanexTimeSpan </returns>
        public static NorlanexTimeSpan FromInt64(Int64 target){
            // Decoding is left to the base type. Only the result is rewrapped.
            return new NorlanexTimeSpan(NorlanexFullTimeSpan.FromInt64(target));
        }

        /// <summary>指定した分数に相当する NorlanexTimeSpan を返します。</summary>
        /// <param name="value">時間を計算するために使用する、分数の数値を指定</param>
        /// <returns>NorlanexTimeSpan</returns>
        public static NorlanexTimeSpan FromMinutes(double value){
            return DecimalToTimeSpan((decimal)value, DateAccuracy.Minute, RoundOff.None);
        }

        /// <summary>指定した秒数に相当する NorlanexTimeSpan を返します。</summary>
        /// <param name="value">時間を計算するために使用する、秒数の数値を指定</param>
        /// <returns>NorlanexTimeSpan</returns>
        public static NorlanexTimeSpan FromSeconds(double value){
            return DecimalToTimeSpan((decimal)value, DateAccuracy.Second, RoundOff.None);
        }

        /// <summary>TimeSpanをAbleTimeSpanに変換します。</summary>
        /// <param name="target">変換したいTimeSpan。</param>
        /// <returns>NorlanexTimeSpan。</returns>
        public static NorlanexTimeSpan FromTimeSpan(TimeSpan target){
            // The base type converts. The result is rewrapped so the static factory returns
            // NorlanexTimeSpan.
            return new NorlanexTimeSpan(NorlanexFullTimeSpan.FromTimeSpan(target));
        }

       

        /// <summary>日本語フォーマット表現の文字列表現を NorlanexTimeSpan に変換します。</summary>
        /// <param name="format">y m d h s から構成されるフォーマット文字列。</param>
        /// <returns>NorlanexTimeSpan </returns>
        public static NorlanexTimeSpan Parse(string format){
            // Parsing rules and their exceptions belong to the base Parse. This only changes the
            // result type.
            return new NorlanexTimeSpan(NorlanexFullTimeSpan.Parse(format));
        }

        /// <summary>指定された NorlanexTimeSpan を現在の NorlanexTimeSpan に加算 </summary>
        /// <param name="value">加算する NorlanexTimeSpan </param>
        /// <returns>NorlanexTimeSpan</returns>
        public NorlanexTimeSpan Add(NorlanexFullTimeSpan value){
            // The base Add accepts any NorlanexFullTimeSpan. Its result is rewrapped so the sum
            // stays a NorlanexTimeSpan.
            return new NorlanexTimeSpan(base.Add(value));
        }

        /// <summary>NorlanexTimeSpanのコピーを生成します。</summary>
        /// <returns>コピーされたAbleTimeSpan。</returns>
        public new NorlanexTimeSpan Clone(){
            // This hides the base Clone and copies through the copy constructor, so the copy has
            // this type.
            return new NorlanexTimeSpan(this);
        }
            
        /// <summary>NorlanexTimeSpan の絶対値を返します。</summary>
        public NorlanexTimeSpan Duration(){
            // The cast is valid because the Negate override below always returns a
            // NorlanexTimeSpan. A negative value is negated, and zero or positive is copied.
            return this.TotalMilliseconds < 0 ? (NorlanexTimeSpan)this.Negate() : this.Clone();
        }

        /// <summary>TimeSpan 構造体の値の正負を逆にし NorlanexTimeSpan を返します。</summary>
        /// <returns>NorlanexTimeSpan</returns>
        public override NorlanexFullTimeSpan Negate(){
            // Wrapping here is what lets Duration and unary minus cast the result back to
            // NorlanexTimeSpan.
            return new NorlanexTimeSpan(base.Negate());
        }

        /// <summary>指定された NorlanexTimeSpan を現在の NorlanexTimeSpan から現在の  NorlanexTimeSpan から減算 </summary>
        /// <param name="value">現在の NorlanexTimeSpan から減算する NorlanexTimeSpan 構造体。</param>
        /// <returns>NorlanexTimeSpan</returns>
        public NorlanexTimeSpan Subtract(NorlanexFullTimeSpan value){
            return new NorlanexTimeSpan(base.Subtract(value));
        }
        #endregion

        #region Override

        #endregion

        #region オペレータ
        /// <summary>指定された 2 つの NorlanexTimeSpan 値を加算 </summary>
        /// <param name="t1">加算する NorlanexTimeSpan。</param>
        /// <param name="t2">加算する NorlanexTimeSpan。</param>
        /// <returns>NorlanexTimeSpan </returns>
        public static NorlanexTimeSpan operator +(NorlanexTimeSpan t1, NorlanexTimeSpan t2){
            // Both operands are NorlanexTimeSpan, so Add returns the derived type without a cast.
            return t1.Add(t2);
        }

        /// <summary>指定された 2 つの NorlanexTimeSpan 値を減算 </summary>
        /// <param name="t1">減算する NorlanexTimeSpan。</param>
        /// <param name="t2">減算する NorlanexTimeSpan。</param>
        /// <returns>NorlanexTimeSpan </returns>
        public static NorlanexTimeSpan operator -(NorlanexTimeSpan t1, NorlanexTimeSpan t2){
            return t1.Subtract(t2);
        }

        /// <summary>指定された NorlanexTimeSpan の正負を逆転 </summary>
        /// <param name="span">NorlanexTimeSpan 構造体。</param>
        /// <returns>NorlanexTimeSpan </returns>
        public static NorlanexTimeSpan operator -(NorlanexTimeSpan span){
            // The cast relies on the Negate override returning a NorlanexTimeSpan.
            return (NorlanexTimeSpan)span.Negate();
        }

        /// <summary>指定された NorlanexTimeSpan の値を返す</summary>
        /// <param name="span">NorlanexTimeSpan。</param>
        /// <returns>NorlanexTimeSpan </returns>
        public static NorlanexTimeSpan operator +(NorlanexTimeSpan span){
            // Unary plus returns a copy, not the same instance.
            return span.Clone();
        }
        #endregion

        #region プロパティ

        /// <summary>NorlanexTimeSpan 値が表現可能な NorlanexTimeSpan の最大値を取得 </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new static NorlanexTimeSpan MaxValue{
            get{
                // Each get builds a new instance from TimeSpan.MaxValue through FromTimeSpan. It
                // hides the base member.
                return FromTimeSpan(TimeSpan.MaxValue);
            }
        }
        /// <summary>NorlanexTimeSpan 値が表現可能な NorlanexTimeSpan の最小値を取得 </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new static NorlanexTimeSpan MinValue{
            get{
                // Each get builds a new instance from TimeSpan.MinValue through FromTimeSpan.
                return FromTimeSpan(TimeSpan.MinValue);
            }
        }

        /// <summary>TimeSpan の値が 0 であることを示す読み取り専用フィールド。 </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new static NorlanexTimeSpan Zero{
            get{
                // Each get returns a new zero instance, so one caller's copy is separate from
                // another's.
                return new NorlanexTimeSpan(0, 0, 0);
            }
        }
        #endregion
    }
} 
