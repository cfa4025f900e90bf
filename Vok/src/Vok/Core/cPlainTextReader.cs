/*
 * Abstract line reader whose subclasses supply line reading, stream position, end-of-stream test
 * and closing; ReadLinePlain exposes the protected ReadLine to the assembly.
 */
using cOS = Vok.Core.cOS;
using gIO = Vok.Core.gIO;

namespace Vok.Core {
  public abstract class cPlainTextReader {
    protected abstract string ReadLine();
    public abstract long BaseStreamPosition { get; }
    internal string ReadLinePlain() {
      return ReadLine();
    }
    protected internal abstract bool EndOfStream { get; }
    public abstract void Close();
    public abstract void Dispose();
  }

}
