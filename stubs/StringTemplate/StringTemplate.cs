// Stand-in for StringTemplate 3 (Antlr3.ST; not served here), written from its callers: attributes
// are set by name and ToString fills the template. Covers what the caller's templates need:
// $name$, $name.Property$, $if(name)$ / $if(!name)$ ... $else$ ... $endif$, and \$ for a dollar sign.
using System;
using System.Collections.Generic;
using System.Text;

namespace Antlr3.ST
{
    public class StringTemplate
    {
        private readonly string _template;
        private readonly Dictionary<string, object> _attributes = new Dictionary<string, object>();

        internal StringTemplate(string template)
        {
            _template = template;
        }

        public void SetAttribute(string name, object value)
        {
            _attributes[name] = value;
        }

        /// <summary>
        /// Fills the template. An attribute that was not set, or is null, writes nothing; $if$ is
        /// true for a true bool or any other value that is set.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder();
            var open = new Stack<(bool outerOn, bool taken)>();
            var on = true;
            var pos = 0;
            while (pos < _template.Length)
            {
                var c = _template[pos];
                if (c == '\\' && pos + 1 < _template.Length && _template[pos + 1] == '$')
                {
                    if (on) sb.Append('$');
                    pos += 2;
                    continue;
                }
                if (c != '$')
                {
                    if (on) sb.Append(c);
                    pos++;
                    continue;
                }
                var end = _template.IndexOf('$', pos + 1);
                if (end < 0) throw new FormatException($"Template: unclosed '$' at position {pos}.");
                var expr = _template.Substring(pos + 1, end - pos - 1).Trim();
                pos = end + 1;

                if (expr.StartsWith("if(") && expr.EndsWith(")"))
                {
                    var test = IsTrue(expr.Substring(3, expr.Length - 4).Trim());
                    open.Push((on, test));
                    on = on && test;
                }
                else if (expr == "else" || expr == "endif")
                {
                    if (open.Count == 0) throw new FormatException($"Template: ${expr}$ without $if$.");
                    var (outerOn, taken) = expr == "else" ? open.Peek() : open.Pop();
                    on = expr == "else" ? outerOn && !taken : outerOn;
                }
                else if (on)
                {
                    sb.Append(Resolve(expr));
                }
            }
            if (open.Count > 0) throw new FormatException("Template: $if$ without $endif$.");
            return sb.ToString();
        }

        private bool IsTrue(string condition)
        {
            var negate = condition.StartsWith("!");
            var value = Resolve(negate ? condition.Substring(1).Trim() : condition);
            var result = value is bool b ? b : value != null;
            return negate ? !result : result;
        }

        /// <summary>
        /// name or name.Property.Property...; a missing attribute or a null on the way gives null.
        /// </summary>
        private object Resolve(string path)
        {
            var parts = path.Split('.');
            _attributes.TryGetValue(parts[0], out var value);
            for (var i = 1; i < parts.Length && value != null; i++)
            {
                var property = value.GetType().GetProperty(parts[i]);
                if (property == null)
                    throw new InvalidOperationException($"Template: {value.GetType().Name} has no property '{parts[i]}'.");
                value = property.GetValue(value, null);
            }
            return value;
        }
    }
}
