/*
 * Checks StringTokenizer by collecting every token of one mixed string. The token values joined
 * back give the text unchanged, and each token kind is recognised. Setting IgnoreWhiteSpace drops
 * white space but keeps line ends.
 */
using System.Collections.Generic;
using System.Linq;
using Ader.Text;
using Xunit;

namespace OutlookGui.Tests
{
    public class TokenizerTests
    {
        /// <summary>
        /// Collects tokens up to and including the EOF token, since the loop tests its condition
        /// after each add; input that never yields EOF keeps the loop running.
        /// </summary>
        static List<Token> Tokens(string text, bool ignoreWhiteSpace)
        {
            StringTokenizer tokenizer = new StringTokenizer(text);
            tokenizer.IgnoreWhiteSpace = ignoreWhiteSpace;
            List<Token> tokens = new List<Token>();
            do
            {
                tokens.Add(tokenizer.Next());
            }
            while (tokens.Last().Kind != TokenKind.EOF);
            return tokens;
        }

        [Fact]
        public void SplitsSymbolsLineEndsWhiteSpaceAndQuotedStringsAndGivesTheTextBack()
        {
            string text = "bob@x.example; Sales\r\nHYPERLINK  \"http://a.example/x y\" 42\tend";
            List<Token> tokens = Tokens(text, false);

            // Joining all values must give back the input, so no character is lost or doubled
            // between tokens.
            Assert.Equal(text, string.Concat(tokens.Select(t => t.Value)));
            Assert.Contains(tokens, t => t.Kind == TokenKind.Symbol && t.Value == ";");
            Assert.Single(tokens, t => t.Kind == TokenKind.EOL);
            Assert.Equal("\r\n", tokens.Single(t => t.Kind == TokenKind.EOL).Value);
            Assert.Contains(tokens, t => t.Kind == TokenKind.QuotedString && t.Value == "\"http://a.example/x y\"");
            Assert.Contains(tokens, t => t.Kind == TokenKind.WhiteSpace && t.Value == "  ");
            Assert.Contains(tokens, t => t.Kind == TokenKind.Number && t.Value == "42");
            Assert.Equal("HYPERLINK", tokens.First(t => t.Line == 2).Value);
            Assert.Equal(TokenKind.EOF, tokens.Last().Kind);
            Assert.Equal("", tokens.Last().Value);

            List<Token> skipped = Tokens(text, true);
            // With white space skipped, the values no longer join back to the text, so only the
            // kinds are checked.
            Assert.DoesNotContain(skipped, t => t.Kind == TokenKind.WhiteSpace);
            Assert.Contains(skipped, t => t.Kind == TokenKind.EOL);
        }
    }
}
