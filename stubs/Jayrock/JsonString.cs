// Stand-in for Jayrock.Json's JsonString: quoting a string as a JSON string literal.
using System.Text;

namespace Jayrock.Json
{
    public sealed class JsonString
    {
        JsonString()
        {
        }

        public static string Enquote(string s)
        {
            StringBuilder sb = new StringBuilder("\"");
            foreach (char c in s ?? "")
            {
                switch (c)
                {
                    case '"': sb.Append("\\\""); break;
                    case '\\': sb.Append("\\\\"); break;
                    case '\n': sb.Append("\\n"); break;
                    case '\r': sb.Append("\\r"); break;
                    case '\t': sb.Append("\\t"); break;
                    case '\b': sb.Append("\\b"); break;
                    case '\f': sb.Append("\\f"); break;
                    default:
                        if (c < ' ')
                        {
                            sb.Append("\\u").Append(((int)c).ToString("x4"));
                        }
                        else
                        {
                            sb.Append(c);
                        }
                        break;
                }
            }
            return sb.Append('"').ToString();
        }
    }
}

namespace Jayrock.Json.Conversion
{
    /// <summary>The conversion namespace the add-in's files import; they call nothing in it.</summary>
    public sealed class JsonConvert
    {
        JsonConvert()
        {
        }
    }
}
