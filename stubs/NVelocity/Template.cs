// Stand-in for the NVelocity library, written for this project (NuGet here serves no NVelocity):
// a small Velocity (VTL) template engine with only what the project's templates need.
//
// Supported VTL (templates are written against exactly this):
//  * References $x  $!x  ${x}  $!{x}, property chains $a.B.C: public instance property, else
//    public field, else the same name ignoring case, else an IDictionary key; any class, internal
//    ones included. Values are written with invariant-culture ToString() (bool -> True / False,
//    enum -> its name).
//  * A reference that is undefined or null (also halfway along a chain) is written out exactly
//    as it stands, so $PROJ_DIR$, $TOOLKIT_DIR$, ${workspace_loc:/x} pass; $!x / $!{x} write
//    nothing instead. Write ${name}.c when text starting with "." follows a reference.
//  * #foreach($i in $list) ... #end over any IEnumerable (lazy LINQ too; null: no pass).
//  * #if(<expr>) ... #elseif(<expr>) ... #else ... #end, nestable. <expr> joins operands with
//    && and || (&& binds tighter); an operand is a reference, alone (null and false are false,
//    anything else is true) or compared by its ToString() with == or != to a "string"; ! negates
//    an operand.
//  * A line holding nothing but one directive (and blanks) is dropped whole, newline included.
//  * Only if / elseif / else / end / foreach are directives, as whole words; #if, #elseif,
//    #foreach only when "(" follows; #else, #elseif, #end only inside an open #if/#foreach.
//    So #include, #define, #ifdef, #ifndef, #endif, #pragma and C "#if X" / "#else" lines outside
//    Velocity blocks pass as text; a C #else inside a Velocity block, or a C "#if (", would not.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using NVelocity.Context;

namespace NVelocity
{
    public class Template
    {
        private abstract class Node { }
        private class TextNode : Node { public string Text; }
        private class RefNode : Node { public Ref Ref; }
        private class IfNode : Node { public List<(Func<IContext, object> Cond, List<Node> Body)> Branches = new(); public List<Node> Else; }
        private class ForeachNode : Node { public string Var; public Func<IContext, object> List; public List<Node> Body = new(); }
        private class Tok { public string Text; public int Start, End; public Ref Ref; public string Dir, Args; }

        private readonly string name;
        private readonly List<Node> root;

        internal Template(string name, string text)
        {
            this.name = name;
            root = Parse(text);
        }

        public void Merge(IContext context, TextWriter writer) => Render(root, context, writer);

        /// <summary>
        /// Every call of Error happens while the template is parsed, so GetTemplate throws
        /// InvalidOperationException on bad syntax, unlike NVelocity, which throws its own
        /// ParseErrorException.
        /// </summary>
        private Exception Error(string message) => new InvalidOperationException("Template " + name + ": " + message);

