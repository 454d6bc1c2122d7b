// Stand-in for the ComponentOne report engine (C1.C1Report), which can't be had: a syntax check
// for VBScript-style report expressions and statements (ParseExpression / ParseStatement), and
// the plain evaluation the stand-in renderer uses for calculated fields (literals, concatenation,
// data columns, Page, Pages, Now, Report.ReportName, Format).
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;

namespace C1.C1Report
{
    internal static class Script
    {
        internal enum Tok { Str, Num, Name, Field, Op, Open, Close, Comma }

        internal struct Token
        {
            public Tok Kind; public string Text; public int Pos;
            public override string ToString() { return Text; }
        }

        static readonly string[] WordOps = { "and", "or", "not", "xor", "mod", "is", "eqv", "imp", "like" };

        /// <summary>Splits text into tokens; a malformed literal gives an exception.</summary>
        internal static List<Token> Tokens(string s, out Exception error)
        {
            List<Token> list = new List<Token>();
            error = null;
            int i = 0;
            while (i < s.Length)
            {
                char c = s[i];
                int start = i;
                if (char.IsWhiteSpace(c) || c == '_' && (i + 1 == s.Length || char.IsWhiteSpace(s[i + 1]))) { i++; continue; }
                if (c == '"')
                {
                    StringBuilder sb = new StringBuilder();
                    i++;
                    while (true)
                    {
                        if (i >= s.Length || s[i] == '\n') { error = Fail(start, "unterminated string (missing closing quote)"); return list; }
                        if (s[i] == '"')
                        {
                            if (i + 1 < s.Length && s[i + 1] == '"') { sb.Append('"'); i += 2; continue; }
                            i++; break;
                        }
                        sb.Append(s[i++]);
                    }
                    list.Add(new Token { Kind = Tok.Str, Text = sb.ToString(), Pos = start });
                }
                else if (c == '[')
                {
                    int end = s.IndexOf(']', i + 1);
                    if (end < 0) { error = Fail(start, "missing closing bracket ']'"); return list; }
                    list.Add(new Token { Kind = Tok.Field, Text = s.Substring(i + 1, end - i - 1), Pos = start });
                    i = end + 1;
                }
                else if (c == ']') { error = Fail(start, "']' without '['"); return list; }
                else if (c == '&' && i + 2 < s.Length && char.ToUpperInvariant(s[i + 1]) == 'H' && Uri.IsHexDigit(s[i + 2]))
                {
                    i += 2;
                    while (i < s.Length && (Uri.IsHexDigit(s[i]) || s[i] == '&')) i++;
                    list.Add(new Token { Kind = Tok.Num, Text = s.Substring(start, i - start), Pos = start });
                }
                else if (c == '#')
                {
                    int end = s.IndexOf('#', i + 1);
                    if (end < 0) { error = Fail(start, "missing closing '#' of a date"); return list; }
                    list.Add(new Token { Kind = Tok.Num, Text = s.Substring(i, end - i + 1), Pos = start });
                    i = end + 1;
                }
                else if (char.IsDigit(c) || c == '.' && i + 1 < s.Length && char.IsDigit(s[i + 1]))
                {
                    while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '.')) i++;
                    list.Add(new Token { Kind = Tok.Num, Text = s.Substring(start, i - start), Pos = start });
                }
                else if (char.IsLetter(c) || c == '_')
                {
                    while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '.' && i + 1 < s.Length && char.IsLetter(s[i + 1]))) i++;
                    if (i < s.Length && s[i] == '$') i++;
                    string w = s.Substring(start, i - start);
                    bool op = Array.IndexOf(WordOps, w.ToLowerInvariant()) >= 0;
                    list.Add(new Token { Kind = op ? Tok.Op : Tok.Name, Text = w, Pos = start });
                }
                else if (c == '(' || c == ')' || c == ',')
                {
                    list.Add(new Token { Kind = c == '(' ? Tok.Open : c == ')' ? Tok.Close : Tok.Comma, Text = c.ToString(), Pos = start });
                    i++;
                }
                else if ("+-*/\\^&=<>".IndexOf(c) >= 0)
                {
                    i++;
                    if ((c == '<' || c == '>') && i < s.Length && (s[i] == '=' || c == '<' && s[i] == '>')) i++;
                    list.Add(new Token { Kind = Tok.Op, Text = s.Substring(start, i - start), Pos = start });
                }
                else if (c == '\'') { while (i < s.Length && s[i] != '\n') i++; }   // comment
                else { error = Fail(start, "unexpected character '" + c + "'"); return list; }
            }
            return list;
        }

        static Exception Fail(int pos, string msg)
        {
            return new Exception(string.Format("Syntax error at position {0}: {1}.", pos + 1, msg));
        }

        internal static Exception Expression(string text)
        {
            if (string.IsNullOrEmpty(text) || text.Trim().Length == 0) return null;
            Exception e;
            List<Token> t = Tokens(text, out e);
            return e ?? Check(t, 0, t.Count, false, text.Length);
        }

        /// <summary>Checks tokens [from, to) as one expression (a comma list when topComma).</summary>
        static Exception Check(List<Token> t, int from, int to, bool topComma, int endPos)
        {
            bool operand = true;                        // an operand is expected next
            Stack<bool> parens = new Stack<bool>();     // true: call parentheses (may be empty)
            Token last = new Token();
            for (int i = from; i < to; i++)
            {
                Token k = t[i];
                switch (k.Kind)
                {
                    case Tok.Str: case Tok.Num: case Tok.Name: case Tok.Field:
                        if (!operand) return Fail(k.Pos, "operator expected before '" + k.Text + "'");
                        operand = false;
                        break;
                    case Tok.Open:
                        if (!operand && last.Kind != Tok.Name && last.Kind != Tok.Field)
                            return Fail(k.Pos, "operator expected before '('");
                        parens.Push(!operand);
                        operand = true;
                        break;
                    case Tok.Close:
                        if (parens.Count == 0) return Fail(k.Pos, "')' without '('");
                        bool call = parens.Pop();
                        if (operand && !(call && last.Kind == Tok.Open)) return Fail(k.Pos, "expression expected before ')'");
                        operand = false;
                        break;
                    case Tok.Comma:
                        if (parens.Count == 0 && !topComma) return Fail(k.Pos, "',' outside an argument list");
                        if (operand) return Fail(k.Pos, "expression expected before ','");
                        operand = true;
                        break;
                    case Tok.Op:
                        bool unary = k.Text == "-" || k.Text == "+" || k.Text.Equals("not", StringComparison.OrdinalIgnoreCase);
                        if (operand && !unary) return Fail(k.Pos, "expression expected before '" + k.Text + "'");
                        operand = true;
                        break;
                }
                last = k;
            }
            if (from < to && operand)
                return Fail(last.Pos, "expression expected after '" + last.Text + "'");
            if (parens.Count > 0) return Fail(endPos, "missing ')'");
            return null;
        }

        /// <summary>Checks script statements as a whole: literals and brackets closed, '(' balanced,
        /// no operator at the end.</summary>
        internal static Exception Statement(string text)
        {
            if (string.IsNullOrEmpty(text)) return null;
            Exception e;
            List<Token> t = Tokens(text, out e);
            if (e != null) return e;
            int depth = 0;
            foreach (Token k in t)
                if (k.Kind == Tok.Open) depth++;
                else if (k.Kind == Tok.Close && --depth < 0) return Fail(k.Pos, "')' without '('");
            if (depth > 0) return Fail(text.Length, "missing ')'");
            Token last = t.Count > 0 ? t[t.Count - 1] : new Token();
            return last.Kind == Tok.Op ? Fail(last.Pos, "expression expected after '" + last.Text + "'") : null;
        }

        // ---------------- plain evaluation for the renderer ----------------

        internal sealed class Context
        {
            public C1Report Report;
            public DataRow Row;
            public int Page, Pages;
        }

        /// <summary>The text a field shows: its Text, or for a calculated field the value of its
        /// expression where the plain evaluator understands it (else the expression itself).</summary>
        internal static string FieldText(Field f, Context cx)
        {
            if (!f.Calculated) return f.Text ?? "";
            object v = Evaluate(f.Text, cx);
            return FormatValue(v, f.Format);
        }

        /// <summary>
        /// Only literals, concatenation, + and -, parentheses, data columns, Page, Pages,
        /// Report.ReportName, Now and Format are evaluated here. Anything else, such as *, /, a
        /// unary minus or a comparison, ends in an exception that is caught, and the expression
        /// text itself is returned. C1Report instead evaluates the whole VBScript expression
        /// language.
        /// </summary>
        internal static object Evaluate(string text, Context cx)
        {
            if (string.IsNullOrEmpty(text)) return "";
            Exception e;
            List<Token> t = Tokens(text, out e);
            if (e != null || Check(t, 0, t.Count, false, text.Length) != null) return text;
            int i = 0;
            try
            {
                object v = Sum(t, ref i, cx);
                return i == t.Count ? v : text;
            }
            catch (Exception) { return text; }
        }

        // concatenation / addition chain: term (( & | + | - ) term)*
        static object Sum(List<Token> t, ref int i, Context cx)
        {
            object v = Term(t, ref i, cx);
            while (i < t.Count && t[i].Kind == Tok.Op && (t[i].Text == "&" || t[i].Text == "+" || t[i].Text == "-"))
            {
                string op = t[i++].Text;
                object r = Term(t, ref i, cx);
                double a, b;
                if (op != "&" && Num(v, out a) && Num(r, out b)) v = op == "+" ? a + b : a - b;
                else if (op == "-") throw new FormatException();
                else v = Str(v) + Str(r);
            }
            return v;
        }

        static object Term(List<Token> t, ref int i, Context cx)
        {
            Token k = t[i++];
            switch (k.Kind)
            {
                case Tok.Str: return k.Text;
                case Tok.Num:
                    if (k.Text.StartsWith("#")) return DateTime.Parse(k.Text.Trim('#'), CultureInfo.InvariantCulture);
                    if (k.Text.StartsWith("&")) return (double)Convert.ToInt64(k.Text.Substring(2).TrimEnd('&'), 16);
                    return double.Parse(k.Text, CultureInfo.InvariantCulture);
                case Tok.Open:
                    object v = Sum(t, ref i, cx);
                    if (t[i++].Kind != Tok.Close) throw new FormatException();
                    return v;
                case Tok.Field: return Name(k.Text, cx);
                case Tok.Name:
                    List<object> args = new List<object>();
                    if (i < t.Count && t[i].Kind == Tok.Open)
                    {
                        i++;
                        while (t[i].Kind != Tok.Close)
                        {
                            args.Add(Sum(t, ref i, cx));
                            if (t[i].Kind == Tok.Comma) i++;
                        }
                        i++;
                    }
                    return Call(k.Text, args, cx);
            }
            throw new FormatException();
        }

        /// <summary>
        /// Now and Format are the only functions this stub knows. Any other name called with
        /// arguments throws, so the field shows its expression text. C1Report's VBScript evaluator
        /// instead supplies built-in functions such as Left.
        /// </summary>
        static object Call(string name, List<object> args, Context cx)
        {
            switch (name.ToLowerInvariant())
            {
                case "now": return DateTime.Now;
                case "format": if (args.Count > 0) return FormatValue(args[0], args.Count > 1 ? Str(args[1]) : null); break;
            }
            if (args.Count == 0) return Name(name, cx);
            throw new FormatException();
        }

        static object Name(string name, Context cx)
        {
            switch (name.ToLowerInvariant())
            {
                case "page": return (double)cx.Page;
                case "pages": return (double)cx.Pages;
                case "report.reportname": return cx.Report.ReportName ?? "";
            }
            if (cx.Row != null && cx.Row.Table.Columns.Contains(name))
            {
                object v = cx.Row[name];
                return v == DBNull.Value ? "" : v;
            }
            throw new FormatException();
        }

        static bool Num(object v, out double d)
        {
            d = 0;
            if (v is string || v == null || v is DateTime || v is bool) return false;
            try { d = Convert.ToDouble(v, CultureInfo.InvariantCulture); return true; }
            catch (Exception) { return false; }
        }

        static string Str(object v)
        {
            if (v is double) return ((double)v).ToString(CultureInfo.CurrentCulture);
            return Convert.ToString(v, CultureInfo.CurrentCulture) ?? "";
        }

        /// <summary>Applies a report format ("Currency", "Short Date", "#,##0.00", ...) to a value.</summary>
        internal static string FormatValue(object v, string format)
        {
            if (string.IsNullOrEmpty(format)) return Str(v);
            string f = format.ToLowerInvariant();
            DateTime d;
            double n;
            if (v is DateTime || v is string && DateTime.TryParse((string)v, out d) && f.Contains("date") || f.Contains("time"))
            {
                if (!(v is DateTime) && !DateTime.TryParse(Str(v), out d)) return Str(v);
                d = v is DateTime ? (DateTime)v : DateTime.Parse(Str(v));
                switch (f)
                {
                    case "short date": case "date": return d.ToString("d");
                    case "medium date": return d.ToString("dd-MMM-yy");
                    case "long date": return d.ToString("D");
                    case "medium time": return d.ToString("hh:mm tt");
                    case "long time": case "time": return d.ToString("T");
                }
                try { return d.ToString(format); } catch (FormatException) { return Str(v); }
            }
            if (Num(v, out n) || v is string && double.TryParse((string)v, out n))
            {
                switch (f)
                {
                    case "currency": return n.ToString("C");
                    case "percent": return n.ToString("P");
                    case "yes/no": return n != 0 ? "Yes" : "No";
                }
                try { return n.ToString(format); } catch (FormatException) { return Str(v); }
            }
            if (v is bool && f == "yes/no") return (bool)v ? "Yes" : "No";
            return Str(v);
        }
    }
}
