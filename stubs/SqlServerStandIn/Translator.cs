// Stands in for the business suite's SQL Server: turns the T-SQL that the program sends into
// PostgreSQL, for the constructs the program uses ([names], [dbo]., TOP n, CONVERT, .value(),
// @parameters, comments, SET / transaction statements, INFORMATION_SCHEMA, constraint switches).
// ISNULL, str(), GETDATE(), string + and the case-insensitive, trailing-blank-insensitive
// comparisons are PostgreSQL objects in sql/common.sql.
using System.Text;

namespace SqlServerStandIn;

public enum StatementKind { Sql, Skip, Begin, Commit, Rollback, BulkInsert }

public sealed record Statement(StatementKind Kind, string Text);

public static class Translator
{
	enum K { Space, Word, Ident, Str, Num, Param, Punct }

	sealed record Tok(K Kind, string Text);

	/// <summary>Splits T-SQL into tokens. Ident holds a [bracketed] or "quoted" name without its quotes; Str holds the literal's content.</summary>
	static List<Tok> Lex(string s)
	{
		var list = new List<Tok>();
		int i = 0;
		while (i < s.Length)
		{
			char c = s[i];
			int start = i;
			if (char.IsWhiteSpace(c))
			{
				while (i < s.Length && char.IsWhiteSpace(s[i])) i++;
				list.Add(new Tok(K.Space, s[start..i]));
			}
			else if (c == '-' && At(s, i + 1) == '-')
			{
				while (i < s.Length && s[i] != '\n') i++;
				list.Add(new Tok(K.Space, " "));
			}
			else if (c == '/' && At(s, i + 1) == '*')
			{
				int end = s.IndexOf("*/", i + 2, StringComparison.Ordinal);
				i = end < 0 ? s.Length : end + 2;
				list.Add(new Tok(K.Space, " "));
			}
			else if (c == '\'' || ((c == 'N' || c == 'n') && At(s, i + 1) == '\''))
			{
				if (c != '\'') i++;
				list.Add(new Tok(K.Str, Quoted(s, ref i, '\'', '\'')));
			}
			else if (c == '[')
				list.Add(new Tok(K.Ident, Quoted(s, ref i, '[', ']')));
			else if (c == '"')
				list.Add(new Tok(K.Ident, Quoted(s, ref i, '"', '"')));
			else if (c == '@' || char.IsLetter(c) || c == '_' || c == '#')
			{
				i++;
				while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '@' || s[i] == '#' || s[i] == '$')) i++;
				list.Add(new Tok(c == '@' ? K.Param : K.Word, s[start..i]));
			}
			else if (char.IsDigit(c) || (c == '.' && char.IsDigit(At(s, i + 1))))
			{
				while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '.')) i++;
				list.Add(new Tok(K.Num, s[start..i]));
			}
			else
			{
				i++;
				list.Add(new Tok(K.Punct, c.ToString()));
			}
		}
		return list;
	}

	static char At(string s, int i) => i < s.Length ? s[i] : '\0';

	/// <summary>Reads a quoted token starting at s[i] (the opening char); a doubled closing char stands for itself.</summary>
	static string Quoted(string s, ref int i, char open, char close)
	{
		var sb = new StringBuilder();
		i++;
		while (i < s.Length)
		{
			if (s[i] == close)
			{
				if (At(s, i + 1) == close) { sb.Append(close); i += 2; continue; }
				i++;
				return sb.ToString();
			}
			sb.Append(s[i++]);
		}
		return sb.ToString();
	}

	/// <summary>Records the spelling of every name in sql (first spelling wins).</summary>
	public static void CollectNames(string sql, Dictionary<string, string> names) => CollectNames(Lex(sql), names);

	static void CollectNames(List<Tok> toks, Dictionary<string, string> names)
	{
		foreach (var t in toks)
			if (t.Kind == K.Ident || t.Kind == K.Word) names.TryAdd(Lower(t.Text), t.Text);
	}

	/// <summary>
	/// Translates a T-SQL batch into PostgreSQL statements. paramIndex gives the $n number of a
	/// parameter name (without @, lower case), or 0 if unknown. Every name the batch spells is
	/// recorded in names (lower case → first spelling), so result columns come back as the query wrote them.
	/// </summary>
	public static List<Statement> Translate(string sql, Func<string, int> paramIndex, Dictionary<string, string> names)
	{
		var toks = Lex(sql);
		CollectNames(toks, names);
		var result = new List<Statement>();
		int depth = 0, from = 0;
		for (int i = 0; i <= toks.Count; i++)
		{
			if (i < toks.Count && toks[i].Kind == K.Punct)
			{
				if (toks[i].Text == "(") depth++;
				else if (toks[i].Text == ")") depth--;
			}
			// A SET option, the statement after it and EXEC start a statement even without a ";" before them.
			bool starts = depth == 0 && i > from && (IsSetOption(toks, i) || AfterSetOption(toks, from, i) || Is(toks, i, K.Word, "EXEC") || Is(toks, i, K.Word, "EXECUTE"));
			if (i == toks.Count || starts || (depth == 0 && toks[i].Kind == K.Punct && toks[i].Text == ";"))
			{
				var stmt = toks.GetRange(from, i - from);
				from = starts ? i : i + 1;
				int first = NextSig(stmt, -1);
				if (first >= stmt.Count) continue;
				string w = stmt[first].Kind == K.Word ? stmt[first].Text.ToUpperInvariant() : "";
				string w2 = NextSig(stmt, first) < stmt.Count ? stmt[NextSig(stmt, first)].Text.ToUpperInvariant() : "";
				var kind = w switch
				{
					"SET" => StatementKind.Skip,
					"ALTER" when IsConstraintSwitch(stmt) => StatementKind.Skip,
					"BEGIN" when w2.StartsWith("TRAN") => StatementKind.Begin,
					"COMMIT" => StatementKind.Commit,
					"ROLLBACK" => StatementKind.Rollback,
					"INSERT" when w2 == "BULK" => StatementKind.BulkInsert,
					_ => StatementKind.Sql,
				};
				int name = NextSig(stmt, first);
				if (kind == StatementKind.BulkInsert)
				{
					// INSERT BULK t (columns) WITH (...): the rows follow in a bulk load message; the text is the table.
					name = NextSig(stmt, name);
					int open = stmt.FindIndex(name, x => x.Kind == K.Punct && x.Text == "(");
					result.Add(new Statement(kind, Emit(stmt, name, open < 0 ? stmt.Count : open, paramIndex).Trim()));
				}
				else if (w == "EXEC" || w == "EXECUTE")
				{
					// EXEC [db..]name args → SELECT * FROM name(args): the stand-in's procedures that give rows are functions.
					while (NextSig(stmt, name) < stmt.Count && (Is(stmt, name, K.Punct, ".") || Is(stmt, NextSig(stmt, name), K.Punct, "."))) name = NextSig(stmt, name);
					result.Add(new Statement(kind, "SELECT * FROM " + stmt[name].Text + "(" + Emit(stmt, name + 1, stmt.Count, paramIndex) + ")"));
				}
				else result.Add(new Statement(kind, kind == StatementKind.Sql ? Emit(stmt, 0, stmt.Count, paramIndex) : ""));
			}
		}
		return result;
	}

	/// <summary>SET option ... (SET FMTONLY ON, SET IDENTITY_INSERT t OFF) starts a statement even without a ";" before it; UPDATE's SET col = is not one.</summary>
	static bool IsSetOption(List<Tok> t, int i)
	{
		int name = NextSig(t, i);
		return Is(t, i, K.Word, "SET") && name < t.Count && t[name].Kind == K.Word && NextSig(t, name) < t.Count && t[NextSig(t, name)].Kind != K.Punct;
	}

	/// <summary>A word after SET option ON / OFF / number starts the next statement (SET FMTONLY ON SELECT ...).</summary>
	static bool AfterSetOption(List<Tok> t, int from, int i)
	{
		int first = NextSig(t, from - 1), prev = PrevSig(t, i);
		return i < t.Count && t[i].Kind == K.Word && first < prev && IsSetOption(t, first)
			&& (Is(t, prev, K.Word, "ON") || Is(t, prev, K.Word, "OFF") || t[prev].Kind == K.Num);
	}

	/// <summary>ALTER TABLE t [WITH CHECK] NOCHECK / CHECK CONSTRAINT ...: switches constraints; the stand-in's tables have no foreign keys.</summary>
	static bool IsConstraintSwitch(List<Tok> t)
	{
		for (int i = 0; i < t.Count; i++)
			if ((Is(t, i, K.Word, "CHECK") || Is(t, i, K.Word, "NOCHECK")) && Is(t, NextSig(t, i), K.Word, "CONSTRAINT")) return true;
		return false;
	}

	internal static string Lower(string s)
	{
		var a = s.ToCharArray();
		for (int i = 0; i < a.Length; i++) if (a[i] >= 'A' && a[i] <= 'Z') a[i] = (char)(a[i] + 32);
		return new string(a);
	}

	internal static string QuoteName(string name) => "\"" + Lower(name).Replace("\"", "\"\"") + "\"";

	static int NextSig(List<Tok> t, int i)
	{
		i++;
		while (i < t.Count && t[i].Kind == K.Space) i++;
		return i;
	}

	static int PrevSig(List<Tok> t, int i)
	{
		i--;
		while (i >= 0 && t[i].Kind == K.Space) i--;
		return i;
	}

	static bool Is(List<Tok> t, int i, K kind, string text) =>
		i >= 0 && i < t.Count && t[i].Kind == kind && string.Equals(t[i].Text, text, StringComparison.OrdinalIgnoreCase);

	static bool IsName(List<Tok> t, int i) => i < t.Count && (t[i].Kind == K.Ident || t[i].Kind == K.Word);

	/// <summary>Index of the ")" that closes the "(" at open.</summary>
	static int Close(List<Tok> t, int open, int end)
	{
		int depth = 0;
		for (int i = open; i < end; i++)
		{
			if (Is(t, i, K.Punct, "(")) depth++;
			else if (Is(t, i, K.Punct, ")") && --depth == 0) return i;
		}
		return end;
	}

	/// <summary>Writes tokens [a, b) as PostgreSQL.</summary>
	static string Emit(List<Tok> t, int a, int b, Func<string, int> paramIndex)
	{
		var sb = new StringBuilder();
		var limits = new Dictionary<int, string>();
		int depth = 0;
		for (int i = a; i < b; i++)
		{
			var k = t[i];
			switch (k.Kind)
			{
				case K.Str:
					sb.Append('\'').Append(k.Text.Replace("'", "''")).Append('\'');
					break;
				case K.Param when string.Equals(k.Text, "@@TRANCOUNT", StringComparison.OrdinalIgnoreCase):
					// Asked by SqlBulkCopy, whose own connection has no transaction open.
					sb.Append('0');
					break;
				case K.Param:
					int n = paramIndex(Lower(k.Text.TrimStart('@')));
					sb.Append(n > 0 ? "$" + n : k.Text);
					break;
				case K.Punct:
					if (k.Text == "(") depth++;
					if (k.Text == ")")
					{
						if (limits.Remove(depth, out var lim)) sb.Append(" LIMIT ").Append(lim).Append(' ');
						depth--;
					}
					sb.Append(k.Text);
					break;
				case K.Ident:
				case K.Word:
					int next = NextSig(t, i);
					// [dbo].x and db..x: the schema / database part is dropped.
					if (string.Equals(k.Text, "dbo", StringComparison.OrdinalIgnoreCase) && Is(t, next, K.Punct, "."))
					{
						i = next;
						break;
					}
					// INFORMATION_SCHEMA.x: the stand-in's views tds.x (sql/common.sql).
					if (string.Equals(k.Text, "INFORMATION_SCHEMA", StringComparison.OrdinalIgnoreCase) && Is(t, next, K.Punct, "."))
					{
						sb.Append("tds.");
						i = next;
						break;
					}
					if (k.Kind == K.Word && Is(t, next, K.Punct, ".") && Is(t, next + 1, K.Punct, "."))
					{
						i = next + 1;
						break;
					}
					if (TryXmlValue(t, i, b, out string xml, out int xmlEnd))
					{
						sb.Append(xml);
						i = xmlEnd;
						break;
					}
					if (k.Kind == K.Ident)
					{
						sb.Append(QuoteName(k.Text));
						break;
					}
					string word = k.Text.ToUpperInvariant();
					int prev = PrevSig(t, i);
					if (word == "TOP" && prev >= a && (Is(t, prev, K.Word, "SELECT") || Is(t, prev, K.Word, "DISTINCT") || Is(t, prev, K.Word, "ALL")))
					{
						// TOP n / TOP (n) → LIMIT n at the end of this query level.
						bool paren = Is(t, next, K.Punct, "(");
						int num = paren ? NextSig(t, next) : next;
						limits[depth] = t[num].Text;
						i = paren ? NextSig(t, num) : num;
						break;
					}
					if (word == "CONVERT" && Is(t, next, K.Punct, "("))
					{
						int close = Close(t, next, b);
						sb.Append(Convert(t, next + 1, close, paramIndex));
						i = close;
						break;
					}
					sb.Append(k.Text);
					break;
				default:
					sb.Append(k.Text);
					break;
			}
		}
		if (limits.Remove(depth, out var top)) sb.Append(" LIMIT ").Append(top);
		return sb.ToString();
	}

	/// <summary>CONVERT(type, expr[, style]) with the arguments in tokens [a, b).</summary>
	static string Convert(List<Tok> t, int a, int b, Func<string, int> paramIndex)
	{
		var args = new List<(int, int)>();
		int depth = 0, start = a;
		for (int i = a; i < b; i++)
		{
			if (Is(t, i, K.Punct, "(")) depth++;
			else if (Is(t, i, K.Punct, ")")) depth--;
			else if (depth == 0 && Is(t, i, K.Punct, ","))
			{
				args.Add((start, i));
				start = i + 1;
			}
		}
		args.Add((start, b));
		string type = string.Concat(t.GetRange(args[0].Item1, args[0].Item2 - args[0].Item1).Select(x => x.Text)).Trim().ToLowerInvariant();
		string expr = Emit(t, args[1].Item1, args[1].Item2, paramIndex);
		string style = args.Count > 2 ? Emit(t, args[2].Item1, args[2].Item2, paramIndex).Trim() : null;
		string pgType = MapType(type);
		if (style != null && (pgType == "text" || pgType.StartsWith("varchar")))
		{
			string fmt = style switch
			{
				"23" => "YYYY-MM-DD",
				"111" => "YYYY/MM/DD",
				"112" => "YYYYMMDD",
				"20" or "120" => "YYYY-MM-DD HH24:MI:SS",
				_ => "YYYY-MM-DD HH24:MI:SS.MS",
			};
			return "to_char(" + expr + ", '" + fmt + "')";
		}
		return "CAST(" + expr + " AS " + pgType + ")";
	}

	/// <summary>col.value('xpath', 'type') starting at the column name t[i]; gives NULL where the node is missing.</summary>
	static bool TryXmlValue(List<Tok> t, int i, int b, out string text, out int end)
	{
		text = null;
		end = i;
		var parts = new List<string>();
		int j = i;
		while (IsName(t, j))
		{
			if (!string.Equals(t[j].Text, "dbo", StringComparison.OrdinalIgnoreCase)) parts.Add(QuoteName(t[j].Text));
			int dot = NextSig(t, j);
			if (!Is(t, dot, K.Punct, ".")) return false;
			int name = NextSig(t, dot);
			int open = NextSig(t, name);
			if (Is(t, name, K.Word, "value") && Is(t, open, K.Punct, "("))
			{
				int close = Close(t, open, b);
				var args = t.GetRange(open + 1, close - open - 1).Where(x => x.Kind == K.Str).ToList();
				if (args.Count != 2) return false;
				text = "CAST(tds.xval(" + string.Join(".", parts) + ", '" + args[0].Text.Replace("'", "''") + "') AS " + MapType(args[1].Text.Trim().ToLowerInvariant()) + ")";
				end = close;
				return true;
			}
			j = name;
		}
		return false;
	}

	/// <summary>SQL Server type name (lower case) → PostgreSQL type name.</summary>
	static string MapType(string type)
	{
		string baseName = type.Split('(')[0].Trim();
		string args = type.Contains('(') ? type[type.IndexOf('(')..] : "";
		return baseName switch
		{
			"int" or "integer" => "integer",
			"tinyint" or "smallint" => "smallint",
			"bigint" => "bigint",
			"bit" => "boolean",
			"datetime" or "smalldatetime" or "datetime2" => "timestamp",
			"date" => "date",
			"uniqueidentifier" => "uuid",
			"decimal" or "numeric" => "numeric" + args,
			"money" => "numeric(19,4)",
			"float" => "double precision",
			"real" => "real",
			"varchar" or "nvarchar" or "char" or "nchar" => args == "" || args.Contains("max") ? "text" : "varchar" + args,
			_ => type,
		};
	}
}
