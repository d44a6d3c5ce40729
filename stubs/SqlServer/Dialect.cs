// Stand-in for SQL Server: turns the T-SQL that the DAL sends into PostgreSQL statements. The
// rewriting is kept small and general; SQL Server's built-ins are emulated in prelude.sql.
using System.Text;

namespace SqlServerStandIn;

enum Tk { Space, Comment, Str, QIdent, Num, Word, Var, Op }

readonly record struct Token(Tk Kind, string Text);

/// <summary>One PostgreSQL statement: its text with $n placeholders, the T-SQL parameter names
/// (lower case, without @) in $n order, the spellings of its identifiers and its first word.</summary>
sealed record Stmt(string Sql, List<string> Params, Dictionary<string, string> Names, string Verb);

static class Dialect
{
    public static List<Token> Lex(string s)
    {
        var list = new List<Token>();
        int i = 0, n = s.Length;
        while (i < n)
        {
            char c = s[i];
            int st = i;
            char nx = i + 1 < n ? s[i + 1] : '\0';
            if (char.IsWhiteSpace(c))
            {
                while (i < n && char.IsWhiteSpace(s[i])) i++;
                list.Add(new Token(Tk.Space, s[st..i]));
            }
            else if (c == '-' && nx == '-')
            {
                while (i < n && s[i] != '\n') i++;
                list.Add(new Token(Tk.Comment, s[st..i]));
            }
            else if (c == '/' && nx == '*')
            {
                int e = s.IndexOf("*/", i + 2, StringComparison.Ordinal);
                i = e < 0 ? n : e + 2;
                list.Add(new Token(Tk.Comment, s[st..i]));
            }
            else if (c == '\'' || ((c == 'N' || c == 'n') && nx == '\''))
            {
                // N'..' becomes a plain literal: PostgreSQL would type N'..' as char(n).
                if (c != '\'') { i++; st = i; }
                i++;
                while (i < n && !(s[i] == '\'' && (i + 1 >= n || s[i + 1] != '\''))) i += s[i] == '\'' ? 2 : 1;
                i = Math.Min(i + 1, n);
                list.Add(new Token(Tk.Str, s[st..i]));
            }
            else if (c == '"' || c == '[')
            {
                char close = c == '"' ? '"' : ']';
                var sb = new StringBuilder();
                i++;
                while (i < n)
                {
                    if (s[i] == close)
                    {
                        if (i + 1 < n && s[i + 1] == close) { sb.Append(close); i += 2; continue; }
                        i++;
                        break;
                    }
                    sb.Append(s[i++]);
                }
                list.Add(new Token(Tk.QIdent, sb.ToString()));
            }
            else if (char.IsDigit(c) || (c == '.' && char.IsDigit(nx)))
            {
                while (i < n && char.IsDigit(s[i])) i++;
                if (i < n && s[i] == '.') { i++; while (i < n && char.IsDigit(s[i])) i++; }
                if (i + 1 < n && (s[i] == 'e' || s[i] == 'E') &&
                    (char.IsDigit(s[i + 1]) || ((s[i + 1] == '+' || s[i + 1] == '-') && i + 2 < n && char.IsDigit(s[i + 2]))))
                {
                    i += 2;
                    while (i < n && char.IsDigit(s[i])) i++;
                }
                list.Add(new Token(Tk.Num, s[st..i]));
            }
            else if (IsWordStart(c))
            {
                while (i < n && IsWordChar(s[i])) i++;
                list.Add(new Token(Tk.Word, s[st..i]));
            }
            else if (c == '@')
            {
                i++;
                if (i < n && s[i] == '@') i++;
                while (i < n && IsWordChar(s[i])) i++;
                list.Add(new Token(Tk.Var, s[st..i]));
            }
            else
            {
                string two = i + 1 < n ? s.Substring(i, 2) : "";
                i += two is "<=" or ">=" or "<>" or "!=" or "::" or "||" ? 2 : 1;
                list.Add(new Token(Tk.Op, s[st..i]));
            }
        }
        return list;
    }

