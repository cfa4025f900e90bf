/*
 * Holds one accepted answer for a gap: its text, a group number, an optional signature and whether
 * it came from an external entry. Save writes these four fields in order, with an empty string for
 * a missing signature. Load reads them in the same order and adapts older files.
 */
using Vok.Core.VEntry;


namespace Vok.Core.VP {

  internal class cFillRight {

    #region Fields

    internal const int miREQ_VERSION = 30000;

    internal string              msVTextCont;
    internal int                 miGroup;
    internal cVMedsSignature     mVMedsSignature;
    internal bool                mbFromExternalEntry;

    #endregion

    internal cFillRight(string vsVTextCont, cVMedsSignature vVMedsSignature, int viGroup, bool vbFromExternalEntry)
    {
      this.msVTextCont = vsVTextCont;
      this.mVMedsSignature = vVMedsSignature;
      this.miGroup = viGroup;
      this.mbFromExternalEntry = vbFromExternalEntry;
    }

    /// <summary>
    /// Leaves the text and signature null, the group 0 and the flag false. The caller must fill
    /// them.
    /// </summary>
    internal cFillRight()
    {
    }

    internal cFillRight(cFillRight vSource)
    {
      this.CopyFrom(vSource);
    }

    internal cFillRight(cDataReader vDrd)
    {
      this.Load(vDrd);
    }

    internal void CopyFrom(cFillRight vSource)
    {
      this.msVTextCont = vSource.msVTextCont;
      this.miGroup = vSource.miGroup;
      this.mVMedsSignature = vSource.mVMedsSignature == null ? null : new cVMedsSignature(vSource.mVMedsSignature);
      this.mbFromExternalEntry = vSource.mbFromExternalEntry;
    }

    internal void Save(cDataWriter vDwr)
    {
      vDwr.Write(this.msVTextCont);
      vDwr.Write(this.miGroup);
      vDwr.Write(this.mVMedsSignature == null ? "" : this.mVMedsSignature.ToStringV());
      vDwr.Write(this.mbFromExternalEntry);
    }

    internal void Load(cDataReader vDrd)
    {
      this.msVTextCont = vDrd.ReadString();

      // Files older than version 40102 have their separators removed with NoSepText first, and the
      // text is then converted to the current form.
      if (vDrd.FileVersion < 40102) {
        this.msVTextCont = cVDataVT4.NoSepText(this.msVTextCont);
        this.msVTextCont = cVDataVT4.ConvertToVT7(this.msVTextCont, true);
      }

      this.miGroup = vDrd.ReadInt32();
      string lsRoot = vDrd.ReadString();
      this.mVMedsSignature = string.IsNullOrEmpty(lsRoot) ? null : new cVMedsSignature(lsRoot);

      // Files older than version 30023 do not contain this flag, so nothing is read and it
      // defaults to false.
      if (vDrd.FileVersion < 30023) {
        this.mbFromExternalEntry = false;
      }
      else {
        this.mbFromExternalEntry = vDrd.ReadBool();
      }
    }
  }
}
