/*
 * Assembles a SELECT statement from clause strings set one by one. Select, From, Where, GroupBy
 * and OrderBy each store raw text. Their getters add the leading keyword when the text does not
 * already start with it: SELECT (with optional DISTINCT and TOP), FROM, WHERE, GROUP BY or ORDER
 * BY. ToSQL joins the five on separate lines. The WHERE text can also grow piece by piece through
 * AddParenthesesStart, AddAnd, AddOr and AddParenthesesEnd, which all append to the same field, so
 * the call order is the order of the text.
 */
using System;

namespace Norlanex.Data
{
    /// <summary>
    /// Select文を設定する
    /// </summary>
    public class SqlSelectCommandBuilder
    {
        private WhereInfo _WhereAnd = null;
        private WhereInfo _WhereOr = null;
        private string _strSelect = null;
        private string _strFrom = null;
        private string _strOrderBy = null;
        private string _strGroupBy = null;
        private string _strWhere = null;
        /// <summary>
        /// Zero or less emits no TOP clause.
        /// </summary>
        private int _limit = 0;
        private bool _distinct = false;

        public SqlSelectCommandBuilder()
        {
            // Both objects are created here with a reference back to this builder, so AddWhereAnd
            // and AddWhereOr never return null.
            _WhereAnd = new WhereInfo(this, WhereType.AND);
            _WhereOr = new WhereInfo(this, WhereType.OR);
        }

        /// <summary>
        /// Selectを作ってかえす
        /// </summary>
        public string ToSQL()
        {
            string strSQL = string.Empty;

            // Nothing is produced unless both Select and From have non-blank text. A missing
            // WHERE, GROUP BY or ORDER BY still leaves its empty line in the output.
            if (Select != null && Select.Trim().Length > 0
            && From != null && From.Trim().Length > 0)
            {
                // Select "id, name", From "T" and Limit 5 give "SELECT  TOP 5 id, name", then
                // "FROM T", then three empty lines.
                strSQL = Select.TrimEnd() + Environment.NewLine
                       + From.TrimEnd() + Environment.NewLine
                       + Where.TrimEnd() + Environment.NewLine
                       + GroupBy.TrimEnd() + Environment.NewLine
                       + OrderBy.TrimEnd();
            }

            return strSQL;
        }

        /// <summary>
        /// 括弧の終り
        /// </summary>
        public string AddParenthesesEnd()
        {
            {
                // Appending to null works because C# concatenation treats null as empty, so the
                // first call stores ")". The raw text is returned without the WHERE prefix.
                _strWhere += ")";
            }

            return _strWhere;
        }

        /// <summary>
        /// 括弧の開始
        /// </summary>
        public string AddParenthesesStart()
        {
            {
                // Calling this on an empty builder stores "(", which the Where getter later turns
                // into "WHERE (".
                _strWhere += "(";
            }

            return _strWhere;
        }

        /// <summary>
        /// And追加
        /// </summary>
        public string AddAnd()
        {
            {
                // The spaces on both sides keep the keyword apart from its neighbouring
                // conditions.
                _strWhere += " AND ";
            }

            return _strWhere;
        }

        /// <summary>
        /// Or追加
        /// </summary>
        public string AddOr()
        {
            {
                // As with AddAnd, the text is appended with no check of what precedes it.
                _strWhere += " OR ";
            }

            return _strWhere;
        }

        /// <summary>
        /// Select
        /// </summary>
        public string Select
        {
            get
            {
                // DISTINCT and TOP are emitted only when there is select-list text; the extra
                // spaces this adds are ignored by SQL Server.
                if (_strSelect != null && _strSelect != string.Empty)
                {
                    string strTmp = "SELECT ";
                    if (_distinct == true)
                    {
                        strTmp += " DISTINCT ";
                    }

                    if (_limit > 0)
                    {
                        // A Limit of 10 adds " TOP 10 " after SELECT and any DISTINCT.
                        strTmp = strTmp + " TOP " + _limit.ToString() + " ";
                    }

                    return strTmp + _strSelect;
                }

                return string.Empty;
            }
            set
            {
                // value must not be null because TrimStart is called on it directly. Leading
                // whitespace and tabs are removed so the keyword checks below see the first word.
                _strSelect = value.TrimStart().TrimStart('\t');
                string strTmp = _strSelect.ToLower();

                string strSelect = "select ";

                // All four checks test strTmp, which is lower-cased once before any stripping. At
                // most one can match, because they differ in the character after "select".
                if (strTmp.Length >= strSelect.Length
                    && strTmp.IndexOf(strSelect, 0, strSelect.Length) == 0)
                {
                    _strSelect = _strSelect.Substring(strSelect.Length).TrimStart().TrimStart('\t');
                }

                strSelect = "select\t";

                if (strTmp.Length >= strSelect.Length
                    && strTmp.IndexOf(strSelect, 0, strSelect.Length) == 0)
                {
                    _strSelect = _strSelect.Substring(strSelect.Length).TrimStart().TrimStart('\t');
                }

                strSelect = "select\r\n";

                if (strTmp.Length >= strSelect.Length
                    && strTmp.IndexOf(strSelect, 0, strSelect.Length) == 0)
                {
                    _strSelect = _strSelect.Substring(strSelect.Length).TrimStart().TrimStart('\t');
                }

                strSelect = "select\n";

                if (strTmp.Length >= strSelect.Length
                    && strTmp.IndexOf(strSelect, 0, strSelect.Length) == 0)
                {
                    _strSelect = _strSelect.Substring(strSelect.Length).TrimStart().TrimStart('\t');
                }

                // strTmp is recomputed after SELECT is stripped so that a leading DISTINCT is
                // found: "select distinct a" leaves "a" and sets Distinct. A value without
                // DISTINCT leaves an earlier Distinct setting as it was.
                strTmp = _strSelect.ToLower();

                strSelect = "distinct";

                if (strTmp.Length >= strSelect.Length
                    && strTmp.IndexOf(strSelect, 0, strSelect.Length) == 0)
                {
                    _strSelect = _strSelect.Substring(strSelect.Length).TrimStart().TrimStart('\t');
                    _distinct = true;
                }
            }
        }