        // ---- template text -> flat tokens -> tree ----
        private List<Node> Parse(string s)
        {
            var toks = new List<Tok>();
            var sb = new StringBuilder();
            void Flush() { if (sb.Length > 0) { toks.Add(new Tok { Text = sb.ToString(), End = sb.Length }); sb.Clear(); } }
            int depth = 0, i = 0;
            while (i < s.Length)
            {
                char c = s[i];
                // A backslash before a reference is copied as plain text and the reference is
                // still evaluated, so \$x with x defined gives a backslash followed by the value,
                // unlike Velocity, which writes the literal $x.
                if (c == '$')
                {
                    Ref r = Ref.Read(s, i, out int end);
                    if (r != null) { Flush(); toks.Add(new Tok { Ref = r }); i = end; continue; }
                }
                else if (c == '#')
                {
                    // The ## line comments and #* *# block comments are not recognised here and
                    // stay in the output as text, unlike Velocity, which strips them.
                    int k = i + 1;
                    while (k < s.Length && (char.IsLetterOrDigit(s[k]) || s[k] == '_')) k++;
                    string w = s.Substring(i + 1, k - i - 1);
                    bool isDir = false; string args = null;
                    if (w == "if" || w == "foreach" || (w == "elseif" && depth > 0))
                    {
                        int p = k;
                        while (p < s.Length && (s[p] == ' ' || s[p] == '\t')) p++;
                        int q = p < s.Length && s[p] == '(' ? MatchParen(s, p) : -1;
                        if (q > 0) { args = s.Substring(p + 1, q - p - 1); k = q + 1; isDir = true; }
                    }
                    else if ((w == "else" || w == "end") && depth > 0) isDir = true;
                    if (isDir)
                    {
                        Flush();
                        if (w == "if" || w == "foreach") depth++; else if (w == "end") depth--;
                        toks.Add(new Tok { Dir = w, Args = args }); i = k; continue;
                    }
                }
                sb.Append(c); i++;
            }
            Flush();

            // A line holding only one directive (and blanks) goes whole, newline included.
            for (int t = 0; t < toks.Count; t++)
            {
                if (toks[t].Dir == null) continue;
                Tok prev = t > 0 ? toks[t - 1] : null, next = t + 1 < toks.Count ? toks[t + 1] : null;
                bool before = prev == null || (prev.Text != null && IsBlank(prev.Text, prev.Text.LastIndexOf('\n') + 1, prev.Text.Length) && (t == 1 || prev.Text.Contains('\n')));
                int nl = next?.Text?.IndexOf('\n') ?? -1;
                bool after = next == null || (next.Text != null && IsBlank(next.Text, 0, nl < 0 ? next.Text.Length : nl) && (nl >= 0 || t + 2 == toks.Count));
                if (!before || !after) continue;
                if (prev != null) prev.End = Math.Min(prev.End, prev.Text.LastIndexOf('\n') + 1);
                if (next != null) next.Start = Math.Max(next.Start, nl < 0 ? next.Text.Length : nl + 1);
            }

            var rootList = new List<Node>();
            var cur = rootList;
            var stack = new Stack<(Node Owner, List<Node> Outer)>();
            foreach (Tok t in toks)
            {
                if (t.Text != null) { if (t.End > t.Start) cur.Add(new TextNode { Text = t.Text.Substring(t.Start, t.End - t.Start) }); }
                else if (t.Ref != null) cur.Add(new RefNode { Ref = t.Ref });
                else if (t.Dir == "if")
                {
                    var n = new IfNode();
                    n.Branches.Add((new Expr(t.Args, this).ParseAll(), new List<Node>()));
                    cur.Add(n); stack.Push((n, cur)); cur = n.Branches[0].Body;
                }
                else if (t.Dir == "foreach")
                {
                    var x = new Expr(t.Args, this);
                    var n = new ForeachNode { Var = x.ReadVar() };
                    if (!x.EatWord("in")) throw Error("#foreach needs \"in\": " + t.Args);
                    n.List = x.ParseAll();
                    cur.Add(n); stack.Push((n, cur)); cur = n.Body;
                }
                else if (t.Dir == "elseif" || t.Dir == "else")
                {
                    if (!(stack.Peek().Owner is IfNode n) || n.Else != null) throw Error("#" + t.Dir + " without #if");
                    if (t.Dir == "else") cur = n.Else = new List<Node>();
                    else { n.Branches.Add((new Expr(t.Args, this).ParseAll(), new List<Node>())); cur = n.Branches[^1].Body; }
                }
                else if (t.Dir == "end") cur = stack.Pop().Outer;
            }
            if (stack.Count > 0) throw Error("#if or #foreach without #end");
            return rootList;
        }

        private static bool IsBlank(string s, int from, int to)
        {
            for (int i = from; i < to; i++) if (!char.IsWhiteSpace(s[i])) return false;
            return true;
        }

        private static int MatchParen(string s, int p)
        {
            int level = 0;
            for (int i = p; i < s.Length; i++)
            {
                char c = s[i];
                if (c == '"' || c == '\'') { int e = s.IndexOf(c, i + 1); if (e < 0) return -1; i = e; }
                else if (c == '(') level++;
                else if (c == ')' && --level == 0) return i;
                else if (c == '\n') return -1;
            }
            return -1;
        }

        // ---- rendering ----
        private void Render(List<Node> nodes, IContext ctx, TextWriter w)
        {
            foreach (Node node in nodes)
            {
                switch (node)
                {
                    case TextNode t: w.Write(t.Text); break;
                    case RefNode r:
                        if (r.Ref.TryEval(ctx, out object v)) w.Write(Str(v));
                        else if (!r.Ref.Quiet) w.Write(r.Ref.Raw);
                        break;
                    case IfNode f:
                        var branch = f.Branches.FirstOrDefault(b => Truthy(b.Cond(ctx))).Body ?? f.Else;
                        if (branch != null) Render(branch, ctx, w);
                        break;
                    case ForeachNode f:
                        if (!(f.List(ctx) is IEnumerable seq)) break;
                        // Only the loop variable is put into the context; no loop counter such as
                        // $velocityCount is provided, unlike NVelocity.
                        object saved = ctx.Get(f.Var);
                        try
                        {
                            foreach (object item in seq)
                            {
                                ctx.Put(f.Var, item);
                                Render(f.Body, ctx, w);
                            }
                        }
                        finally { ctx.Put(f.Var, saved); }
                        break;
                }
            }
        }

        private static string Str(object v) => Convert.ToString(v, CultureInfo.InvariantCulture);

        private static bool Truthy(object v) => v != null && !(v is bool b && !b);

        private static bool Eq(object a, object b) => a == null || b == null ? a == b : Str(a) == Str(b);

        // ---- references: $x, $!x, ${x}, $!{x}, $a.B.C ----
        private class Ref
        {
            public string Raw, Name;
            public bool Quiet;
            public List<string> Path = new();

            private static bool IdStart(char c) => c < 128 && char.IsLetter(c);
            private static bool IdChar(char c) => c < 128 && (char.IsLetterOrDigit(c) || c == '_');

