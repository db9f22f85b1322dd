/*
 * Builds the WHERE clause of a SqlSelectCommandBuilder by appending one condition per call to the
 * builder's shared Where string. Each public condition method first checks its inputs with
 * IsNullValue and skips the call when the inputs it needs are empty, so optional filters can be
 * chained without checks at the call site. Otherwise it calls WhereCoupling, which adds the "WHERE
 * " keyword or the AND/OR connector chosen at construction, and then appends the condition. That
 * condition may be opened or closed with a parenthesis. Most values go through ToValue, which
 * quotes strings and dates with embedded quotes doubled and leaves parameter names and other types
 * bare. Each public method returns the builder's whole Where string, and a parenthesised group
 * spans calls only when the caller passes START on one call and END on a later one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.VisualBasic;

namespace Norlanex.Data
{
    /// <summary>
    /// 查寻条件处理信息
    /// </summary>
    public class WhereInfo
    { 
        /// <summary>
        /// Connector that WhereCoupling puts before each condition this instance appends. It is set
        /// only in the constructor, so mixing AND and OR on one builder takes separate WhereInfo
        /// instances.
        /// </summary>
        private WhereType _whereType;
        /// <summary>
        /// All state lives on this builder's Where string, so several WhereInfo instances sharing a
        /// builder append to one clause in call order.
        /// </summary>
        private SqlSelectCommandBuilder _parentSqlBuilder;

        /// <summary>
        /// 查询条件
        /// </summary>
        /// <param name="parent">SQL查询生成器</param>
        /// <param name="eWhere">条件连接方式</param>
        public WhereInfo(SqlSelectCommandBuilder parent, WhereType eWhere)
        {
            _whereType = eWhere;
            _parentSqlBuilder = parent;
        }

        /// <summary>
        /// Where条件连接
        /// </summary>
        private void WhereCoupling()
        {
            // A null, empty or whitespace-only Where means no condition exists yet, so the keyword
            // replaces it and no connector is added. For example, Where null becomes "WHERE ", and
            // the caller then appends "A = 1" to give "WHERE A = 1".
            if (_parentSqlBuilder.Where == null
                || _parentSqlBuilder.Where == string.Empty
                || _parentSqlBuilder.Where.Trim().Length == 0)
            {
                _parentSqlBuilder.Where = "WHERE ";
                return;
            }

            // IndexOf with start 0 and count 1 looks only at the first character. This catches a
            // Where that begins with "(" but has no keyword; it gets "WHERE " in front and,
            // returning here, no connector.
            if (_parentSqlBuilder.Where.IndexOf("(", 0, 1) > -1)
            {
                _parentSqlBuilder.Where = "WHERE " + _parentSqlBuilder.Where;
                return;
            }

            // Lower-casing lets the comparison below match "WHERE (" in any letter case.
            string sWhere = _parentSqlBuilder.Where.ToLower();
            if (sWhere.Equals("where ("))
            {
                return;
            }
            else
            {
                // After trimming, a Where that ends in an open parenthesis, such as "WHERE A = 1
                // AND (", is waiting for the first condition of a group. Adding a connector here
                // would put AND or OR straight after the parenthesis.
                sWhere = sWhere.Trim();
                if (sWhere.Substring(sWhere.Length - 1, 1).Equals("("))
                {
                    return;
                }
            }
            
            // Otherwise a condition already exists. For example, "WHERE A = 1" on an AND instance
            // becomes "WHERE A = 1 AND ", and the caller appends its next condition. A WhereType
            // other than AND or OR adds nothing.
            switch (_whereType)
            {
                case WhereType.AND:
                    _parentSqlBuilder.Where += " AND ";
                    break;
                case WhereType.OR:
                    _parentSqlBuilder.Where += " OR ";
                    break;
            }
        }

        /// <summary>
        /// 把值转换成SQL
        /// </summary>
        /// <param name="value">指定值</param>
        /// <returns>SQL查询字符串</returns>
        private string ToValue(object value)
        {
            // Stays empty for a string or DateTime whose text is blank, which IsNullValue then
            // reads as no value.
            string v = string.Empty;
            // GetType needs a non-null value. IsNullValue rules out null and DBNull before it
            // calls here, and the public methods call here only after IsNullValue has passed.
            Type oType = value.GetType();
            // Only string and DateTime are quoted; numbers, booleans and other types go out
            // through ToString unquoted, so 42 gives 42 but "abc" gives 'abc'. A DateTime uses its
            // default ToString, so its text follows the current culture.
            if (oType == typeof(string) || oType == typeof(DateTime))
            {                
                if (value.ToString() != string.Empty && value.ToString().Trim().Length > 0)
                {
                    // Text such as "@id" is taken as a command parameter placeholder and written
                    // bare, so Equal("ID", "@id") yields ID = @id rather than the literal '@id'.
                    if (IsParameterName(value.ToString().Trim()))
                    {
                        v = value.ToString();
                    }
                    else
                    {
                        // Embedded quotes are doubled before wrapping, so O'Brien becomes
                        // 'O''Brien'.
                        v = "'" + ReplaceTextSQL(value.ToString()) + "'";
                    }
                }
            }
            else
            {
                v = value.ToString();
            }

            return v;
        }

        /// <summary>
        /// 判断是否参数名(@xxx)
        /// </summary>
        /// <param name="text">指定值</param>
        /// <returns></returns>
        private bool IsParameterName(string text)
        {
            // Requires at least two characters: a leading '@', then only letters, digits, '_',
            // '@', '#' or '$'. So "@id" and "@@a" pass, while "@" and "@a b" fail. ToValue trims
            // the text before calling, so surrounding spaces don't count.
            return text.Length > 1
                && text[0] == '@'
                && text.Skip(1).All(c => char.IsLetterOrDigit(c) || c == '_' || c == '@' || c == '#' || c == '$');
        }

        /// <summary>
        /// 替换SQL文
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private string ReplaceTextSQL(string text)
        {
            string oText = text;
            // Doubling each single quote is how SQL writes a quote inside a literal; text without
            // one is returned unchanged.
            if (text.Contains("'"))
            {
                oText = text.Replace("'", "''");
            }

            return oText;
        }

        /// <summary>
        /// 判断是否空值
        /// </summary>
        /// <param name="value">指定值</param>
        /// <returns></returns>
        private bool IsNullValue(object value)
        {
            bool isNull = false;
            // DBNull.Value and null both count as empty, so a field or value read from a data row
            // that holds DBNull makes the condition drop out.
            if (value == DBNull.Value)
            {
                isNull = true;
            }
            else if (value == null)
            {
                isNull = true;
            }
            else
            {
                // Anything else is empty when its SQL text is blank. Whitespace strings and
                // whitespace field names count as empty, while 0, false or "@p" do not, since
                // their text is "0", "False" and "@p".
                if (ToValue(value).Trim().Length == 0) isNull = true;
            }

            return isNull;
        }

        /// <summary>
        /// 查寻条件 AA = BB
        /// </summary>
        /// <param name="fieldName">表字段名</param>
        /// <param name="value">条件值</param>
        /// <returns>返回查询语句</returns>
        public string Equal(string fieldName, object value)
        {
            // Delegates with NONE, adding no parenthesis; the other two-argument overloads below
            // follow the same pattern.
            return Equal(fieldName, value, ParenthesesType.NONE);
        }

        /// <summary>
        /// 查寻条件 AA = BB
        /// </summary>
        /// <param name="fieldName">表字段</param>
        /// <param name="value">指定值</param>
        /// <param name="parentheses">添加括号</param>
        public string Equal(string fieldName, object value, ParenthesesType parentheses)
        {
            // Both the field name and the value must be non-empty. Otherwise the Where is returned
            // untouched and no connector is added, so a blank optional filter leaves no dangling
            // AND.
            if (!IsNullValue(fieldName) && !IsNullValue(value))
            {
                // Coupling runs only when a condition is certain to follow, so the keyword or
                // connector is always followed by one.
                WhereCoupling();

                string lParentheses = "";
                string rParentheses = "";
                // START puts "(" before the condition and END puts ")" after it; NONE, or any
                // other value, adds nothing.
                switch (parentheses)
                {
                    case ParenthesesType.START:
                        lParentheses = "(";
                        break;
                    case ParenthesesType.END:
                        rParentheses = ")";
                        break;
                }

                // Example: on "WHERE X = 0", an AND instance's Equal("A", 1, START) gives "WHERE X
                // = 0 AND (A = 1". An OR instance's Equal("B", 2, END) then gives "WHERE X = 0 AND
                // (A = 1 OR B = 2)". The field name is written as given, unquoted.
                _parentSqlBuilder.Where += lParentheses + fieldName + " = " + ToValue(value) + rParentheses;
            }

            // Returned whether or not anything was appended.
            return _parentSqlBuilder.Where;
        }

        /// <summary>
        /// 查寻条件 AA <> BB
        /// </summary>
        /// <param name="fieldName">字段名</param>
        /// <param name="value">指定值</param>
        public string NotEqual(string fieldName, object value)
        {
            return NotEqual(fieldName, value, ParenthesesType.NONE);
        }

        /// <summary>
        /// 查寻条件 AA <> BB
        /// </summary>
        /// <param name="fieldName">表字段</param>
        /// <param name="value">指定值</param>
        /// <param name="parentheses">添加括号</param>
        public string NotEqual(string fieldName, object value, ParenthesesType parentheses)
        {
            // Same skip rule as Equal: an empty field name or value leaves the Where as it is.
            if (!IsNullValue(fieldName) && !IsNullValue(value))
            {
                WhereCoupling();

                string lParentheses = "";
                string rParentheses = "";
                switch (parentheses)
                {
                    case ParenthesesType.START:
                        lParentheses = "(";
                        break;
                    case ParenthesesType.END:
                        rParentheses = ")";
                        break;
                }

                //AA <> BB
                _parentSqlBuilder.Where += lParentheses + fieldName + " <> " + ToValue(value) + rParentheses;
            }

            return _parentSqlBuilder.Where;
        }

        /// <summary>
        /// 查寻条件 EXISTS(AAA)
        /// </summary>
        /// <param name="value"></param>
        public string Exists(string value)
        {
            return Exists(value, ParenthesesType.NONE);
        }

        /// <summary>
        /// 查寻条件 EXISTS(指定值)
        /// </summary>
        /// <param name="value"></param>
        /// <param name="parentheses"></param>
        public string Exists(string value, ParenthesesType parentheses)
        {
            // Only the subquery text is checked. It goes in verbatim inside EXISTS ( ), unquoted
            // and not passed through ToValue.
            if (!IsNullValue(value))
            {
                WhereCoupling();

                string lParentheses = "";
                string rParentheses = "";
                switch (parentheses)
                {
                    case ParenthesesType.START:
                        lParentheses = "(";
                        break;
                    case ParenthesesType.END:
                        rParentheses = ")";
                        break;
                }

                // Example: Exists("SELECT 1 FROM T2") on an empty Where gives "WHERE EXISTS
                // (SELECT 1 FROM T2)".
                _parentSqlBuilder.Where += lParentheses + "EXISTS (" + value + ")" + rParentheses;
            }

            return _parentSqlBuilder.Where;
        }

        /// <summary>
        /// 查寻条件 LIKE
        /// </summary>
        /// <param name="fieldName"></param>
        /// <param name="value"></param>
        public string Like(string fieldName, string value)
        {
            return Like(fieldName, value, ParenthesesType.NONE);
        }

        /// <summary>
        /// 查寻条件 LIKE
        /// </summary>
        /// <param name="fieldName">字段名</param>
        /// <param name="value">指定值</param>
        /// <param name="parentheses"></param>
        public string Like(string fieldName, string value, ParenthesesType parentheses)
        {
            // value is a plain string here, and a blank one counts as empty, so an empty search
            // text adds no LIKE.
            if (!IsNullValue(fieldName) && !IsNullValue(value))
            {
                WhereCoupling();

                string lParentheses = "";
                string rParentheses = "";
                switch (parentheses)
                {
                    case ParenthesesType.START:
                        lParentheses = "(";
                        break;
                    case ParenthesesType.END:
                        rParentheses = ")";
                        break;
                }

                // The value is wrapped in % on both sides for a contains-match and goes through
                // ReplaceTextSQL instead of ToValue. A name such as "@p" is therefore matched as
                // literal text, and % or _ inside the value keep their LIKE meaning. Example:
                // Like("NAME", "ab") gives NAME LIKE '%ab%'.
                _parentSqlBuilder.Where += lParentheses + fieldName + " LIKE '%" + ReplaceTextSQL(value) + "%'" + rParentheses;
            }

            return _parentSqlBuilder.Where;
        }

        #region IsNull/IsNotNull

        /// <summary>
        /// 查寻条件 IS NULL
        /// </summary>
        /// <param name="fieldName">查询字段</param>
        public string IsNull(string fieldName)
        {
            return IsNull(fieldName, ParenthesesType.NONE);
        }

        /// <summary>
        /// 查寻条件 IS NULL
        /// </summary>
        /// <param name="fieldName">查询字段</param>
        /// <param name="parentheses">添加括号</param>
        public string IsNull(string fieldName, ParenthesesType parentheses)
        {
            // Only the field name is needed; the condition is added whenever it is non-blank.
            if (!IsNullValue(fieldName))
            {
                WhereCoupling();

                string lParentheses = "";
                string rParentheses = "";
                switch (parentheses)
                {
                    case ParenthesesType.START:
                        lParentheses = "(";
                        break;
                    case ParenthesesType.END:
                        rParentheses = ")";
                        break;
                }

                // Example: IsNull("DELETED_AT") on "WHERE A = 1" with an AND instance gives "WHERE
                // A = 1 AND DELETED_AT IS NULL".
                _parentSqlBuilder.Where += lParentheses + fieldName + " IS NULL" + rParentheses;
            }

            return _parentSqlBuilder.Where;
        }

        /// <summary>
        /// 查寻条件 IS NOT NULL
        /// </summary>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        public string IsNotNull(string fieldName)
        {
            return IsNotNull(fieldName, ParenthesesType.NONE);
        }

        /// <summary>
        /// 查寻条件 IS NOT NULL
        /// </summary>
        /// <param name="fieldName">查询字段</param>
        /// <param name="parentheses">添加括号</param>
        /// <returns></returns>
        public string IsNotNull(string fieldName, ParenthesesType parentheses)
        {
            // Same rule as IsNull: only a blank field name skips the condition.
            if (!IsNullValue(fieldName))
            {
                WhereCoupling();

                string lParentheses = "";
                string rParentheses = "";
                switch (parentheses)
                {
                    case ParenthesesType.START:
                        lParentheses = "(";
                        break;
                    case ParenthesesType.END:
                        rParentheses = ")";
                        break;
                }

                _parentSqlBuilder.Where += lParentheses + fieldName + " IS NOT NULL" + rParentheses;
            }

            return _parentSqlBuilder.Where;
        }

        #endregion

        /// <summary>
        /// 查寻条件 AA IN(B,C,D)
        /// </summary>
        /// <param name="fieldName"></param>
        /// <param name="value"></param>
        public string In(string fieldName, string value)
        {
            // A call with one string after the field name, such as In("ID", "1,2"), binds to this
            // overload rather than the params object[] one, so that string is taken as a
            // ready-made list.
            return In(fieldName, value, ParenthesesType.NONE);
        }

        /// <summary>
        /// 查寻条件 AA IN(B,C,D)
        /// </summary>
        /// <param name="fieldName"></param>
        /// <param name="value"></param>
        /// <param name="parentheses"></param>
        public string In(string fieldName, string value, ParenthesesType parentheses)
        {
            // value is inserted as given, neither quoted nor split, so string items must already
            // carry their own quotes, as in "'A','B'".
            if (!IsNullValue(fieldName) && !IsNullValue(value))
            {
                WhereCoupling();

                string lParentheses = "";
                string rParentheses = "";
                switch (parentheses)
                {
                    case ParenthesesType.START:
                        lParentheses = "(";
                        break;
                    case ParenthesesType.END:
                        rParentheses = ")";
                        break;
                }

                // Example: In("ID", "1,2") gives ID IN (1,2 ).
                _parentSqlBuilder.Where += lParentheses + fieldName + " IN (" + value + " )" + rParentheses;
            }

            return _parentSqlBuilder.Where;
        }

        /// <summary>
        /// 查寻条件 AA IN(BB,CC,DD)
        /// </summary>
        /// <param name="fieldName">表字段名</param>
        /// <param name="values">字段赋值</param>
        public string In(string fieldName, params object[] values)
        {
            // Reached when the values are not a single string, as in In("ID", 1, 2) or In("ID").
            // The parentheses argument comes first in the target overload because a params array
            // must be the last parameter.
            return In(ParenthesesType.NONE, fieldName, values);
        }

        /// <summary>
        /// 查寻条件 AA IN(BB,CC,DD)
        /// </summary>
        /// <param name="fieldName">表字段名</param>
        /// <param name="values">字段赋值</param>
        /// <param name="parentheses">添加括号</param>
        public string In(ParenthesesType parentheses, string fieldName, params object[] values)
        {
            // A call with no values, such as In("ID"), arrives with an empty array and is skipped
            // here.
            if (!IsNullValue(fieldName) && values.Length > 0)
            {
                // Counts usable items first, so a list holding only null, DBNull or blank entries
                // adds nothing, not even a connector. Without this count, the code below would
                // write "ID IN )".
                int lnValueLength = 0;
                foreach (object vv in values)
                {
                    if (!(IsNullValue(vv)))
                    {
                        lnValueLength = lnValueLength + 1;
                    }
                }

                if (lnValueLength > 0)
                {
                    WhereCoupling();

                    // START opens the group before the field name. END and NONE write the same
                    // prefix here, and END's closing parenthesis comes after the list.
                    switch (parentheses)
                    {
                        case ParenthesesType.START:
                            _parentSqlBuilder.Where += "(" + fieldName + " IN (";
                            break;
                        case ParenthesesType.END:
                            _parentSqlBuilder.Where += fieldName + " IN (";
                            break;
                        case ParenthesesType.NONE:
                            _parentSqlBuilder.Where += fieldName + " IN (";
                            break;
                    }

                    //取出设值
                    for (int i = 0; i < values.Length; i++)
                    {
                        // Empty items are skipped, so the values 1, null, "a" produce 1,'a',. Each
                        // item goes through ToValue, so strings and dates are quoted while numbers
                        // are not.
                        if (!IsNullValue(values[i]))
                        {
                            _parentSqlBuilder.Where += ToValue(values[i]) + ",";
                        }
                    }

                    // Drops the comma left after the last item. Since lnValueLength > 0 means at
                    // least one item was written, the removed character is that comma; for example
                    // 1,'a', becomes 1,'a' before ")" is added.
                    _parentSqlBuilder.Where = _parentSqlBuilder.Where.Remove(_parentSqlBuilder.Where.Length - 1, 1);
                    _parentSqlBuilder.Where += ")";

                    // START needs nothing here because its "(" was written before the field name;
                    // END closes the caller's group after the list's own ")".
                    switch (parentheses)
                    {
                        case ParenthesesType.START:
                            //no apply
                            break;
                        case ParenthesesType.END:
                            _parentSqlBuilder.Where += ")";
                            break;
                        case ParenthesesType.NONE:
                            //no apply
                            break;
                    }
                }
            }

            return _parentSqlBuilder.Where;
        }

        /// <summary>
        /// 查寻条件,范围 AA >= BB AND AA <= CC
        /// </summary>
        /// <param name="fieldName"></param>
        /// <param name="sValue"></param>
        /// <param name="eValue"></param>
        public string Range(string fieldName, object sValue, object eValue)
        {
            return Range(fieldName, sValue, eValue, ParenthesesType.NONE);
        }

        /// <summary>
        /// 查寻条件,范围 AA >= BB AND AA <= CC
        /// </summary>
        /// <param name="fieldName"></param>
        /// <param name="sValue"></param>
        /// <param name="eValue"></param>
        /// <param name="parentheses"></param>
        public string Range(string fieldName, object sValue, object eValue, ParenthesesType parentheses)
        {
            // An empty field name skips the whole range.
            if (!IsNullValue(fieldName))
            {
                // With both bounds empty, the method returns before WhereCoupling, so no connector
                // is left behind.
                if (IsNullValue(sValue) && IsNullValue(eValue))
                {
                    //Nothing apply
                    return _parentSqlBuilder.Where;
                }

                WhereCoupling();

                string lParentheses = "";
                string rParentheses = "";
                switch (parentheses)
                {
                    case ParenthesesType.START:
                        lParentheses = "(";
                        break;
                    case ParenthesesType.END:
                        rParentheses = ")";
                        break;
                }

                // The form depends on which bounds are present. Both give field BETWEEN s AND e,
                // inclusive at both ends; only the end gives field<=e; only the start gives
                // field>=s. Example: Range("AGE", 18, 65) gives AGE BETWEEN 18 AND 65, and
                // Range("AGE", 18, null) gives AGE>=18.
                if (IsNullValue(sValue) == false && IsNullValue(eValue) == false)
                {
                    _parentSqlBuilder.Where += lParentheses + fieldName + " BETWEEN " + ToValue(sValue) + " AND " + ToValue(eValue) + rParentheses;

                }
                else if (IsNullValue(eValue) == false)
                {
                    _parentSqlBuilder.Where += lParentheses + fieldName + "<=" + ToValue(eValue) + rParentheses;
                }
                else if (IsNullValue(sValue) == false)
                {
                    _parentSqlBuilder.Where += lParentheses + fieldName + ">=" + ToValue(sValue) + rParentheses;
                }
            }

            return _parentSqlBuilder.Where;
        }

        /// <summary>
        /// 查寻条件,范围
        /// </summary>
        /// <param name="fieldName"></param>
        /// <param name="codeContextName"></param>
        /// <param name="sValue"></param>
        /// <param name="eValue"></param>
        public string RangeSpotEX(string fieldName, string codeContextName, object sValue, object eValue)
        {
            return RangeSpotEX(fieldName, codeContextName, sValue, eValue, ParenthesesType.NONE);
        }

        /// <summary>
        /// 查寻条件,范围
        /// </summary>
        /// <param name="fieldName"></param>
        /// <param name="codeContextName"></param>
        /// <param name="sValue"></param>
        /// <param name="eValue"></param>
        /// <param name="parentheses"></param>
        public string RangeSpotEX(string fieldName, string codeContextName, object sValue, object eValue, ParenthesesType parentheses)
        {
            // Same entry checks as Range: an empty field name, or both bounds empty, returns the
            // Where unchanged.
            if (!IsNullValue(fieldName))
            {
                if (IsNullValue(sValue) && IsNullValue(eValue))
                {
                    //Nothing apply
                    return _parentSqlBuilder.Where;
                }

                // An eValue made only of '0' characters, such as "000", switches to the bToMax
                // form. An eValue with any other character, or with empty text, leaves bToMax
                // false. Here != on two object operands compares references, not text.
                int iSpotTest = 0;
                bool bToMax = false;
                if (eValue != null && eValue.ToString().Length > 0 && sValue != eValue)
                {
                    // Counts the '0' characters; a count equal to the length means every character
                    // is '0'. For example, "000" has count 3 and length 3, so it qualifies, while
                    // "100" has count 2 and length 3, so it does not.
                    iSpotTest = System.Array.FindAll<char>(eValue.ToString().ToCharArray(), new Predicate<char>(delegate(char x) { return x == '0'; })).Length;
                    if (eValue.ToString().Length == iSpotTest
                        && iSpotTest > 0)
                    {
                        bToMax = true;
                    }
                }

                // bToMin applies only when the end bound is empty and the start bound is all
                // zeros, such as sValue "00" with eValue null.
                bool bToMin = false;
                if (sValue != null && sValue.ToString().Length > 0 && IsNullValue(eValue))
                {
                    iSpotTest = System.Array.FindAll<char>(sValue.ToString().ToCharArray(), new Predicate<char>(delegate(char x) { return x == '0'; })).Length;
                    if (sValue.ToString().Length == iSpotTest
                        && iSpotTest > 0)
                    {
                        bToMin = true;
                    }
                }

                // Coupling is skipped only in the one path that appends nothing: bToMax with an
                // empty start bound. Every other path into the branches below appends text.
                if (!bToMax || !IsNullValue(sValue)) WhereCoupling();

                string lParentheses = "";
                string rParentheses = "";
                switch (parentheses)
                {
                    case ParenthesesType.START:
                        lParentheses = "(";
                        break;
                    case ParenthesesType.END:
                        rParentheses = ")";
                        break;
                }

                // With an all-zero end bound, the end is dropped and the start becomes a lower
                // bound OR'ed with codeContextName=255. For field CODE, context KIND, s "100" and
                // e "000", this gives ((CODE>='100')OR(KIND=255)).
                if (bToMax)
                {
                    if (IsNullValue(sValue) == false)
                    {
                        _parentSqlBuilder.Where += lParentheses
                            + "((" + fieldName + ">=" + ToValue(sValue)
                            + ")OR(" + codeContextName + "=255))" + rParentheses;
                    }
                }
                else if (bToMin)
                {
                    // With an all-zero start and no end, the field is not tested at all, only
                    // codeContextName, giving for example (KIND=255).
                    _parentSqlBuilder.Where += lParentheses + "(" + codeContextName + "=255)" + rParentheses;
                }
                else
                {
                    // Ordinary bounds exclude rows whose codeContextName is 255, except the
                    // start-only form, which includes them through OR. With s "1" and e "9" this
                    // gives (CODE BETWEEN '1' AND '9')AND(KIND!=255). With only e "9" it gives
                    // CODE<='9'AND(KIND!=255), and with only s "1" it gives
                    // ((CODE>='1')OR(KIND=255)).
                    if (IsNullValue(sValue) == false && IsNullValue(eValue) == false)
                    {
                        _parentSqlBuilder.Where += lParentheses
                            + "(" + fieldName + " BETWEEN " + ToValue(sValue)
                            + " AND " + ToValue(eValue)
                            + ")AND(" + codeContextName + "!=255)" + rParentheses;

                    }
                    else if (IsNullValue(eValue) == false)
                    {
                        _parentSqlBuilder.Where += lParentheses
                            + fieldName + "<=" + ToValue(eValue)
                            + "AND(" + codeContextName + "!=255)" + rParentheses;
                    }
                    else if (IsNullValue(sValue) == false)
                    {
                        _parentSqlBuilder.Where += lParentheses
                            + "((" + fieldName + ">=" + ToValue(sValue) 
                            + ")OR(" + codeContextName + "=255))" + rParentheses;
                    }
                }
            }

            return _parentSqlBuilder.Where;
        }

        #region Lesser

        /// <summary>
        /// 查寻条件, AA <=(=) BB
        /// </summary>
        /// <param name="lValue">左数值</param>
        /// <param name="rValue">右数值</param>
        /// <param name="included">数值包含在内</param>
        public string Lesser(object lValue, object rValue, bool included)
        {
            return Lesser(lValue, rValue, included, ParenthesesType.NONE);
        }

        /// <summary>
        /// 查寻条件, AA <=(=) BB
        /// </summary>
        /// <param name="lValue">左数值</param>
        /// <param name="rValue">右数值</param>
        /// <param name="included">数值包含在内</param>
        /// <param name="parentheses">添加括号</param>
        public string Lesser(object lValue, object rValue, bool included, ParenthesesType parentheses)
        {
            // Both sides must be non-empty. lValue also goes through IsNullValue, so a blank
            // column expression skips the condition.
            if (IsNullValue(lValue) == false && IsNullValue(rValue) == false)
            {
                WhereCoupling();

                string lParentheses = "";
                string rParentheses = "";
                switch (parentheses)
                {
                    case ParenthesesType.START:
                        lParentheses = "(";
                        break;
                    case ParenthesesType.END:
                        rParentheses = ")";
                        break;
                }

                // lValue is written with plain ToString and never quoted, so a string there lands
                // in SQL as a column name or expression; only rValue goes through ToValue.
                // Example: Lesser("AGE", 30, true) gives AGE<=30, and Lesser("NAME", "M", false)
                // gives NAME<'M'.
                if (included)
                {
                    _parentSqlBuilder.Where += lParentheses + lValue.ToString() + "<=" + ToValue(rValue) + rParentheses;
                }
                else
                {
                    _parentSqlBuilder.Where += lParentheses + lValue.ToString() + "<" + ToValue(rValue) + rParentheses;
                }
            }

            return _parentSqlBuilder.Where;
        }

        #endregion

        #region LessThan/LessThanOrEqual

        /// <summary>
        /// 查寻条件, AA < BB
        /// </summary>
        /// <param name="lValue"></param>
        /// <param name="rValue"></param>
        /// <param name="parentheses"></param>
        /// <returns></returns>
        public string LessThan(object lValue, object rValue, ParenthesesType parentheses)
        {
            // Same rules as Lesser, but the operator is written with spaces, so LessThan("AGE",
            // 30) gives AGE < 30.
            if (IsNullValue(lValue) == false && IsNullValue(rValue) == false)
            {
                WhereCoupling();

                string lParentheses = "";
                string rParentheses = "";
                switch (parentheses)
                {
                    case ParenthesesType.START:
                        lParentheses = "(";
                        break;
                    case ParenthesesType.END:
                        rParentheses = ")";
                        break;
                }

                _parentSqlBuilder.Where += lParentheses + lValue.ToString() + " < " + ToValue(rValue) + rParentheses;
            }

            return _parentSqlBuilder.Where;
        }

        /// <summary>
        /// 查寻条件, AA < BB
        /// </summary>
        /// <param name="lValue"></param>
        /// <param name="rValue"></param>
        /// <returns></returns>
        public string LessThan(object lValue, object rValue)
        {
            return LessThan(lValue, rValue, ParenthesesType.NONE);
        }

        /// <summary>
        /// 查寻条件, AA <= BB
        /// </summary>
        /// <param name="lValue"></param>
        /// <param name="rValue"></param>
        /// <param name="parentheses"></param>
        /// <returns></returns>
        public string LessThanOrEqual(object lValue, object rValue, ParenthesesType parentheses)
        {
            // Example: LessThanOrEqual("PRICE", "@max") gives PRICE <= @max, since a parameter
            // name stays bare.
            if (IsNullValue(lValue) == false && IsNullValue(rValue) == false)
            {
                WhereCoupling();

                string lParentheses = "";
                string rParentheses = "";
                switch (parentheses)
                {
                    case ParenthesesType.START:
                        lParentheses = "(";
                        break;
                    case ParenthesesType.END:
                        rParentheses = ")";
                        break;
                }

                _parentSqlBuilder.Where += lParentheses + lValue.ToString() + " <= " + ToValue(rValue) + rParentheses;
            }

            return _parentSqlBuilder.Where;
        }

        /// <summary>
        /// 查寻条件, AA <= BB
        /// </summary>
        /// <param name="lValue"></param>
        /// <param name="rValue"></param>
        /// <returns></returns>
        public string LessThanOrEqual(object lValue, object rValue)
        {
            return LessThanOrEqual(lValue, rValue, ParenthesesType.NONE);
        }

        #endregion

        #region GreaterThan/GreaterThanOrEqual

        /// <summary>
        /// 查寻条件, AA > BB
        /// </summary>
        /// <param name="lValue"></param>
        /// <param name="rValue"></param>
        /// <param name="parentheses"></param>
        /// <returns></returns>
        public string GreaterThan(object lValue, object rValue, ParenthesesType parentheses)
        {
            // Example: GreaterThan("QTY", 0) gives QTY > 0; a value of 0 counts as present because
            // its text "0" is not blank.
            if (IsNullValue(lValue) == false && IsNullValue(rValue) == false)
            {
                WhereCoupling();

                string lParentheses = "";
                string rParentheses = "";
                switch (parentheses)
                {
                    case ParenthesesType.START:
                        lParentheses = "(";
                        break;
                    case ParenthesesType.END:
                        rParentheses = ")";
                        break;
                }

                _parentSqlBuilder.Where += lParentheses + lValue.ToString() + " > " + ToValue(rValue) + rParentheses;
            }

            return _parentSqlBuilder.Where;
        }

        /// <summary>
        /// 查寻条件, AA > BB
        /// </summary>
        /// <param name="lValue"></param>
        /// <param name="rValue"></param>
        /// <returns></returns>
        public string GreaterThan(object lValue, object rValue)
        {
            return GreaterThan(lValue, rValue, ParenthesesType.NONE);
        }

        /// <summary>
        /// 查寻条件, AA >= BB
        /// </summary>
        /// <param name="lValue"></param>
        /// <param name="rValue"></param>
        /// <param name="parentheses"></param>
        /// <returns></returns>
        public string GreaterThanOrEqual(object lValue, object rValue, ParenthesesType parentheses)
        {
            // A DateTime right side is written in single quotes using its default text, while the
            // left side is written unquoted.
            if (IsNullValue(lValue) == false && IsNullValue(rValue) == false)
            {
                WhereCoupling();

                string lParentheses = "";
                string rParentheses = "";
                switch (parentheses)
                {
                    case ParenthesesType.START:
                        lParentheses = "(";
                        break;
                    case ParenthesesType.END:
                        rParentheses = ")";
                        break;
                }

                _parentSqlBuilder.Where += lParentheses + lValue.ToString() + " >= " + ToValue(rValue) + rParentheses;
            }

            return _parentSqlBuilder.Where;
        }

        /// <summary>
        /// 查寻条件, AA >= BB
        /// </summary>
        /// <param name="lValue"></param>
        /// <param name="rValue"></param>
        /// <returns></returns>
        public string GreaterThanOrEqual(object lValue, object rValue)
        {
            // Delegates with NONE, so no parenthesis is added around the condition.
            return GreaterThanOrEqual(lValue, rValue, ParenthesesType.NONE);
        }

        #endregion
    }    
}
