using System;
using System.Windows.Forms;

namespace Norlanex.Win.Controls
{
    /// <summary>
    /// DataGrid 셀을 확장해서 필요한 메서드들을 추가함
    /// </summary>
    public static class DataGridViewCellExtension
    {
        /// <summary>
        /// 셀의 Tag와 내용을 백지화 한다.
        /// </summary>
        /// <param name="cell"></param>
        public static void Clear(this DataGridViewCell cell)
        {
            // When the value already counts as empty, the Tag is left as it is.
            if (!cell.IsNull())
            {
                cell.Tag = null;
                cell.Value = null;
            }
        }
        /// <summary>
        /// NULL이면 true
        /// </summary>
        /// <param name="cell"></param>
        /// <returns></returns>
        public static bool IsNull(this DataGridViewCell cell)
        {
            bool isNull = true;
			
            // An empty string counts as empty here, as does DBNull. Other values, such as 0 or
            // whitespace-only text, do not.
            if (cell.Value is string) 
				isNull = cell.Value == null || cell.Value.ToString() == string.Empty;
            else 
                isNull =  cell.Value == null || cell.Value == System.DBNull.Value;
			
            return isNull;
        }

        /// <summary>
        /// NULL이나 숫자 0으로 인정할 수 있는 값이면 true
        /// </summary>
        /// <param name="cell"></param>
        /// <returns></returns>
        public static bool IsNullOrZero(this DataGridViewCell cell)
        {
            bool isIt = true;
            decimal val = 0;
            
            // Text is parsed with the current culture, so "0.00" and "-0" count as zero and "abc"
            // does not. Anything that fails to parse falls back to IsNull, where an empty string
            // counts.
            if (cell.Value != null && decimal.TryParse(cell.Value.ToString(), out val))
                isIt = val == 0;
            else
                isIt = cell.IsNull();
            
            return isIt;
        }

        /// <summary>
        /// 내용을 문자열로 가져온다. 실패하면 null 반환
        /// </summary>
        /// <param name="cell"></param>
        /// <returns></returns>
        public static string AsString(this DataGridViewCell cell)
        {
            string val = null;

            try
            {
                // A null value throws here and yields null. DBNull gives an empty string, not
                // null.
                val = cell.Value.ToString();
            }
            catch
            {
                val = null;
            }

            return val;
        }

        /// <summary>
        /// 내용을 byte로 가져온다. 실패하면 0 반환
        /// </summary>
        /// <param name="cell"></param>
        /// <returns></returns>
        public static byte AsByte(this DataGridViewCell cell)
        {
            byte val = 0;

            try
            {
                // Null gives 0. DBNull, unparsable text and numbers outside 0 to 255 throw and
                // also give 0, so a failure looks the same as a real zero.
                val = Convert.ToByte(cell.Value);
            }
            catch
            {
                val = 0;
            }

            return val;
        }

        /// <summary>
        /// 내용을 32비트 정수로 가져온다. 실패하면 0 반환
        /// </summary>
        /// <param name="cell"></param>
        /// <returns></returns>
        public static int AsInt(this DataGridViewCell cell)
        {
            int val = 0;

            try
            {
                // Fractional numbers round to the nearest even integer: 2.5 gives 2 and 3.5 gives
                // 4. The text "2.5" does not parse, so it gives 0.
                val = Convert.ToInt32(cell.Value);
            }
            catch
            {
                val = 0;
            }

            return val;
        }

        /// <summary>
        /// 내용을 64비트 정수로 가져온다. 실패하면 0 반환
        /// </summary>
        /// <param name="cell"></param>
        /// <returns></returns>
        public static long AsLong(this DataGridViewCell cell)
        {
            long val = 0;

            try
            {
                val = Convert.ToInt64(cell.Value);
            }
            catch
            {
                val = 0;
            }

            return val;
        }

        /// <summary>
        /// 내용을 double 실수로 가져온다. 실패하면 0 반환
        /// </summary>
        /// <param name="cell"></param>
        /// <returns></returns>
        public static double AsDouble(this DataGridViewCell cell)
        {
            double val = 0;

            try
            {
                // Text is parsed with the current culture, so the accepted decimal separator
                // depends on machine settings.
                val = Convert.ToDouble(cell.Value);
            }
            catch
            {
                val = 0d;
            }

            return val;
        }

        /// <summary>
        /// 내용을 float 실수로 가져온다. 실패하면 0 반환
        /// </summary>
        /// <param name="cell"></param>
        /// <returns></returns>
        public static float AsFloat(this DataGridViewCell cell)
        {
            float val = 0;

            try
            {
                val = Convert.ToSingle(cell.Value);
            }
            catch
            {
                val = 0f;
            }

            return val;
        }