            public static Ref Read(string s, int i, out int end)
            {
                end = i;
                int p = i + 1;
                var r = new Ref();
                if (p < s.Length && s[p] == '!') { r.Quiet = true; p++; }
                bool brace = p < s.Length && s[p] == '{';
                if (brace) p++;
                if (p >= s.Length || !IdStart(s[p])) return null;
                int b = p;
                while (p < s.Length && IdChar(s[p])) p++;
                r.Name = s.Substring(b, p - b);
                while (p + 1 < s.Length && s[p] == '.' && IdStart(s[p + 1]))
                {
                    b = ++p;
                    while (p < s.Length && IdChar(s[p])) p++;
                    r.Path.Add(s.Substring(b, p - b));
                }
                if (brace) { if (p < s.Length && s[p] == '}') p++; else return null; }
                r.Raw = s.Substring(i, p - i);
                end = p;
                return r;
            }

            public bool TryEval(IContext ctx, out object v)
            {
                v = ctx.Get(Name);
                foreach (string name in Path)
                {
                    if (v == null) return false;
                    v = Member(v, name);
                }
                return v != null;
            }

            private static object Member(object o, string name)
            {
                Type t = o.GetType();
                const BindingFlags F = BindingFlags.Public | BindingFlags.Instance;
                foreach (StringComparison cmp in new[] { StringComparison.Ordinal, StringComparison.OrdinalIgnoreCase })
                {
                    PropertyInfo pr = t.GetProperties(F).FirstOrDefault(x => x.Name.Equals(name, cmp) && x.GetIndexParameters().Length == 0);
                    if (pr != null) return pr.GetValue(o);
                    FieldInfo fi = t.GetFields(F).FirstOrDefault(x => x.Name.Equals(name, cmp));
                    if (fi != null) return fi.GetValue(o);
                }
                return o is IDictionary d && d.Contains(name) ? d[name] : null;
            }
        }

        // ---- expressions of #if / #elseif / #foreach ----
        private class Expr
        {
            private readonly string s;
            private readonly Template owner;
            private int p;

            public Expr(string s, Template owner) { this.s = s; this.owner = owner; }

            private void Ws() { while (p < s.Length && char.IsWhiteSpace(s[p])) p++; }

            public bool Eat(string op)
            {
                Ws();
                if (string.CompareOrdinal(s, p, op, 0, op.Length) != 0) return false;
                p += op.Length;
                return true;
            }

            public bool EatWord(string word)
            {
                Ws();
                int e = p + word.Length;
                if (string.CompareOrdinal(s, p, word, 0, word.Length) != 0 || (e < s.Length && (char.IsLetterOrDigit(s[e]) || s[e] == '_'))) return false;
                p = e;
                return true;
            }

            public string ReadVar()
            {
                Ws();
                Ref r = p < s.Length && s[p] == '$' ? Ref.Read(s, p, out p) : null;
                if (r == null || r.Path.Count > 0) throw owner.Error("expected a $name in (" + s + ")");
                return r.Name;
            }

            public Func<IContext, object> ParseAll()
            {
                var e = Or();
                Ws();
                // The operators <, >, <=, >= and the words eq, ne, and, or are not read after an
                // operand, so they end in this error, unlike Velocity, which accepts them.
                if (p < s.Length) throw owner.Error("unexpected \"" + s.Substring(p) + "\" in (" + s + ")");
                return e;
            }

            private Func<IContext, object> Or()
            {
                var a = And();
                while (Eat("||")) { var l = a; var r = And(); a = c => Truthy(l(c)) || Truthy(r(c)); }
                return a;
            }

            private Func<IContext, object> And()
            {
                var a = Cmp();
                while (Eat("&&")) { var l = a; var r = Cmp(); a = c => Truthy(l(c)) && Truthy(r(c)); }
                return a;
            }

            private Func<IContext, object> Cmp()
            {
                var l = Primary();
                bool eq = Eat("==");
                if (!eq && !Eat("!=")) return l;
                var r = Primary();
                return c => Eq(l(c), r(c)) == eq;
            }

            private Func<IContext, object> Primary()
            {
                Ws();
                if (p >= s.Length) throw owner.Error("missing operand in (" + s + ")");
                if (s[p] == '!')
                {
                    p++;
                    var o = Primary();
                    return c => !Truthy(o(c));
                }
                if (s[p] == '"')
                {
                    int e = s.IndexOf('"', p + 1);
                    if (e < 0) throw owner.Error("unclosed string in (" + s + ")");
                    string lit = s.Substring(p + 1, e - p - 1);
                    p = e + 1;
                    return _ => lit;
                }
                if (s[p] == '$')
                {
                    Ref r = Ref.Read(s, p, out int end);
                    if (r == null) throw owner.Error("bad reference in (" + s + ")");
                    p = end;
                    return ctx => r.TryEval(ctx, out object v) ? v : null;
                }
                // A parenthesised group, a number, true or false, a single-quoted string or the
                // word not ends in this error, unlike Velocity, which accepts each of these as an
                // operand.
                throw owner.Error("cannot read \"" + s.Substring(p) + "\" in (" + s + ")");
            }
        }
    }
}
