// Stand-in for the bbsharp BBCode library: a parser of the BBCode that RichTextFormat feeds it.
// "[tag]" and "[tag=attribute]" open a node that the next matching "[/tag]" closes; the text between
// tags becomes nodes named "span", the name RichTextFormat formats text under. Only a tag that is
// closed is a tag: an opening tag left open, or a closing tag that matches no open one, stays in the
// text as written (so "[ff0000]" or a stray "]" in a message is plain text).
using System.Collections.Generic;
using System.Text;

namespace bbsharp
{
    public class BBCodeNode
    {
        public const string TextTagName = "span";

        private readonly List<BBCodeNode> children = new List<BBCodeNode>();
        private readonly string text;

        internal BBCodeNode(string tagName, string attribute, string text)
        {
            TagName = tagName;
            Attribute = attribute;
            this.text = text;
        }

        public string TagName { get; private set; }

        /// <summary>
        /// What follows "=" in the opening tag, or null when the tag has none.
        /// </summary>
        public string Attribute { get; private set; }

        public BBCodeNode Parent { get; private set; }

        public BBCodeNode[] Children
        {
            get { return children.ToArray(); }
        }

        internal void Add(BBCodeNode child)
        {
            child.Parent = this;
            children.Add(child);
        }

        /// <summary>
        /// A text node gives its text; a tag gives itself and its children as BBCode again.
        /// </summary>
        public override string ToString()
        {
            if (text != null)
            {
                return text;
            }
            StringBuilder sb = new StringBuilder();
            WriteChildren(sb);
            if (TagName == null)
            {
                return sb.ToString();
            }
            string open = "[" + TagName + (Attribute != null ? "=" + Attribute : "") + "]";
            return open + sb + "[/" + TagName + "]";
        }

        private void WriteChildren(StringBuilder sb)
        {
            foreach (BBCodeNode child in children)
            {
                sb.Append(child.ToString());
            }
        }
    }

    /// <summary>
    /// The root of a parsed text: a node without a tag name whose children are the top-level nodes.
    /// </summary>
    public class BBCodeDocument : BBCodeNode
    {
        private BBCodeDocument() : base(null, null, null) { }

        private enum Kind { Text, Open, Close }

        private class Token
        {
            public Kind kind;
            public string raw;
            public string name;
            public string attribute;
        }

        public static BBCodeDocument Load(string bbcode)
        {
            List<Token> tokens = Tokenize(bbcode ?? string.Empty);
            Match(tokens);

            BBCodeDocument doc = new BBCodeDocument();
            BBCodeNode current = doc;
            StringBuilder text = new StringBuilder();
            foreach (Token t in tokens)
            {
                if (t.kind == Kind.Text)
                {
                    text.Append(t.raw);
                    continue;
                }
                if (text.Length > 0)
                {
                    current.Add(new BBCodeNode(TextTagName, null, text.ToString()));
                    text.Length = 0;
                }
                if (t.kind == Kind.Open)
                {
                    BBCodeNode node = new BBCodeNode(t.name, t.attribute, null);
                    current.Add(node);
                    current = node;
                }
                else
                {
                    current = current.Parent;
                }
            }
            if (text.Length > 0)
            {
                current.Add(new BBCodeNode(TextTagName, null, text.ToString()));
            }
            return doc;
        }

        /// <summary>
        /// Splits the text into plain runs and tags. A tag is "[", an optional "/", a name of letters
        /// and digits, for an opening tag an optional "=attribute", and "]", with no "[" inside.
        /// </summary>
        private static List<Token> Tokenize(string s)
        {
            List<Token> tokens = new List<Token>();
            int textStart = 0;
            int i = 0;
            while (i < s.Length)
            {
                Token tag = s[i] == '[' ? ReadTag(s, i) : null;
                if (tag == null)
                {
                    i++;
                    continue;
                }
                if (i > textStart)
                {
                    tokens.Add(new Token { kind = Kind.Text, raw = s.Substring(textStart, i - textStart) });
                }
                tokens.Add(tag);
                i += tag.raw.Length;
                textStart = i;
            }
            if (textStart < s.Length)
            {
                tokens.Add(new Token { kind = Kind.Text, raw = s.Substring(textStart) });
            }
            return tokens;
        }

        private static Token ReadTag(string s, int start)
        {
            int end = start + 1;
            while (end < s.Length && s[end] != ']' && s[end] != '[')
            {
                end++;
            }
            if (end >= s.Length || s[end] != ']')
            {
                return null;
            }
            string inner = s.Substring(start + 1, end - start - 1);
            Token tag = new Token { raw = s.Substring(start, end - start + 1) };
            if (inner.StartsWith("/"))
            {
                tag.kind = Kind.Close;
                tag.name = inner.Substring(1);
            }
            else
            {
                tag.kind = Kind.Open;
                int eq = inner.IndexOf('=');
                tag.name = eq < 0 ? inner : inner.Substring(0, eq);
                tag.attribute = eq < 0 ? null : inner.Substring(eq + 1);
            }
            if (tag.name.Length == 0)
            {
                return null;
            }
            foreach (char c in tag.name)
            {
                if (!char.IsLetterOrDigit(c))
                {
                    return null;
                }
            }
            return tag;
        }

        /// <summary>
        /// Pairs each closing tag with the nearest open tag of its name; tags opened inside that pair
        /// and never closed, unmatched closing tags and tags still open at the end become text.
        /// </summary>
        private static void Match(List<Token> tokens)
        {
            List<Token> open = new List<Token>();
            foreach (Token t in tokens)
            {
                if (t.kind == Kind.Open)
                {
                    open.Add(t);
                }
                else if (t.kind == Kind.Close)
                {
                    int p = open.FindLastIndex(o => o.name == t.name);
                    if (p < 0)
                    {
                        t.kind = Kind.Text;
                        continue;
                    }
                    for (int k = p + 1; k < open.Count; k++)
                    {
                        open[k].kind = Kind.Text;
                    }
                    open.RemoveRange(p, open.Count - p);
                }
            }
            foreach (Token t in open)
            {
                t.kind = Kind.Text;
            }
        }
    }
}
