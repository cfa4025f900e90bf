namespace Vok.Core.Export.Text {
  /// <summary>
  /// A fault in the layout of a text import: the message and the part of the layout to mark. A
  /// start below 0 marks nothing.</summary>
  public class cTextImportError {

    public string Message { get; private set; }

    public int SelStart { get; private set; }

    public int SelLength { get; private set; }

    internal cTextImportError(string vsMsg, int viSelStart, int viSelLength) {
      Message = vsMsg;
      SelStart = viSelStart;
      SelLength = viSelLength;
    }

  }
}
