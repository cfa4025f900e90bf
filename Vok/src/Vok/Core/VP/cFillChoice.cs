/*
 * Holds one answer option for a gap: its text and an optional signature. Save writes the text and
 * then the signature as a string, with an empty string standing for no signature. Load reads the
 * two strings in the same order, turns an empty signature back into null, and converts text from
 * files older than version 40102.
 */
using Vok.Core.VEntry;


namespace Vok.Core.VP {

  internal class cFillChoice {

    #region Fields

    internal const int miREQ_VERSION = 30000;
    internal string              msVText;
    internal cVMedsSignature     mVMedsSignature;

    #endregion

    internal cFillChoice(string vsVText, cVMedsSignature vVMedsSignature)
    {
      this.msVText = vsVText;
      this.mVMedsSignature = vVMedsSignature;
    }

    internal cFillChoice(cDataReader vDrd)
    {
      this.Load(vDrd);
    }

    internal cFillChoice(cFillChoice vSource)
    {
      this.CopyFrom(vSource);
    }

    internal void CopyFrom(cFillChoice vSource)
    {
      this.msVText = vSource.msVText;
      this.mVMedsSignature = vSource.mVMedsSignature == null ? null : new cVMedsSignature(vSource.mVMedsSignature);
    }

    internal void Save(cDataWriter vDwr)
    {
      vDwr.Write(this.msVText);
      string lsRoot = this.mVMedsSignature == null ? "" : this.mVMedsSignature.ToStringV();
      vDwr.Write(lsRoot);
    }

    internal void Load(cDataReader vDrd)
    {
      this.msVText = vDrd.ReadString();

      // Files older than version 40102 store the text in an older form, so it is converted before
      // use.
      if (vDrd.FileVersion < 40102) {
        this.msVText = cVDataVT4.ConvertToVT7(this.msVText, true);
      }

      string lsRoot = vDrd.ReadString();
      this.mVMedsSignature = string.IsNullOrEmpty(lsRoot) ? null : new cVMedsSignature(lsRoot);
    }
  }
}