        /// <summary>
        /// 내용을 decimal 실수로 가져온다. 실패하면 0 반환
        /// </summary>
        /// <param name="cell"></param>
        /// <returns></returns>
        public static decimal AsDecimal(this DataGridViewCell cell)
        {
            decimal val = 0;

            try
            {
                val = Convert.ToDecimal(cell.Value);
            }
            catch
            {
                val = 0;
            }

            return val;
        }

        /// <summary>
        /// 내용을 날짜로 가져온다. 실패하면 DateTime.MinValue 반환
        /// </summary>
        /// <param name="cell"></param>
        /// <returns></returns>
        public static DateTime AsDateTime(this DataGridViewCell cell)
        {
            DateTime val = DateTime.MinValue;

            try
            {
                // Null also yields DateTime.MinValue without throwing, so MinValue covers both an
                // empty cell and a failed conversion.
                val = Convert.ToDateTime(cell.Value);
            }
            catch
            {
                val = DateTime.MinValue;
            }

            return val;
        }

        /// <summary>
        /// 내용을 byte로 가져온다. 실패하면 null 반환
        /// </summary>
        /// <param name="cell"></param>
        /// <returns></returns>
        public static Nullable<byte> AsByteNull(this DataGridViewCell cell)
        {
            Nullable<byte> val = null;

            try
            {
                // The as operator converts nothing. Only a boxed byte gives a value; text or a
                // boxed int gives null, unlike AsByte.
                val = cell.Value as Nullable<byte>;
            }
            catch
            {
                val = null;
            }

            return val;
        }

        /// <summary>
        /// 내용을 32비트 정수로 가져온다. 실패하면 null 반환
        /// </summary>
        /// <param name="cell"></param>
        /// <returns></returns>
        public static Nullable<int> AsIntNull(this DataGridViewCell cell)
        {
            Nullable<int> val = null;

            try
            {
                // Only a boxed int gives a value. A boxed long or decimal, or the text "5", gives
                // null.
                val = cell.Value as Nullable<int>;
            }
            catch
            {
                val = null;
            }

            return val;
        }

        /// <summary>
        /// 내용을 64비트 정수로 가져온다. 실패하면 null 반환
        /// </summary>
        /// <param name="cell"></param>
        /// <returns></returns>
        public static Nullable<long> AsLongNull(this DataGridViewCell cell)
        {
            Nullable<long> val = null;

            try
            {
                // Only a boxed long gives a value, so a cell holding a boxed int gives null.
                val = cell.Value as Nullable<long>;
            }
            catch
            {
                val = null;
            }

            return val;
        }

        /// <summary>
        /// 내용을 double 실수로 가져온다. 실패하면 null 반환
        /// </summary>
        /// <param name="cell"></param>
        /// <returns></returns>
        public static Nullable<double> AsDoubleNull(this DataGridViewCell cell)
        {
            Nullable<double> val = null;

            try
            {
                // Only a boxed double gives a value. A boxed float or decimal gives null.
                val = cell.Value as Nullable<double>;
            }
            catch
            {
                val = null;
            }

            return val;
        }

        /// <summary>
        /// 내용을 float 실수로 가져온다. 실패하면 null 반환
        /// </summary>
        /// <param name="cell"></param>
        /// <returns></returns>
        public static Nullable<float> AsFloatNull(this DataGridViewCell cell)
        {
            Nullable<float> val = null;

            try
            {
                val = cell.Value as Nullable<float>;
            }
            catch
            {
                val = null;
            }

            return val;
        }

        /// <summary>
        /// 내용을 decimal 실수로 가져온다. 실패하면 null 반환
        /// </summary>
        /// <param name="cell"></param>
        /// <returns></returns>
        public static Nullable<decimal> AsDecimalNull(this DataGridViewCell cell)
        {
            Nullable<decimal> val = null;

            try
            {
                // Only a boxed decimal gives a value. A double, or numeric text, gives null.
                val = cell.Value as Nullable<decimal>;
            }
            catch
            {
                val = null;
            }

            return val;
        }

        /// <summary>
        /// 내용을 날짜로 가져온다. 실패하면 null 반환
        /// </summary>
        /// <param name="cell"></param>
        /// <returns></returns>
        public static Nullable<DateTime> AsDateTimeNull(this DataGridViewCell cell)
        {
            Nullable<DateTime> val = null;

            try
            {
                // Only a boxed DateTime gives a value, so date text gives null, unlike AsDateTime,
                // which parses it.
                val = cell.Value as Nullable<DateTime>;
            }
            catch
            {
                val = null;
            }

            return val;
        }
    }
}
