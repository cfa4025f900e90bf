/*
 * Holds the switches for exporting a vocabulary file to internal wiki markup. These are a markup
 * level, side flags for words, phrases, additions and media, per-word-type flags for additions and
 * media, a category switch and a list of category names to leave out. The parameterless
 * constructor turns everything on. The cVF constructor starts from that and tunes it to the file:
 * phrases are enabled only if some entry contains one, and the level and ignored categories depend
 * on the file's train-file name.
 */
using System;
using System.Collections.Generic;
using Vok.Core.VF;
using Vok.Core.VEntry;

namespace Vok.Core.Online.Wiki {
  // Export options for INTERNAL Wiki Markup
  internal class
cWikiExportOpt {
    internal enum
  nType { Normal, Complex, ComplexUseVocCapt }
    internal nType
  meType = nType.Normal;
    
    internal bool mbCats;
    
    // This version supports asymmetric export properties.
    // Wrd with flags.
    internal bool[] mbWrd =
  { false, false, false }; // 0 not used
    /// <summary>
    /// As with mbWrd, only indexes 1 and 2 are ever set or read here and in the Any properties.
    /// </summary>
    internal bool[] mbPhr =
  { false, false, false };
    internal bool[] mbAdd =
  { false, false, false };
    internal bool[] mbMed =
  { false, false, false }; // Must be Med, not Media: It is very
    // different from cMedium.
    // Additional per WordType flags.
    internal bool[] mbAddType =
  { false, false, false, false, false };
    /// <summary>
    /// Five per-word-type slots, indexes 0 to 4, all switched on by SetPrefs.
    /// </summary>
    internal bool[] mbMedType =
  { false, false, false, false, false };
    
    internal
List<string> mIgnoreCats = new List<string>();
    
    internal
cWikiExportOpt() { SetPrefs(); }
    internal cWikiExportOpt(
  cVF vVF) { SetPrefs(vVF); }
    /// <summary>
    /// Resets every option to on, with Normal level and no ignored categories, so a reused object
    /// loses its earlier settings.
    /// </summary>
    internal void SetPrefs() {
      meType = nType.Normal;
      for (int i = 1; i <= 2; i++) {
        mbWrd[i] = true;
        mbPhr[i] = true;
        mbAdd[i] = true;
        mbMed[i] = true;
      }
      for (int j = 0; j < 5; j++) {
        mbAddType[j] = true;
        mbMedType[j] = true;
      }
      mbCats = true;
      mIgnoreCats.Clear();
    }
    internal void SetPrefs(cVF
  vVF) {
      // The reset runs first, so the file-specific cases below only override it; anything a case
      // leaves alone keeps the reset value.
      SetPrefs();
      bool
        bPhr = false
      ;
      // Stops at the first entry with a phrase in either side; one such entry turns phrase export
      // on for both sides.
      foreach (cVoc Voc in
  vVF.Vocs) {
        if (cVData.VTextContainsPhr(Voc . VEntry1) || cVData.VTextContainsPhr(
          Voc . VEntry2)) {bPhr = true; break;}
      }
      mbWrd[1] = true;
      mbWrd[2] = true;
      mbPhr[1] = bPhr;
      mbPhr[2] = bPhr;
      mbMed[1] = true;
      mbMed[2] = true;
      mbAdd[1] = true;
      mbAdd[2] = true;
      mIgnoreCats.Clear();
      // Exact, case-sensitive match on the train-file name. The two named sets get the
      // ComplexUseVocCapt level and a fixed ignore list, and the first also turns off additions
      // and media on both sides.
      switch (
        vVF.msTrainFile) {
        // All kinds of custom settings for export of specific vocabulary sets:
        case "Heb-Stä-20050315-120000-VR":
          meType = nType. ComplexUseVocCapt;
          mIgnoreCats.AddRange(new string[] {"",
            "Z01_AT_grob", "Z02_AT_fein", "Z03_Tora", "Z04_Genesis",
            "Z05_VordProph", "Z06_HintProph", "Z07_Jesaja", "Z08_Jeremia",
            "Z09_Hesekiel", "Z10_Dodekapr", "Z11_Schriften", "Z12_HiPsSprPred",
            "Z13_Psalmen", "Z14_Festrollen"
          });
          mbAdd[1] = false;
          mbAdd[2] = false;
          mbMed[1] = false;
          mbMed[2] = false;
          break;
        case "Gri-Reh-20050315-120000-VR":
          meType = nType.ComplexUseVocCapt;
          mIgnoreCats.AddRange(
            new string[] {"",
              "Z01_NT_grob", "Z02_NT_fein", "Z03_Gesch", "Z04_SynoptEv", "Z05_LkApg",
              "Z06_Matthäus", "Z07_Markus", "Z08_Lukas", "Z09_Johannes", "Z10_Apg", "Z11_Briefe",
              "Z12_PaulusBr", "Z13_PlsUnumstr", "Z14_PlsUmstr", "Z15_PastBr", "Z16_HebrBr",
              "Z17_KathBr", "Z18_JohBr", "Z19_JohSchr", "Z20_Offb"
            });
          break;
        default:
          // Any other file takes the level its common styles require, with Normal passed in.
          meType = vVF.StysCommon. RequiredWikiExportOptType(nType.Normal);
          break;
      }
      
      int n = vVF.mFieldListsSet.mToc.TableCount;
    }
    internal bool IgnoreCat(string vsName) {
      return mIgnoreCats.Contains(vsName);
    }
    internal bool AnyWrd_UNUSED { get {
      return
        mbWrd[1] || mbWrd[2];
      } }
    internal bool AnyPhr { get {
      return
        mbPhr[1] || mbPhr[2];
      } }
    // NOTE: Add and Med belong to Wrd.
    internal bool AnyAdd { get {
      return
        mbAdd[1] || mbAdd[2];
      } }
    internal bool AnyMed_UNUSED { get {
      return
        mbMed[1] || mbMed[2];
      } }
    /// <summary>
    /// Returns the later enum member, since Normal &lt; Complex &lt; ComplexUseVocCapt, e.g.
    /// Complex and Normal give Complex.
    /// </summary>
    internal static nType MaxRequiredType(
      nType veType1, nType veType2) {
      if (veType1 > veType2) return veType1; else return veType2;
    }
  }
}
