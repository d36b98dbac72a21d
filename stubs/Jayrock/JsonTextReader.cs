// Stand-in for Jayrock.Json's JsonTextReader: a token reader over JSON text. Each member name,
// value, '{', '[', '}' and ']' is one token; ',' and ':' only separate. Text outside quotes that
// is not JSON (an HTML page, say) reads as tokens split at whitespace and JSON punctuation.
using System.IO;
using System.Text;

namespace Jayrock.Json
{
    public class JsonTextReader
    {
        readonly TextReader reader;
        string text;
        string tokenClass = "BOF";

        public JsonTextReader(TextReader reader)
        {
            this.reader = reader;
        }

        /// <summary>The current token's text: a string's unescaped value, a number or literal as written.</summary>
        public string Text { get { return text; } }

        /// <summary>Moves to the next token; false at the end of the text.</summary>
        public bool Read()
        {
            int c = reader.Read();
            while (c != -1 && (char.IsWhiteSpace((char)c) || c == ',' || c == ':'))
            {
                c = reader.Read();
            }
            if (c == -1)
            {
                text = null;
                tokenClass = "EOF";
                return false;
            }
            switch (c)
            {
                case '{': return Token("{", "Object");
                case '[': return Token("[", "Array");
                case '}': return Token("}", "EndObject");
                case ']': return Token("]", "EndArray");
                case '"': return Token(ReadString(), "String");
            }
            StringBuilder sb = new StringBuilder().Append((char)c);
            while (reader.Peek() != -1 && !char.IsWhiteSpace((char)reader.Peek()) && "{}[],:\"".IndexOf((char)reader.Peek()) < 0)
            {
                sb.Append((char)reader.Read());
            }
            string value = sb.ToString();
            return Token(value, value == "true" || value == "false" ? "Boolean" : value == "null" ? "Null" : char.IsDigit(value[0]) || value[0] == '-' ? "Number" : "Text");
        }

        bool Token(string value, string kind)
        {
            text = value;
            tokenClass = kind;
            return true;
        }

        string ReadString()
        {
            StringBuilder sb = new StringBuilder();
            for (int c = reader.Read(); c != -1 && c != '"'; c = reader.Read())
            {
                if (c != '\\')
                {
                    sb.Append((char)c);
                    continue;
                }
                c = reader.Read();
                switch (c)
                {
                    case 'n': sb.Append('\n'); break;
                    case 'r': sb.Append('\r'); break;
                    case 't': sb.Append('\t'); break;
                    case 'b': sb.Append('\b'); break;
                    case 'f': sb.Append('\f'); break;
                    case 'u':
                        char[] hex = new char[4];
                        reader.Read(hex, 0, 4);
                        sb.Append((char)System.Convert.ToInt32(new string(hex), 16));
                        break;
                    case -1: break;
                    default: sb.Append((char)c); break;
                }
            }
            return sb.ToString();
        }

        /// <summary>The current token's class: Object, EndObject, Array, EndArray, String, Number, Boolean, Null, Text, or EOF.</summary>
        public override string ToString()
        {
            return tokenClass;
        }
    }
}
