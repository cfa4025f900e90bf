/*
 * Pairs a prefix string with a text-file field, both kept exactly as passed to the constructor.
 */
namespace Vok.Core.Export.Text {
  class cTextExportElem {

    internal string msPrefix;
    internal cTextFileField mField;

    internal cTextExportElem(string vsPrefix, cTextFileField vField) {
      msPrefix = vsPrefix;
      mField = vField;
    }
  }
}
