// Stand-in for the office's SQL Server: turns the T-SQL that the forms (and their tests) send into
// PostgreSQL for the stand-in's backing database. Per statement: @parameters become quoted literals
// (untyped for PostgreSQL, so text converts to numbers, dates and BIT as SQL Server converts it),
// [names] plain names, T-SQL type names PostgreSQL ones, ISNULL COALESCE, TOP n a LIMIT, and every
// ORDER BY item gets SQL Server's NULL order (lowest: first ascending, last descending).
// Result column names are mapped back to the spelling of the query's aliases or of db/schema.sql.
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

/// <summary>
/// Lex cuts the text into tokens of seven kinds. Translate groups them into statements at
/// semicolons outside parentheses and hands each token list to Add, which rewrites it in place:
/// names and parameters first, then types, then ORDER BY, then TOP. Add then joins the tokens into
/// Stmt.Sql, with Verb and a lower-case-to-spelling Names map that ColumnName reads later.
/// LoadSpellings fills one static map shared by every later Translate call, so it must run before
/// any statement whose result names should take the schema's spelling. The pars map is keyed by the
/// lower-cased name including its @, and its values must already be rendered by Literal.
/// </summary>
class TsqlError : Exception
{
    public int Number;
    public TsqlError(int number, string message) : base(message) { Number = number; }
}

static class Tsql
{
    enum K { Space, Word, Ident, Str, Num, Param, Sym }
    record Tok(K Kind, string Text);

    public class Stmt
    {
        public string Sql, Verb;
        public Dictionary<string, string> Names = new();
    }

    static readonly Dictionary<string, string> SchemaNames = new();

    public static void LoadSpellings(string schemaSql)
    {
        foreach (var t in Lex(schemaSql))
            if (t.Kind == K.Word) SchemaNames.TryAdd(t.Text.ToLowerInvariant(), t.Text);
    }

    // The name a result column gets: the query's alias, else the schema's, else the query's spelling.
    public static string ColumnName(Stmt st, string pgName)
    {
        if (pgName == "?column?") return "";
        return st.Names.TryGetValue(pgName, out var n) ? n : pgName;
    }