    static bool IsWordStart(char c) => char.IsLetter(c) || c == '_' || c == '#';
    static bool IsWordChar(char c) => char.IsLetterOrDigit(c) || c == '_' || c == '#' || c == '$';

    static bool Is(Token t, string word) =>
        t.Kind == Tk.Word && t.Text.Equals(word, StringComparison.OrdinalIgnoreCase);

    static bool IsOp(Token t, string op) => t.Kind == Tk.Op && t.Text == op;

    static readonly HashSet<string> ListEnd = new(StringComparer.OrdinalIgnoreCase)
    { "FROM", "WHERE", "GROUP", "ORDER", "HAVING", "UNION", "EXCEPT", "INTERSECT", "INTO", "FOR", "OPTION" };

    /// <summary>Adds a spelling: the first one wins, except that a mixed-case spelling replaces
    /// one in all upper or all lower case (a keyword written before the column's name).</summary>
    public static void AddName(Dictionary<string, string> names, string word)
    {
        string key = word.ToLowerInvariant();
        if (!names.TryGetValue(key, out var old) ||
            ((old == key || old == word.ToUpperInvariant()) && word != key && word != word.ToUpperInvariant()))
            names[key] = word;
    }

    /// <summary>Splits a T-SQL batch at its semicolons and rewrites each statement.
    /// paramNames: the names (lower case, without @) of the parameters the request carries.</summary>
    public static List<Stmt> Translate(string sql, ICollection<string> paramNames)
    {
        var result = new List<Stmt>();
        var cur = new List<Token>();
        int depth = 0;
        foreach (var t in Lex(sql))
        {
            if (IsOp(t, "(")) depth++;
            else if (IsOp(t, ")")) depth--;
            // SQL Server compiles a batch as one unit, but here each semicolon at parenthesis
            // depth 0 ends a statement and each statement becomes its own Stmt, so "SELECT 1;
            // SELECT 2" gives two.
            if (depth == 0 && IsOp(t, ";")) { Add(result, cur, paramNames); cur = new List<Token>(); }
            else cur.Add(t);
        }
        Add(result, cur, paramNames);
        return result;
    }

    static void Add(List<Stmt> result, List<Token> toks, ICollection<string> paramNames)
    {
        var sig = new List<int>();
        for (int i = 0; i < toks.Count; i++)
            if (toks[i].Kind is not (Tk.Space or Tk.Comment)) sig.Add(i);
        if (sig.Count == 0) return;

        var replace = new string[toks.Count + 1];
        var after = new string[toks.Count + 1];
        for (int k = 0; k < sig.Count; k++)
        {
            var t = toks[sig[k]];
            if (Is(t, "SELECT")) RewriteSelect(toks, sig, k, replace, after);
            // CAST(x AS BIT): PostgreSQL's bit is a bit string; SQL Server's bit is boolean.
            else if (Is(t, "BIT") && k > 0 && Is(toks[sig[k - 1]], "AS") && k + 1 < sig.Count && IsOp(toks[sig[k + 1]], ")"))
                replace[sig[k]] = "boolean";
        }

        var names = new Dictionary<string, string>();
        var used = new List<string>();
        var sb = new StringBuilder();
        Token prev = default;
        for (int i = 0; i < toks.Count; i++)
        {
            var t = toks[i];
            if (replace[i] != null) sb.Append(replace[i]);
            else
            {
                // A keyword glued to a number (State<=3ORDER BY) needs a space in PostgreSQL.
                if (prev.Kind == Tk.Num && t.Kind == Tk.Word) sb.Append(' ');
                switch (t.Kind)
                {
                    case Tk.Word:
                        AddName(names, t.Text);
                        sb.Append(t.Text);
                        break;
                    case Tk.QIdent:
                        AddName(names, t.Text);
                        sb.Append(IsPlain(t.Text) ? t.Text : "\"" + t.Text.Replace("\"", "\"\"") + "\"");
                        break;
                    case Tk.Var:
                        string p = t.Text.TrimStart('@').ToLowerInvariant();
                        // SQL Server rejects an @name that is neither declared nor passed, but
                        // here such a name, and any @@ name, is copied into the statement
                        // unchanged instead of becoming a $n placeholder.
                        if (t.Text.StartsWith("@@") || !paramNames.Contains(p)) { sb.Append(t.Text); break; }
                        int idx = used.IndexOf(p);
                        if (idx < 0) { used.Add(p); idx = used.Count - 1; }
                        sb.Append('$').Append(idx + 1);
                        break;
                    default:
                        sb.Append(t.Text);
                        break;
                }
            }
            if (after[i] != null) sb.Append(after[i]);
            if (t.Kind is not (Tk.Space or Tk.Comment)) prev = t;
        }
        if (after[toks.Count] != null) sb.Append(after[toks.Count]);
        result.Add(new Stmt(sb.ToString(), used, names, toks[sig[0]].Text.ToUpperInvariant()));
    }

