// Stand-in for StringTemplate 3 (Antlr3.ST; not served here), written from its callers: a group of
// named templates read from a TextReader, from which GetInstanceOf hands out a fresh template.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Antlr3.ST
{
    /// <summary>
    /// Reads a group text: an optional "group name;" header, then definitions
    /// name(arg, ...) ::= &lt;&lt;text&gt;&gt;  or  name(arg, ...) ::= "text",
    /// with // and /* */ comments allowed between them.
    /// </summary>
    public class StringTemplateGroup
    {
        private readonly Dictionary<string, string> _templates = new Dictionary<string, string>();
        private readonly string _text;
        private int _pos;

        public StringTemplateGroup(TextReader reader)
        {
            _text = reader.ReadToEnd();
            SkipSpace();
            if (TryRead("group"))
            {
                ReadUntil(";");
                SkipSpace();
            }
            while (_pos < _text.Length)
            {
                var name = ReadName();
                SkipSpace();
                Expect("(");
                ReadUntil(")");
                SkipSpace();
                Expect("::=");
                SkipSpace();
                string body;
                if (TryRead("<<"))
                {
                    body = ReadUntil(">>");
                    // A line break right after "<<" belongs to the layout of the file, not to the text.
                    if (body.StartsWith("\r\n")) body = body.Substring(2);
                    else if (body.StartsWith("\n")) body = body.Substring(1);
                }
                else
                {
                    Expect("\"");
                    body = ReadQuoted();
                }
                _templates[name] = body;
                SkipSpace();
            }
        }

        public StringTemplate GetInstanceOf(string name)
        {
            if (!_templates.TryGetValue(name, out var body))
                throw new ArgumentException($"Can't find template {name} in the group.");
            return new StringTemplate(body);
        }

        private void SkipSpace()
        {
            while (_pos < _text.Length)
            {
                if (char.IsWhiteSpace(_text[_pos])) _pos++;
                else if (TryRead("//")) ReadUntilLineEnd();
                else if (TryRead("/*")) ReadUntil("*/");
                else break;
            }
        }

        private void ReadUntilLineEnd()
        {
            while (_pos < _text.Length && _text[_pos] != '\n') _pos++;
        }

        private bool TryRead(string s)
        {
            if (string.CompareOrdinal(_text, _pos, s, 0, s.Length) != 0) return false;
            _pos += s.Length;
            return true;
        }

        private void Expect(string s)
        {
            if (!TryRead(s)) throw Error($"'{s}' expected");
        }

        private string ReadUntil(string end)
        {
            var at = _text.IndexOf(end, _pos, StringComparison.Ordinal);
            if (at < 0) throw Error($"'{end}' expected");
            var s = _text.Substring(_pos, at - _pos);
            _pos = at + end.Length;
            return s;
        }

        private string ReadName()
        {
            var start = _pos;
            while (_pos < _text.Length && (char.IsLetterOrDigit(_text[_pos]) || _text[_pos] == '_')) _pos++;
            if (_pos == start) throw Error("template name expected");
            return _text.Substring(start, _pos - start);
        }

        private string ReadQuoted()
        {
            var sb = new StringBuilder();
            while (_pos < _text.Length && _text[_pos] != '"')
            {
                if (_text[_pos] == '\\' && _pos + 1 < _text.Length && _text[_pos + 1] == '"') _pos++;
                sb.Append(_text[_pos++]);
            }
            Expect("\"");
            return sb.ToString();
        }

        private FormatException Error(string what)
        {
            return new FormatException($"Template group: {what} at position {_pos}.");
        }
    }
}
