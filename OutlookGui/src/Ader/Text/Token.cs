namespace Ader.Text
{
  /// <summary>
  /// Describes a single lexical token.
  /// </summary>
  public class Token
  {
    /// <summary>
    /// Set only in the constructor and read only through getters, so a token never changes once
    /// built.
    /// </summary>
    private int line;
    private int column;
    private string value;
    private TokenKind kind;

    /// <summary>
    /// Initializes a new instance of the <see cref="Ader.Text.Token"/> class.
    /// </summary>
    /// <param name="kind">Token kind.</param>
    /// <param name="value">Token value.</param>
    /// <param name="line">Line number.</param>
    /// <param name="column">Column number.</param>
    public Token( TokenKind kind, string value, int line, int column )
    {
      // Arguments are stored unchecked: value may be null, and line or column may be any int.
      this.kind = kind;
      // The parameters shadow the fields, so dropping "this." would assign each parameter to
      // itself.
      this.value = value;
      this.line = line;
      this.column = column;
    }

    /// <value>
    /// <para>
    /// Gets the column number.
    /// </para>
    /// </value>
    public int Column
    {
      get { return column; }
    }

    /// <value>
    /// <para>
    /// Gets the token kind.
    /// </para>
    /// </value>
    public TokenKind Kind
    {
      get { return kind; }
    }

    /// <value>
    /// <para>
    /// Gets the line number.
    /// </para>
    /// </value>
    public int Line
    {
      get { return line; }
    }

    /// <value>
    /// <para>
    /// Gets the token value.
    /// </para>
    /// </value>
    public string Value
    {
      get { return value; }
    }
  }
}
