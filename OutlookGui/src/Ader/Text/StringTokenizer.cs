namespace Ader.Text
{
  /// <summary>
  /// Splits a text into words, numbers, quoted strings, runs of white space, line ends and
  /// one-character symbols. The values of all tokens, white space included, put together give
  /// back the text.
  /// </summary>
  public class StringTokenizer
  {
    private const string symbols = "=+-/,.*~!@#$%^&(){}[]:;<>?|\\'`";

    private string data;
    private int pos;
    private int line;
    private int column;
    private bool ignoreWhiteSpace;

    /// <summary>
    /// Initializes a new instance of the <see cref="Ader.Text.StringTokenizer"/> class.
    /// </summary>
    /// <param name="data">The text to split.</param>
    public StringTokenizer( string data )
    {
      this.data = data ?? "";
      this.pos = 0;
      this.line = 1;
      this.column = 1;
      this.ignoreWhiteSpace = false;
    }

    /// <value>
    /// <para>
    /// Gets or sets whether runs of spaces and tabs are skipped instead of returned.
    /// </para>
    /// </value>
    public bool IgnoreWhiteSpace
    {
      get { return ignoreWhiteSpace; }
      set { ignoreWhiteSpace = value; }
    }

    /// <summary>
    /// Returns the next token; at the end of the text, a token of kind EOF with an empty value.
    /// </summary>
    public Token Next()
    {
      while ( true )
      {
        Token token = ReadToken();
        if ( token.Kind != TokenKind.WhiteSpace || !ignoreWhiteSpace )
          return token;
      }
    }

    private Token ReadToken()
    {
      int start = pos;
      int startLine = line;
      int startColumn = column;
      if ( pos >= data.Length )
        return new Token( TokenKind.EOF, "", line, column );

      char ch = data[pos];
      TokenKind kind;
      if ( ch == '\r' || ch == '\n' )
      {
        pos += ( ch == '\r' && pos + 1 < data.Length && data[pos + 1] == '\n' ) ? 2 : 1;
        line++;
        column = 1;
        return new Token( TokenKind.EOL, data.Substring( start, pos - start ), startLine, startColumn );
      }
      if ( ch == ' ' || ch == '\t' )
      {
        kind = TokenKind.WhiteSpace;
        while ( pos < data.Length && ( data[pos] == ' ' || data[pos] == '\t' ) )
          pos++;
      }
      else if ( ch == '"' )
      {
        kind = TokenKind.QuotedString;
        pos = data.IndexOf( '"', pos + 1 );
        pos = pos < 0 ? data.Length : pos + 1;
      }
      else if ( char.IsDigit( ch ) )
      {
        kind = TokenKind.Number;
        while ( pos < data.Length && ( char.IsDigit( data[pos] ) || ( data[pos] == '.' && pos + 1 < data.Length && char.IsDigit( data[pos + 1] ) ) ) )
          pos++;
      }
      else if ( char.IsLetter( ch ) || ch == '_' )
      {
        kind = TokenKind.Word;
        while ( pos < data.Length && ( char.IsLetterOrDigit( data[pos] ) || data[pos] == '_' ) )
          pos++;
      }
      else
      {
        kind = symbols.IndexOf( ch ) >= 0 ? TokenKind.Symbol : TokenKind.Unknown;
        pos++;
      }

      string value = data.Substring( start, pos - start );
      // A quoted string may run over line ends; keep the line count right after it.
      foreach ( char c in value )
      {
        if ( c == '\n' )
        {
          line++;
          column = 1;
        }
        else
          column++;
      }
      return new Token( kind, value, startLine, startColumn );
    }
  }
}
