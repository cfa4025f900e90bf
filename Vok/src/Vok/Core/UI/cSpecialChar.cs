/*
 * Wraps one character, where '\0', the default, means there is none.
 */
namespace Vok.Core.UI
{
  public class cSpecialChar
  {
    internal cSpecialChar( char vaChar = '\x0', int viCharSet = 0)
    {
      maChar = vaChar;
    }

    public bool HasChar
    {
      get { return (maChar != '\0'); }
    }

    public char maChar;
  }
}