    // A parameter value as a PostgreSQL literal of unknown type.
    public static string Literal(object v) => v switch
    {
        null or DBNull => "NULL",
        bool b => b ? "'1'" : "'0'",
        DateTime d => "'" + d.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture) + "'",
        byte[] bytes => "'\\x" + Convert.ToHexString(bytes) + "'",
        IFormattable f => "'" + f.ToString(null, CultureInfo.InvariantCulture) + "'",
        _ => "'" + v.ToString().Replace("'", "''") + "'",
    };

    static readonly Dictionary<string, string> TypeWords = new(StringComparer.OrdinalIgnoreCase)
    {
        ["NVARCHAR"] = "VARCHAR", ["NCHAR"] = "CHAR", ["NTEXT"] = "TEXT", ["DATETIME"] = "TIMESTAMP(3)",
        ["SMALLDATETIME"] = "TIMESTAMP(0)", ["DATETIME2"] = "TIMESTAMP", ["BIT"] = "BOOLEAN",
        ["TINYINT"] = "SMALLINT", ["MONEY"] = "NUMERIC(19,4)", ["UNIQUEIDENTIFIER"] = "UUID",
        ["VARBINARY"] = "BYTEA", ["IMAGE"] = "BYTEA", ["ISNULL"] = "COALESCE",
    };

    static readonly HashSet<string> OrderByEnd = new(StringComparer.OrdinalIgnoreCase)
        { "LIMIT", "OFFSET", "FETCH", "FOR", "UNION", "EXCEPT", "INTERSECT", "OPTION" };

    // Splits a batch into statements at top-level semicolons and translates each.
    public static List<Stmt> Translate(string sql, Dictionary<string, string> pars)
    {
        var result = new List<Stmt>();
        var cur = new List<Tok>();
        int depth = 0;
        foreach (var t in Lex(sql))
        {
            if (t.Kind == K.Sym && t.Text == "(") depth++;
            if (t.Kind == K.Sym && t.Text == ")") depth--;
            if (t.Kind == K.Sym && t.Text == ";" && depth <= 0) { Add(result, cur, pars); cur = new(); depth = 0; }
            else cur.Add(t);
        }
        Add(result, cur, pars);
        return result;
    }

    static bool IsWord(Tok t, string w) => t.Kind == K.Word && t.Text.Equals(w, StringComparison.OrdinalIgnoreCase);

    static int NextSolid(List<Tok> t, int i)
    {
        while (i < t.Count && t[i].Kind == K.Space) i++;
        return i;
    }

    static void Add(List<Stmt> result, List<Tok> t, Dictionary<string, string> pars)
    {
        int first = NextSolid(t, 0);
        if (first >= t.Count) return;
        var st = new Stmt { Verb = t[first].Kind == K.Word ? t[first].Text.ToUpperInvariant() : "" };

        // Names: aliases first, then the schema's spelling, then the query's own.
        for (int i = 0; i < t.Count; i++)
        {
            if (!IsWord(t[i], "AS")) continue;
            int j = NextSolid(t, i + 1);
            if (j < t.Count && (t[j].Kind == K.Word || t[j].Kind == K.Ident)) st.Names[t[j].Text.ToLowerInvariant()] = t[j].Text;
        }
        foreach (var kv in SchemaNames) st.Names.TryAdd(kv.Key, kv.Value);
        foreach (var x in t)
            if (x.Kind == K.Word || x.Kind == K.Ident) st.Names.TryAdd(x.Text.ToLowerInvariant(), x.Text);

        for (int i = 0; i < t.Count; i++)
        {
            var x = t[i];
            if (x.Kind == K.Param)
            {
                if (!pars.TryGetValue(x.Text.ToLowerInvariant(), out var lit))
                    throw new TsqlError(137, $"Must declare the scalar variable \"{x.Text}\".");
                t[i] = new Tok(K.Str, lit);
            }
            else if (x.Kind == K.Ident)
            {
                t[i] = new Tok(K.Ident, Regex.IsMatch(x.Text, "^[A-Za-z_][A-Za-z0-9_]*$") ? x.Text : "\"" + x.Text.Replace("\"", "\"\"").ToLowerInvariant() + "\"");
            }
            else if (x.Kind == K.Word && TypeWords.TryGetValue(x.Text, out var pgWord))
            {
                // NVARCHAR(MAX) and the like become TEXT.
                int a = NextSolid(t, i + 1), b = NextSolid(t, a + 1), c = NextSolid(t, b + 1);
                if (c < t.Count && t[a].Text == "(" && IsWord(t[b], "MAX") && t[c].Text == ")")
                {
                    t.RemoveRange(i + 1, c - i);
                    pgWord = x.Text.Equals("VARBINARY", StringComparison.OrdinalIgnoreCase) ? "BYTEA" : "TEXT";
                }
                t[i] = new Tok(K.Sym, pgWord);
            }
            else if (IsWord(x, "VARCHAR") || IsWord(x, "CHAR"))
            {
                int a = NextSolid(t, i + 1), b = NextSolid(t, a + 1), c = NextSolid(t, b + 1);
                if (c < t.Count && t[a].Text == "(" && IsWord(t[b], "MAX") && t[c].Text == ")")
                {
                    t.RemoveRange(i + 1, c - i);
                    t[i] = new Tok(K.Sym, "TEXT");
                }
            }
        }

        // ORDER BY: SQL Server's NULL order on every item.
        for (int i = 0; i < t.Count; i++)
        {
            if (!IsWord(t[i], "ORDER")) continue;
            int by = NextSolid(t, i + 1);
            if (by >= t.Count || !IsWord(t[by], "BY")) continue;
            var items = new List<(int s, int e)>();
            int d = 0, k = by + 1, start = by + 1;
            for (; k < t.Count; k++)
            {
                var y = t[k];
                if (y.Kind == K.Sym && y.Text == "(") d++;
                else if (y.Kind == K.Sym && y.Text == ")") { if (d == 0) break; d--; }
                else if (d == 0 && y.Kind == K.Sym && y.Text == ",") { items.Add((start, k)); start = k + 1; }
                else if (d == 0 && y.Kind == K.Word && OrderByEnd.Contains(y.Text)) break;
            }
            items.Add((start, k));
            for (int n = items.Count - 1; n >= 0; n--)
            {
                var (s, e) = items[n];
                int last = -1;
                bool hasNulls = false;
                for (int m = s; m < e; m++)
                {
                    if (t[m].Kind != K.Space) last = m;
                    if (IsWord(t[m], "NULLS")) hasNulls = true;
                }
                if (last < 0 || hasNulls) continue;
                t.Insert(last + 1, new Tok(K.Sym, IsWord(t[last], "DESC") ? " NULLS LAST" : " NULLS FIRST"));
            }
        }

        // SELECT [DISTINCT] TOP n / TOP (n) at the top level becomes LIMIT n.
        string limit = null;
        // Only a TOP right after SELECT (or SELECT DISTINCT or ALL) becomes a LIMIT. SQL Server
        // also accepts TOP in INSERT, UPDATE and DELETE and inside subqueries, and this stub
        // passes those to PostgreSQL unchanged.
        if (st.Verb == "SELECT")
        {
            int j = NextSolid(t, first + 1);
            if (j < t.Count && (IsWord(t[j], "DISTINCT") || IsWord(t[j], "ALL"))) j = NextSolid(t, j + 1);
            if (j < t.Count && IsWord(t[j], "TOP"))
            {
                int a = NextSolid(t, j + 1), end = a;
                if (a < t.Count && t[a].Text == "(")
                {
                    int d = 0;
                    for (end = a; end < t.Count; end++)
                    {
                        if (t[end].Text == "(") d++;
                        if (t[end].Text == ")" && --d == 0) break;
                    }
                }
                if (end >= t.Count) throw new TsqlError(102, "Incorrect syntax near 'TOP'.");
                limit = string.Concat(t.GetRange(a, end - a + 1).Select(z => z.Text));
                t.RemoveRange(j, end - j + 1);
            }
        }

        var sb = new StringBuilder();
        foreach (var x in t) sb.Append(x.Text);
        if (limit != null) sb.Append(" LIMIT ").Append(limit);
        st.Sql = sb.ToString();
        result.Add(st);
    }

    static List<Tok> Lex(string s)
    {
        var list = new List<Tok>();
        int i = 0, n = s.Length;
        while (i < n)
        {
            char c = s[i], nx = i + 1 < n ? s[i + 1] : '\0';
            int j = i + 1;
            if (char.IsWhiteSpace(c))
            {
                while (j < n && char.IsWhiteSpace(s[j])) j++;
                list.Add(new Tok(K.Space, s[i..j]));
            }
            else if (c == '-' && nx == '-')
            {
                while (j < n && s[j] != '\n') j++;
                list.Add(new Tok(K.Space, " "));
            }
            else if (c == '/' && nx == '*')
            {
                int e = s.IndexOf("*/", i + 2, StringComparison.Ordinal);
                j = e < 0 ? n : e + 2;
                list.Add(new Tok(K.Space, " "));
            }
            else if (c == '\'' || ((c == 'N' || c == 'n') && nx == '\''))
            {
                int q = c == '\'' ? i : i + 1;   // N'...' is a plain literal for PostgreSQL
                j = q + 1;
                while (j < n)
                {
                    if (s[j] == '\'') { if (j + 1 < n && s[j + 1] == '\'') j += 2; else { j++; break; } }
                    else j++;
                }
                list.Add(new Tok(K.Str, s[q..j]));
            }
            else if (c == '[' || c == '"')
            {
                char close = c == '[' ? ']' : '"';
                var sb = new StringBuilder();
                while (j < n)
                {
                    if (s[j] == close) { if (j + 1 < n && s[j + 1] == close) { sb.Append(close); j += 2; continue; } j++; break; }
                    sb.Append(s[j++]);
                }
                list.Add(new Tok(K.Ident, sb.ToString()));
            }
            else if (c == '@')
            {
                while (j < n && (char.IsLetterOrDigit(s[j]) || s[j] == '_' || s[j] == '@' || s[j] == '#' || s[j] == '$')) j++;
                list.Add(new Tok(K.Param, s[i..j]));
            }
            else if (char.IsLetter(c) || c == '_' || c == '#')
            {
                while (j < n && (char.IsLetterOrDigit(s[j]) || s[j] == '_' || s[j] == '$' || s[j] == '#')) j++;
                list.Add(new Tok(K.Word, s[i..j]));
            }
            else if (char.IsDigit(c) || (c == '.' && char.IsDigit(nx)))
            {
                while (j < n && (char.IsDigit(s[j]) || s[j] == '.')) j++;
                list.Add(new Tok(K.Num, s[i..j]));
            }
            else list.Add(new Tok(K.Sym, c.ToString()));
            i = j;
        }
        return list;
    }
}
