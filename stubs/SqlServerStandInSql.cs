// Stand-in for SQL Server: turns the T-SQL that LINQ to SQL writes (SQL Server 2008 dialect)
// into PostgreSQL SQL, as a short sequence of textual steps.
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServerStandIn
{
    public static class SqlServerStandInSql
    {
        private static readonly Regex s_top = new Regex(@"\bSELECT\s+TOP\s*\(\s*(?<count>@?\w+)\s*\)\s*", RegexOptions.IgnoreCase);
        private static readonly Regex s_convert = new Regex(
            @"\bCONVERT\(\s*(?<type>\w+)\s*(\(\s*(?<size>\w+)\s*(,\s*(?<scale>\d+)\s*)?\))?\s*,", RegexOptions.IgnoreCase);

        public static string Rewrite(string p_sql)
        {
            string l_sql = QuoteNames(p_sql);                                            // [a] -> "a", N'x' -> 'x'
            l_sql = l_sql.Replace("\"dbo\".", "");                                       // [dbo].[T] -> "T"
            l_sql = Regex.Replace(l_sql, @"\s*(\r?\n){2}(?=SELECT\b)", ";\n");            // INSERT ... \n\nSELECT ... : two statements
            l_sql = RewriteConverts(l_sql);                                              // CONVERT(Int,x) -> CAST(x AS integer)
            // lastval() gives the last value any sequence took in the session, including one
            // advanced by a trigger, while SCOPE_IDENTITY() is limited to the current scope.
            l_sql = Regex.Replace(l_sql, @"\bSCOPE_IDENTITY\(\)", "lastval()");
            l_sql = Regex.Replace(l_sql, @"\bUNICODE\(", "ascii(");
            l_sql = Regex.Replace(l_sql, @"\bNCHAR\(", "chr(");
            l_sql = Regex.Replace(l_sql, @"\bISNULL\(", "COALESCE(");
            // LOCALTIMESTAMP stays fixed for the whole PostgreSQL transaction, while GETDATE()
            // gives the time of each statement, so statements in one transaction all see the same
            // time here.
            l_sql = Regex.Replace(l_sql, @"\bGETDATE\(\)", "LOCALTIMESTAMP");
            // In SQL Server, LEN() ignores trailing spaces, while length() on text counts them, so
            // 'ab ' gives 2 there and 3 here.
            l_sql = Regex.Replace(l_sql, @"\bLEN\(", "length(");
            l_sql = Regex.Replace(l_sql, @"\bDATEPART\((?<part>Year|Month|Day|Hour|Minute),", m => "DATE_PART('" + m.Groups["part"].Value.ToLowerInvariant() + "',");
            l_sql = RewriteTops(l_sql);                                                  // SELECT TOP (n) ... -> SELECT ... LIMIT n
            return l_sql;
        }

        // Copies string literals as they are; outside them turns [name] into "name" and N'x' into 'x'.
        private static string QuoteNames(string p_sql)
        {
            var l_result = new StringBuilder(p_sql.Length);
            for (int i = 0; i < p_sql.Length; i++)
            {
                char c = p_sql[i];
                if (c == '\'')
                {
                    int l_end = EndOfLiteral(p_sql, i);
                    l_result.Append(p_sql, i, l_end - i);
                    i = l_end - 1;
                }
                else if (c == '[')
                {
                    int l_end = p_sql.IndexOf(']', i);
                    if (l_end < 0) l_end = p_sql.Length;
                    l_result.Append('"').Append(p_sql, i + 1, l_end - i - 1).Append('"');
                    i = l_end;
                }
                else if ((c == 'N' || c == 'n') && i + 1 < p_sql.Length && p_sql[i + 1] == '\''
                         && (i == 0 || !(char.IsLetterOrDigit(p_sql[i - 1]) || p_sql[i - 1] == '_')))
                    continue;
                else
                    l_result.Append(c);
            }
            return l_result.ToString();
        }

        // Index just past the literal that starts at p_start ('' inside is an escaped quote).
        private static int EndOfLiteral(string p_sql, int p_start)
        {
            int i = p_start + 1;
            while (i < p_sql.Length)
            {
                if (p_sql[i] == '\'' && (i + 1 >= p_sql.Length || p_sql[i + 1] != '\'')) return i + 1;
                i += p_sql[i] == '\'' ? 2 : 1;
            }
            return p_sql.Length;
        }

        // Index of the ')' that closes the parenthesis open at p_start, or of the end of the
        // statement (';' or end of text) when p_start is outside any parenthesis.
        private static int EndOfGroup(string p_sql, int p_start)
        {
            int l_depth = 0;
            for (int i = p_start; i < p_sql.Length; i++)
            {
                char c = p_sql[i];
                if (c == '\'') i = EndOfLiteral(p_sql, i) - 1;
                else if (c == '(') l_depth++;
                else if (c == ')' && l_depth-- == 0) return i;
                else if (c == ';' && l_depth == 0) return i;
            }
            return p_sql.Length;
        }

        private static string RewriteTops(string p_sql)
        {
            for (Match m = s_top.Match(p_sql); m.Success; m = s_top.Match(p_sql))
            {
                int l_end = EndOfGroup(p_sql, m.Index + m.Length);
                string l_select = p_sql.Substring(m.Index + m.Length, l_end - m.Index - m.Length).TrimEnd();
                p_sql = p_sql.Substring(0, m.Index) + "SELECT " + l_select
                        + " LIMIT " + m.Groups["count"].Value + p_sql.Substring(l_end);
            }
            return p_sql;
        }

        private static string RewriteConverts(string p_sql)
        {
            for (Match m = s_convert.Match(p_sql); m.Success; m = s_convert.Match(p_sql))
            {
                int l_end = EndOfGroup(p_sql, m.Index + m.Length);
                string l_value = p_sql.Substring(m.Index + m.Length, l_end - m.Index - m.Length).Trim();
                p_sql = p_sql.Substring(0, m.Index) + "CAST(" + l_value + " AS " + PostgreSqlType(m) + ")"
                        + p_sql.Substring(l_end + 1);
            }
            return p_sql;
        }

        private static string PostgreSqlType(Match p_convert)
        {
            string l_size = p_convert.Groups["size"].Success ? p_convert.Groups["size"].Value : null;
            string l_scale = p_convert.Groups["scale"].Success ? p_convert.Groups["scale"].Value : null;
            switch (p_convert.Groups["type"].Value.ToLowerInvariant())
            {
                case "bigint": return "bigint";
                case "int": return "integer";
                case "smallint": case "tinyint": case "bit": return "smallint";
                case "decimal": case "numeric": return l_size == null ? "numeric" : "numeric(" + l_size + (l_scale == null ? "" : "," + l_scale) + ")";
                case "money": case "smallmoney": return "numeric(19,4)";
                case "float": return "double precision";
                case "real": return "real";
                case "datetime": case "datetime2": case "smalldatetime": return "timestamp";
                case "date": return "date";
                case "time": return "time";
                case "datetimeoffset": return "timestamptz";
                case "uniqueidentifier": return "uuid";
                case "nchar": case "char": return "char(" + (l_size ?? "1") + ")";
                case "varbinary": case "binary": case "image": return "bytea";
                default: return l_size == null || l_size.ToUpperInvariant() == "MAX" ? "text" : "varchar(" + l_size + ")";
            }
        }
    }
}
