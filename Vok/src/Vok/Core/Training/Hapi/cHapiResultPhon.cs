/*
 * Stores one recognised phone: its label in three notations, its quality score, its start and end
 * time in milliseconds and the index of its word. The colour and pixel fields are filled in by
 * cHapiResult.Paint and read by its later drawing steps and its click handling.
 */
using System.Drawing;

namespace Vok.Core.Training.Hapi {
  internal class cHapiResultPhon {
    private string msPhonHapi;
    private string msPhonIpa;
    private string msPhonSimplified;

    internal short mhQual;
    internal int miMin_ms;
    internal int miMax_ms;
    internal int miWord;

    internal Color moQualCol;
    internal int miXMin_px;
    internal int miXMax_px;

    internal double Min_s { // Time from file
      get {
        return miMin_ms / 1000.0;
      }
    }

    internal double Max_s { // Time from file
      get {
        return miMax_ms / 1000.0;
      }
    }

    internal string CaptHapi {
      get {
        return msPhonHapi;
      }
    }
    internal string CaptIpa {
      get {
        return msPhonIpa;
      }
    }
    internal string CaptSimplified {
      get {
        return msPhonSimplified;
      }
    }

    /// <summary>
    /// The label "sp" marks a pause phone, whose score ImproveSpatiumResults may raise and which
    /// Paint marks with a tick.
    /// </summary>
    internal bool IsHapiPhonSpatium {
      get {
        return msPhonHapi == "sp";
      }
    }

    internal cHapiResultPhon (string vsPhonHapi, string vsPhonIpa, string vsPhonSimplified, short vhQual, int viMin_ms, int viMax_ms, int viWord) {
      this.msPhonHapi = vsPhonHapi;
      this.msPhonIpa = vsPhonIpa;
      this.msPhonSimplified = vsPhonSimplified;
      this.mhQual = vhQual;
      this.miMin_ms = viMin_ms;
      this.miMax_ms = viMax_ms;
      this.miWord = viWord;
    }
  }
}