        /// <summary>
        /// From
        /// </summary>
        public string From
        {
            get
            {
                if (_strFrom != null && _strFrom != string.Empty)
                {
                    // The getter stores the text back without its leading whitespace.
                    _strFrom = _strFrom.TrimStart();

                    string strTmp = _strFrom.ToLower();

                    string strFrom = "from";

                    // This is a case-insensitive prefix test: "t1 join t2" becomes "FROM t1 join
                    // t2", while "from t1" is returned unchanged with its own casing.
                    if (strTmp.Length < strFrom.Length
                        || strTmp.IndexOf(strFrom, 0, strFrom.Length) == -1)
                    {
                        return "FROM " + _strFrom;
                    }
                    else
                    {
                        return _strFrom;
                    }
                }

                return string.Empty;
            }
            set
            {
                _strFrom = value;
            }
        }

        /// <summary>
        /// OrderBy
        /// </summary>
        public string OrderBy
        {
            get
            {
                if (_strOrderBy != null && _strOrderBy != string.Empty)
                {
                    _strOrderBy = _strOrderBy.TrimStart();

                    string strTmp = _strOrderBy.ToLower();

                    string strOrder = "order by";

                    // "name DESC" becomes "ORDER BY name DESC", and text that already starts with
                    // order by is kept as it is.
                    if (strTmp.Length < strOrder.Length
                        || strTmp.IndexOf(strOrder, 0, strOrder.Length) == -1)
                    {
                        return "ORDER BY " + _strOrderBy;
                    }
                    else
                    {
                        return _strOrderBy;
                    }
                }

                return string.Empty;
            }
            set
            {
                _strOrderBy = value;
            }
        }

        /// <summary>
        /// GroupBy
        /// </summary>
        public string GroupBy
        {
            get
            {
                if (_strGroupBy != null && _strGroupBy != string.Empty)
                {
                    _strGroupBy = _strGroupBy.TrimStart();

                    string strTmp = _strGroupBy.ToLower();

                    string strOrder = "group by";

                    // The test is the same as for ORDER BY: "code" becomes "GROUP BY code".
                    if (strTmp.Length < strOrder.Length
                        || strTmp.IndexOf(strOrder, 0, strOrder.Length) == -1)
                    {
                        return "GROUP BY " + _strGroupBy;
                    }
                    else
                    {
                        return _strGroupBy;
                    }
                }

                return string.Empty;
            }
            set
            {
                _strGroupBy = value;
            }
        }

        /// <summary>
        /// Where
        /// </summary>
        public string Where
        {
            get
            {
                // Null, empty or blank text gives an empty string, which ToSQL still places on its
                // own line.
                if (_strWhere != null && _strWhere != string.Empty && _strWhere.Trim().Length > 0)
                {
                    string strReturn = "";
                    _strWhere = _strWhere.TrimStart();

                    string strTmp = _strWhere.ToLower();

                    string strWhere = "where";

                    // Stored text "a = 1" becomes "WHERE a = 1", and "where a = 1" is kept
                    // unchanged.
                    if (strTmp.Length < strWhere.Length
                        || strTmp.IndexOf(strWhere, 0, strWhere.Length) == -1)
                    {
                        strReturn = "WHERE " + _strWhere;
                    }
                    else
                    {
                        strReturn = _strWhere;
                    }

                    return strReturn;
                }

                return string.Empty;
            }
            set
            {
                _strWhere = value;
            }
        }

        /// <summary>
        /// 抽出件数（0以下は無制限）
        /// </summary>
        public int Limit
        {
            get
            {
                return _limit;
            }
            // The value is not validated; negative values act like 0 because Select tests for
            // greater than 0.
            set
            {
                _limit = value;
            }
        }

        /// <summary>
        /// Distinct
        /// </summary>
        public bool Distinct
        {
            get
            {
                return _distinct;
            }
            // The Select setter also sets this to true when its text starts with DISTINCT.
            set
            {
                _distinct = value;
            }
        }

        /// <summary>
        /// And Where句
        /// </summary>
        public WhereInfo AddWhereAnd
        {
            get
            {
                // Returns the same instance on every access; the constructor creates it.
                return _WhereAnd;
            }
        }

        /// <summary>
        /// Or Where句
        /// </summary>
        public WhereInfo AddWhereOr
        {
            get
            {
                // This instance was created with WhereType.OR; the AND instance was created
                // separately.
                return _WhereOr;
            }
        }

    }
}
