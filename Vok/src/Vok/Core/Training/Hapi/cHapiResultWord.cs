/*
 * Stores one recognised word with its quality and, when the long constructor is used, its time
 * span and the inclusive range of its phones in cHapiResult.mPhons.
 */
namespace Vok.Core.Training.Hapi {
  internal class cHapiResultWord {
    internal string msText;
    internal int miIVPhon;
    internal int miIWord;
    internal int miIVar;
    internal short mhQual;
    internal int miMSecMin;
    internal int miMSecMax;
    internal int mjPhonMin;
    internal int mjPhonMax;

    /// <summary>
    /// Unknown times and phone bounds are set to -1, which makes ImproveSpatiumResults skip this
    /// word.
    /// </summary>
    internal cHapiResultWord (string vsText, short vhQual) {
      this.msText = vsText;
      this.miIVPhon = 0;
      this.miIWord = 0;
      this.miIVar = 0;
      this.mhQual = vhQual;
      this.miMSecMin = -1;
      this.miMSecMax = -1;
      this.mjPhonMin = -1;
      this.mjPhonMax = -1;
    }

    internal cHapiResultWord (string vsText, int viIVPhon, int viIWord, int viIVar, short vhQual, int viMSecMin, int viMSecMax, int vjPhonMin, int vjPhonMax) {
      this.msText = vsText;
      this.miIVPhon = viIVPhon;
      this.miIWord = viIWord;
      this.miIVar = viIVar;
      this.mhQual = vhQual;
      this.miMSecMin = viMSecMin;
      this.miMSecMax = viMSecMax;
      this.mjPhonMin = vjPhonMin;
      this.mjPhonMax = vjPhonMax;
    }
  }
}
