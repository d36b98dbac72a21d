// Stand-in for the Design.Editor HTML editor control used by frmShare. The real control edits
// HTML in a browser engine; Mono's WebBrowser has none, so this one edits the body's HTML in a
// text box and hands Document.Body.InnerHtml out through Mono's own HtmlDocument.
using System;
using System.Drawing;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Design
{
    public enum FontSize { NA = 0, Size1 = 1, Size2 = 2, Size3 = 3, Size4 = 4, Size5 = 5, Size6 = 6, Size7 = 7 }

    public class Editor : UserControl
    {
        static readonly float[] points = { 10, 8, 10, 12, 14, 18, 24, 36 };
        readonly TextBox body = new TextBox();
        FontSize fontSize = FontSize.Size2;

        public Editor()
        {
            body.Multiline = true;
            body.ScrollBars = ScrollBars.Both;
            body.AcceptsReturn = true;
            body.AcceptsTab = true;
            body.Dock = DockStyle.Fill;
            Controls.Add(body);
        }

        /// <summary>The whole page; setting it shows and edits the part inside its body.</summary>
        public string DocumentText
        {
            get { return "<html><body>" + BodyHtml + "</body></html>"; }
            set
            {
                Match m = Regex.Match(value ?? "", "<body[^>]*>(.*)</body>", RegexOptions.Singleline | RegexOptions.IgnoreCase);
                BodyHtml = m.Success ? m.Groups[1].Value : value;
            }
        }

        public string BodyHtml
        {
            get { return body.Text; }
            set { body.Text = value ?? ""; }
        }

        public string BodyText
        {
            get { return System.Net.WebUtility.HtmlDecode(Regex.Replace(BodyHtml, "<[^>]*>", "")); }
            set { BodyHtml = System.Net.WebUtility.HtmlEncode(value ?? ""); }
        }

        public Color EditorBackColor
        {
            get { return body.BackColor; }
            set { body.BackColor = value; }
        }

        public Color EditorForeColor
        {
            get { return body.ForeColor; }
            set { body.ForeColor = value; }
        }

        public FontSize FontSize
        {
            get { return fontSize; }
            set
            {
                fontSize = value;
                body.Font = new Font(body.Font.FontFamily, points[(int)value]);
            }
        }

        /// <summary>The page as a WinForms HtmlDocument whose Body.InnerHtml is the body being edited.</summary>
        public HtmlDocument Document
        {
            get
            {
                Type document = Type.GetType("Mono.WebBrowser.DOM.IDocument, Mono.WebBrowser");
                object dom = new DomNode(document, this).GetTransparentProxy();
                foreach (ConstructorInfo ctor in typeof(HtmlDocument).GetConstructors(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public))
                {
                    ParameterInfo[] p = ctor.GetParameters();
                    if (p.Length > 0 && p[p.Length - 1].ParameterType == document)
                    {
                        object[] args = new object[p.Length];
                        args[p.Length - 1] = dom;
                        return (HtmlDocument)ctor.Invoke(args);
                    }
                }
                return null;
            }
        }

        /// <summary>A DOM node of Mono's browser interfaces answering the body and its HTML.</summary>
        class DomNode : RealProxy
        {
            readonly Editor editor;

            public DomNode(Type type, Editor editor) : base(type)
            {
                this.editor = editor;
            }

            /// <summary>
            /// Only Body and InnerHTML are answered. Every other DOM member gives null or a value
            /// type's default, where a browser's DOM gives real values. Setting InnerHTML leaves
            /// the text box unchanged.
            /// </summary>
            public override IMessage Invoke(IMessage msg)
            {
                IMethodCallMessage call = (IMethodCallMessage)msg;
                Type returns = ((MethodInfo)call.MethodBase).ReturnType;
                object result = null;
                if (call.MethodName == "get_Body")
                {
                    result = new DomNode(returns, editor).GetTransparentProxy();
                }
                else if (call.MethodName == "get_InnerHTML")
                {
                    result = editor.BodyHtml;
                }
                else if (returns.IsValueType && returns != typeof(void))
                {
                    result = Activator.CreateInstance(returns);
                }
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }
    }
}