    static bool IsPlain(string s) =>
        s.Length > 0 && IsWordStart(s[0]) && s.All(IsWordChar);

    /// <summary>At sig[k] = SELECT: drops TOP n (adding LIMIT n where this query ends) and turns
    /// select-list items alias=expr into expr AS "alias".</summary>
    static void RewriteSelect(List<Token> toks, List<int> sig, int k, string[] replace, string[] after)
    {
        int j = k + 1;
        if (j < sig.Count && (Is(toks[sig[j]], "DISTINCT") || Is(toks[sig[j]], "ALL"))) j++;
        if (j < sig.Count && Is(toks[sig[j]], "TOP"))
        {
            replace[sig[j]] = "";
            j++;
            string count = null;
            if (j + 2 < sig.Count && IsOp(toks[sig[j]], "(") && IsOp(toks[sig[j + 2]], ")"))
            {
                count = toks[sig[j + 1]].Text;
                replace[sig[j]] = replace[sig[j + 1]] = replace[sig[j + 2]] = "";
                j += 3;
            }
            else if (j < sig.Count)
            {
                // Only a bare count is taken: SQL Server's TOP n PERCENT and TOP n WITH TIES are
                // not recognized, so the words after the count stay in the select list.
                count = toks[sig[j]].Text;
                replace[sig[j]] = "";
                j++;
            }
            // The query ends where a parenthesis closes around it, or at the statement's end.
            int d = 0, end = toks.Count;
            for (int m = k + 1; m < sig.Count; m++)
            {
                var t = toks[sig[m]];
                if (IsOp(t, "(")) d++;
                else if (IsOp(t, ")") && --d < 0) { end = sig[m]; break; }
            }
            if (end == toks.Count) after[end] = (after[end] ?? "") + " LIMIT " + count;
            else replace[end] = " LIMIT " + count + ")";
        }

        // The select list: items split at commas of this level, up to FROM, WHERE, ... or ')'.
        int depth = 0, start = j;
        for (int m = j; m <= sig.Count; m++)
        {
            bool endOfList = m == sig.Count;
            Token t = endOfList ? default : toks[sig[m]];
            if (!endOfList)
            {
                if (IsOp(t, "(")) { depth++; continue; }
                if (IsOp(t, ")")) { if (--depth >= 0) continue; endOfList = true; }
                else if (depth > 0) continue;
                else if (t.Kind == Tk.Word && ListEnd.Contains(t.Text)) endOfList = true;
            }
            if (endOfList || IsOp(t, ","))
            {
                // Item sig[start..m-1]: name '=' expression.
                if (m - start >= 3 && toks[sig[start]].Kind is Tk.Word or Tk.QIdent && IsOp(toks[sig[start + 1]], "="))
                {
                    string alias = toks[sig[start]].Text;
                    replace[sig[start]] = "";
                    replace[sig[start + 1]] = "";
                    int last = sig[m - 1];
                    after[last] = (after[last] ?? "") + " AS \"" + alias.Replace("\"", "\"\"") + "\"";
                }
                if (endOfList) break;
                start = m + 1;
            }
        }
    }
}
