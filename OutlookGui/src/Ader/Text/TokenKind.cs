namespace Ader.Text
{
  /// <summary>
  /// The kinds of token a <see cref="StringTokenizer"/> returns.
  /// </summary>
  public enum TokenKind
  {
    Unknown,
    Word,
    Number,
    QuotedString,
    WhiteSpace,
    Symbol,
    EOL,
    EOF
  }
}
