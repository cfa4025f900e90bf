/*
 * Produces altered, misspelled variants of a text by applying replacement patterns that are
 * grouped per language into up to three levels. cSpellWrong keeps an ordered list of
 * cSpellWrongLang entries, and the first entry is the fallback language. The list is filled on the
 * first SpellWrong call, either from a data file through Load or from the built-in tables in
 * SetPrefs. SpellWrong picks the language entry and passes it with the text to cSpellWrongArgs. It
 * then repeatedly resets, modifies and hashes that text until it has collected the requested
 * number of results. Save and Load write and read the same layout of counts, index ranges and
 * search/modify pairs.
 */
using System.Collections.Generic;
using System.Text;
using Vok.Core.Lang;
using Vok.Core.User;
using Vok.Core.VEntry;
using Vok.Core.VEntry.Sty;

namespace Vok.Core.VP
{
  /// <summary>
  /// Owns the language pattern tables and runs the variant generation over them; the tables stay
  /// empty until Load or SetPrefs fills them.
  /// </summary>
  public class cSpellWrong
  {
    /// <summary>
    /// Passed to the data writer as the required file version when saving.
    /// </summary>
    internal const int miREQ_VERSION = 30000;
    /// <summary>
    /// Upper bound for levels per language: AddLevel asserts against it, Save writes it minus one,
    /// and SpellWrong cycles its level index below it.
    /// </summary>
    internal const int miLEVEL_COUNT_MAX = 3;
    /// <summary>
    /// Order matters: GetSpellWrongLang never matches index 0 by name and returns it as the
    /// fallback, so the first entry added must be the generic one.
    /// </summary>
    private List<cSpellWrongLang> mLangs = new List<cSpellWrongLang>();

    public cSpellWrong()
      : base()
    { }

    #region wEntry.mSpellwrong
    /// <summary>
    /// Requests exactly one variant and unwraps it; null comes back when SpellWrong returns null or
    /// an empty array.
    /// </summary>
    internal cVBits SpellWrongFirstResult(cVBits vVBits, cLanguage vLang, int viNMisMin,
                                          int viNMisMax, cStys vStys, cUI vUI)
    {
      cVBits[] lVBits = SpellWrong(vVBits, vLang, viNMisMin, viNMisMax, 1, vStys, vUI);
      if (lVBits != null && lVBits.Length != 0)
      {
        return lVBits[0];
      }
      return null;
    }
    /// <summary>
    /// Returns viNResults variants of vVBits, each made from a fresh copy of the original with a
    /// random number of pattern changes between viNMisMin and viNMisMax. Distinct texts are
    /// preferred, but duplicates are accepted once enough attempts have failed, so the loop always
    /// ends.
    /// </summary>
    internal cVBits[] SpellWrong(cVBits vVBits, cLanguage vLang, int viNMisMin,
                                 int viNMisMax, int viNResults, cStys vStys, cUI vUI)
    {
      // Callers get null here rather than an empty array and must check for it.
      if (vVBits == null || vVBits.IsEmpty || viNResults <= 0)
      {
        return null;
      }
      // Patterns are loaded lazily on first use; if the file is missing or gives no patterns,
      // built-in defaults are installed instead.
      if (mLangs.Count == 0)
      {
        //  inits only the first time
        Load(gM.mInstallInfo, true, vUI);
        if (mLangs.Count == 0) { SetPrefs(); }
      }

      // mLangs is non-empty at this point because of the loading step above, which
      // GetSpellWrongLang relies on when it falls back to index 0.
      cSpellWrongLang lLangWrong = GetSpellWrongLang(vLang);
      // Both flags are computed once from the style list and handed to cSpellWrongArgs together
      // with the chosen language entry.
      bool IS_OLD_GREEK = lLangWrong.IsOldGreek(vStys);
      bool IS_OLD_HEBREW = lLangWrong.IsOldHebrew(vStys);

      cSpellWrongArgs.cSpellWrongChars lChars = new cSpellWrongArgs.cSpellWrongChars(vUI: vUI);
      // The level is not reset between attempts, so each new attempt starts at the level where the
      // previous attempt stopped; this varies which patterns get applied first.
      int lLevel = 0;
      cSpellWrongArgs lSpellWrongArgs = new cSpellWrongArgs(lLangWrong, IS_OLD_GREEK,
                                                            IS_OLD_HEBREW, lChars,
                                                            vVBits, lLevel);
      //---
      //  nicht aus den Augen verlieren: den in AInh enthaltenen Ausgangstext sichern!
      lSpellWrongArgs.ResetToOriginal();

      // Holds the hashes of every accepted text plus the original, so a result identical to the
      // input counts as already present.
      List<long> llStrings = new List<long>();
      //  den Ausgangsstring als bereits vorhanden klassifizieren:
      llStrings.Add(lSpellWrongArgs.Hash);

      List<cVBits> llVBitss = new List<cVBits>(viNResults);
      //  Anzahl der bereits gefundenen Loesungen
      int jNLoesFound = 0;
      // Counts only rejected attempts; it never resets, and it is what eventually forces
      // acceptance in the check below.
      int jNTries = 0;
      //---
      do
      {
        // Each attempt restarts from the original text with no errors and no levels visited.
        int lNLevels = 0;
        lSpellWrongArgs.ResetToOriginal();
        int lNErrors = 0;
        //  number of desired errors
        int jErrorsDesired = gV.RndInt(viNMisMin, viNMisMax);
        // The inner loop runs at most four passes: lNLevels reaches 4 after the fourth, so the
        // level where the attempt started is visited a second time if the error target has not
        // been met. It stops earlier once enough errors are made.
        do
        {
          // Applies patterns of the current level until that level runs out or the target is
          // reached; only successful modifications count as errors.
          while (lSpellWrongArgs.HasMorePatterns && lNErrors < jErrorsDesired)
          {
            if (lSpellWrongArgs.ModifyText())
            {
              lNErrors++;
            }
          }
          lNLevels++;
          //  take the next level
          lLevel++;
          // Cycles 0, 1, 2, 0: for example, starting at level 2, the next pass uses level 0.
          if (lLevel >= miLEVEL_COUNT_MAX)
          {
            lLevel = 0;
          }
          lSpellWrongArgs.SetLevel(lLevel);
        } while (lNLevels <= miLEVEL_COUNT_MAX && lNErrors < jErrorsDesired);

        // A result is accepted if it is non-empty and its hash is new. After viNResults
        // rejections, every later attempt is accepted regardless. Example: with viNResults 2 and
        // only one possible variant, the first variant is accepted, two duplicates are rejected,
        // and the third duplicate is taken.
        long lNewStringHash = lSpellWrongArgs.Hash;
        //  distinct results are stored
        if ((lSpellWrongArgs.NewTextLength > 0 && llStrings.Contains(lNewStringHash) == false) || jNTries >= viNResults)
        {
          llVBitss.Add(lSpellWrongArgs.ToVBits);
          llStrings.Add(lNewStringHash);
          jNLoesFound++;
        }
        else
        {
          jNTries++;
        }

      } while (jNLoesFound < viNResults);

      // The array length always equals viNResults because the loop ends only when that many
      // results have been added.
      return llVBitss.ToArray();
    }
    /// <summary>
    /// Selects the pattern set for a language by searching every entry except the first; if none
    /// matches, it returns the first entry.
    /// </summary>
    private cSpellWrongLang GetSpellWrongLang(cLanguage vLang)
    {
      // Index 0 is skipped on purpose because it is the fallback returned below.
      for (int i = 1; i < mLangs.Count; i++)
      {
        cSpellWrongLang lCurr = mLangs[i];
        // With a valid ISO code and an ISO list only the ISO list is compared, otherwise the
        // caption against the language names; both lists are star-delimited, so the value is
        // wrapped in stars to match whole entries only.
        if (vLang.IsoLang != null && vLang.IsoLang.IsValid && gV.StrHasContent(lCurr.msIsoVar))
        {
          // Only the stored list is lowercased, not the code. For example, code "deu" becomes
          // "*deu*", which is found in the German list.
          if (lCurr.msIsoVar.ToLower().Contains("*" + vLang.IsoLang.Code(vbIncludeAddOn: true).Trim() + "*"))
          {
            return lCurr;
          }
        }
        else
        {
          // Example: caption "French" becomes "*french*", which matches the lowercased French
          // entry "*french*" as a whole entry but would not match a longer name containing it.
          if (lCurr.msLangVar.ToLower().Contains("*" + vLang.Caption.ToLower().Trim() + "*"))
          {
            return lCurr;
          }
        }
      }
      // This is reached when nothing matched, and it needs at least one entry in mLangs.
      return mLangs[0];
    }

    #endregion



    #region save load
    /// <summary>
    /// Appends to the end of the list, so the call order sets each language's position, including
    /// which language becomes the fallback at index 0.
    /// </summary>
    internal cSpellWrongLang AddLang(string vsLangSum, string vsIsoSum)
    {
      cSpellWrongLang lSpellWrongLang = new cSpellWrongLang(vsLangSum, vsIsoSum);
      mLangs.Add(lSpellWrongLang);
      return lSpellWrongLang;
    }

    /// <summary>
    /// Writes the language count minus one, the level count minus one, and the total number of
    /// replacements. Then, per language, it writes the name list and, per level, a 1-based
    /// inclusive index range followed by that level's search/modify pairs. The ISO list is not
    /// written.
    /// </summary>
    internal void Save(cFile vFile)
    {
      cDataWriter lWriter = null;
      try
      {
        vFile.CreateDiry();
        // Any error from here on is reported through ErrorMsg instead of being thrown to the
        // caller.
        lWriter = gM.Data.CreateDataWriter(vFile.Pth, miREQ_VERSION, cData.nFormat.InferFromVersion, gM.nVersion.V6);
        //---
        lWriter.Write(mLangs.Count - 1);
        // Load reads this value back as the number of level blocks per language, so the file reads
        // back correctly only when every language holds exactly miLEVEL_COUNT_MAX levels.
        lWriter.Write(miLEVEL_COUNT_MAX - 1);
        // This total is read but ignored by Load; the per-level ranges carry the actual counts.
        int n = 0;
        foreach (cSpellWrongLang currLang in mLangs)
        {
          foreach (cSpellWrongLangLevel currLevel in currLang.mLevels)
          {
            n += currLevel.mReplaces.Count;
          }
        }
        lWriter.Write(n);

        // Running count of replacements written so far across all languages and levels, used to
        // number the ranges continuously.
        int jIndex = 0;
        foreach (cSpellWrongLang currLang in mLangs)
        {
          lWriter.Write(currLang.msLangVar);
          foreach (cSpellWrongLangLevel currLevel in currLang.mLevels)
          {
            // Example: a first level with 5 replacements writes 1 and 5, and the next level with 3
            // writes 6 and 8. An empty level writes jIndex+1 and jIndex, which Load reads as zero
            // entries.
            lWriter.Write(jIndex + 1);
            lWriter.Write(jIndex + currLevel.mReplaces.Count);

            foreach (cSpellWrongLangLevel.cReplace lRepl in currLevel.mReplaces)
            {
              lWriter.Write(lRepl.msSearch);
              lWriter.Write(lRepl.msModify);
            }
            jIndex += currLevel.mReplaces.Count;
          }
        }

        //---
      }
      catch (System.Exception lE)
      {
        gM.ErrorMsg(gM.nErrorLevel.High, lE, vFile.Pth);
      }
      finally
      {
        // Runs on success and failure, and also when the writer was never created.
        cData.SecureClose(lWriter);
      }
    }

    /// <summary>
    /// Resolves the pattern file from the install info, optionally specific to vUser, and loads it
    /// using the installed version.
    /// </summary>
    internal void Load(cInstallInfo vInstallInfo, bool vbSetPrefsIfNotFound, cUI vUI, cUser vUser = null)
    {
      this.Load(vInstallInfo.meVersion, vbSetPrefsIfNotFound, vInstallInfo.File(cFile.nType.SpellWrong, vUser), vUI);
    }
    /// <summary>
    /// Returns 0 after a full read and -1 in every other case. This includes the case where
    /// defaults were installed because the file was missing.
    /// </summary>
    internal int Load(gM.nVersion veVersion, bool vbSetPrefsIfNotFound, cFile vFile, cUI vUI)
    {
      int lResult = -1;
      // Versions below 3 are rejected before the file is touched, and the current list stays
      // unchanged.
      if (!gM.AssertTrue((int)veVersion >= 3)) { return lResult; }

      // Without the flag, a missing file goes on to the reader, whose failure is reported through
      // the catch block below.
      if (vbSetPrefsIfNotFound && !vFile.Found)
      {
        SetPrefs();
        return lResult;
      }

      cDataReader lReader = null;
      try
      {
        lReader = gM.Data.CreateDataReader(vFile.Pth, veVersion, cData.nFormat.InferFromVersion);
        // On a version problem the method returns before mLangs is cleared, so the previous tables
        // remain.
        if (lReader.VersionError(true, vUI))
        {
          return lResult;
        }
        //---
        int lNLangs = lReader.ReadInt32() + 1;
        // Both counts are stored minus one, matching Save.
        int lNLevels = lReader.ReadInt32() + 1;
        lReader.ReadInt32(); // jN (not used)

        // An exception after this clear leaves only the languages and levels read so far.
        // SpellWrong falls back to SetPrefs only when the list ends up completely empty.
        mLangs.Clear();
        for (int iLang = 0; iLang < lNLangs; iLang++)
        {
          // The file carries no ISO list, so loaded languages are matched only by caption in
          // GetSpellWrongLang.
          cSpellWrongLang lLang = new cSpellWrongLang(lReader.ReadString(), "");
          for (int iLevel = 0; iLevel < lNLevels; iLevel++)
          {
            cSpellWrongLangLevel lLevel = new cSpellWrongLangLevel();
            int lFrom = lReader.ReadInt32();
            int lThru = lReader.ReadInt32();
            // The range is inclusive, so it reads thru minus from plus one pairs; the values
            // themselves are used only for counting.
            for (int k = lFrom; k <= lThru; k++)
            {
              string lSearch = lReader.ReadString();
              string lModify = lReader.ReadString();
              lLevel.mReplaces.Add(new cSpellWrongLangLevel.cReplace(lSearch, lModify));
            }
            // AddLevel asserts that the language stays within miLEVEL_COUNT_MAX levels.
            lLang.AddLevel(lLevel);
          }
          mLangs.Add(lLang);
        }

        lResult = 0;
      }
      catch (System.Exception lE)
      {
        gM.ErrorMsg(gM.nErrorLevel.High, lE, vFile.Pth);
        lResult = -1;
      }
      finally
      {
        cData.SecureClose(lReader);
      }
      return lResult;
    }
    /// <summary>
    /// Replaces all tables with the built-in sets. A generic set comes first, then German, English,
    /// French, Spanish/Portuguese, Italian, Latin, Greek and Hebrew, each with up to three levels
    /// added in order 0, 1, 2.
    /// </summary>
    internal void SetPrefs()
    {
      mLangs.Clear();
      // Added first so that it sits at index 0 and serves as the fallback for unmatched languages;
      // its empty ISO list forces caption matching for it.
      cSpellWrongLang lLang = AddLang("*generell*", "");
      // 1. Falschkonsonantisierung v h }
      StringBuilder lDefLevel = new StringBuilder();
      // The appended pieces are joined with no separator in between, so every piece ends in "/" to
      // keep the entries apart in the final string.
      lDefLevel.Append("Vnn>1n/Vss>1s/VLL>12/Kw>1v/ei>ai/ai>ei/ck>k/w>v/v>w/Vn>1nn/itt>it/Kz>1s/es >ess3/el >ell3/VhV>13/");
      lDefLevel.Append("Vg >1k3/Vpp >1p4/ea>a/é >ee2/Ko >1a /Ka >1o /ó>o/ú>u/é>è/cce>che/cci>chi/che>cce/chi>cci/cc>c/");
      lDefLevel.Append("ch>c/b>p/p>b/d>t/t>d/g>k/k>g/ie>ei/ei>ie/z>c/VKK>132/ph>f/oo>ou/VLLV>124/i>y/y>i/");
      // The string is handed to the cSpellWrongLangLevel constructor, which turns it into the
      // level's replacement entries.
      lLang.AddLevel(lDefLevel.ToString());
      // 2. Ersetzungen
      lLang.AddLevel("ch>c/b>p/p>b/d>t/t>d/g>k/k>g/ie>ei/ei>ie/z>c/VKK>132/ph>f/oo>ou/VLLV>124/i>y/y>i/");
      // 3.
      lLang.AddLevel("V>a/V>e/V>i/V>o/V>u/V>/KK>2/VV>1/K>/V>/VKKV>124/K>11/ >/");

      //-----------------------------
      cSpellWrongLang lLangDeu = AddLang("*Deutsch*German*Deutsch (Österreich)*Österreichisch*Austrian*German (Austria)*Schweizerdeutsch*Schweizer-Deutsch*Deutsch (Schweiz)*Swiss German*German (Switzerland)*allemand*tedesco*aléman*",
                                         "*deu*gsw*bar*frr*frs*fry*gsw*nds*pfl*swg*sxu*szl*vmf*wep*");
      //-------------------------------------------------------------
      lDefLevel = new StringBuilder();
      //1.level
      lDefLevel.Append("eKV>eh23/VnK>1nn3/Vn >1nn /oKV>oh23/v>f/npf>nf/mpf>mf/eu>äu/äu>eu/et >ett/aKV>ah23/Vnn>1n/VhK>13/Vss>1s/");
      lDefLevel.Append("VLL>12/eK >eh23/Kw>1v/öKV>öh23/Vs >1ss3/Vrd>1rrd/ei>ai/ai>ei/VrK>1rr3/VfK>1ff3/ie>ieh/Vmm>1m/");
      lDefLevel.Append("ag >ak3/Vh >13/st>scht/ck>k/ck>kk/aK >ah23/ie>i/cht >ch4/Ks>1ß/hen >hn4/w>v/Vn>1nn/Ken>1n/VlK>1ll3/");
      lDefLevel.Append("itt>it/Kz>1s/eo>eho/ete>ette/VmK>1mm3/ig >ik3/oKV>oh23/oKK>o223/ng >nk3/att>at/sch>sh/nk>ng/ f>1ph/");
      lDefLevel.Append("Vt >1d3/Vd >1t3/Vg >1k3/Vk >1g3/es >ess3/äh>e/äh>eh/ea>e-a/VlK>1ll3/ll>l/el >ell3/VhV>13/KfV>1v3/");
      lDefLevel.Append("ar >a3/rdV>rt3/u >uh2/VkK>1ck3/nd >nt3/Kb >1p3/üK>üh2/Vg >1k3/Vg >1ck3/Vll >1l4/nächst>nest/erk>ek/");
      lDefLevel.Append("stz>13/ntl>13/Ker >1a4/tz>z/tz>ttz/ndt>nt/Vnd >1ndt4/VffK>1f4/Vm >1m3 /Vpp >1p4/ngt>nkt/lgt>lkt/");
      lDefLevel.Append("VrsV>1s4/gt >kt3/Vg >1k3/ntK>n3/ea>a/erK>a3/tzt>z/spr>schpr/str>schtr/ngK>n3/eKK>ä23/");
      lDefLevel.Append("Vst>1ßt/cht >ch4/pt>t/eKen>e2em/eiKen>ei3em/eiKem>ei3en/ieKen>ie3em/ieKem>ie3en/ahr>ah/eu>oi/");
      // German gets three levels, filling indexes 0 to 2; a fourth AddLevel would trip the assert
      // in AddLevel.
      lLangDeu.AddLevel(lDefLevel.ToString());

      //2.: Ersetzungen
      lLangDeu.AddLevel("ch>c/pf>f/b>p/p>b/d>t/t>d/g>k/k>g/ie>ei/ei>ie/sch>s/z>c/VKK>132/");

      //3.
      lLangDeu.AddLevel("V>a/V>e/V>i/V>o/V>u/V>/KK>2/K>/V>/K>11/ >/");     //end 3.

      //-----------------------------
      cSpellWrongLang lLangEng = AddLang("*Englisch*Englisch (Vereinigtes Königreich)*Englisch (Schottland)*Englisch (Wales)*Englisch (UK)*Englisch (GB)*Britisch*Britisches Englisch*Amerikanisches Englisch*Englisch (USA)*Amerikanisch*Englisch (Amerika)*English*British English*American English*English (Scotland)*English (Wales)*anglais*inglese*inglés*",
                                         "*eng*engUS*engAE*");

      lDefLevel = new StringBuilder();
      // 1.: 1. level
      lDefLevel.Append("tion>ton/ral >rial /comm>com/cial>cal/mitt>mit/cial>ical/miss>mis/sion>son/pment>pement/tion>ton/");
      lDefLevel.Append("ance>ence/mime>mine/ai>ay/ionn>ion/bility >blity7/sity >sty5/nal >nel4/ies >ys4/");
      lDefLevel.Append("ently >antly6/eist >iest5/al >ol3/ol >al3/cking >cing6/ck>c/ite>ate/al >el3/al >le3/le >al3/");
      lDefLevel.Append("el >al3/ogue >ouge5/tary >tery5/tary >terry5/ce>se/gue >ge4/tic >thic4/mpV>mph3/al >ale3/");
      lDefLevel.Append("eus >us4/ay >ey3/ey >ay3/ph>p/Kea>1ee/ou>u/per>par/VmV>1mm3/VmmV>1m4/ely >elly4/");
      lDefLevel.Append("VKeKe>12a4e/tly >tely4/ough >ought5/ought>ough/cc>c/VcV>1cc3/nce >nse4/nse >nce4/nce >nts4/");
      lDefLevel.Append("ent>ant/ei>ie/ie>ei/Vse >1ze4/Vze >1se4/ve >v3/ci>si/si>ci/age>aje/Vge>1dge/nju>ndju/");
      lDefLevel.Append("cc>x/x>cc/ily >ely4/ily >elly4/ily >aly4/cc>c/ous>us/ss>s/ion >ian4/ece>ese/ in>1un/inn>in/");
      lDefLevel.Append("ite>ait/ight>ite/ite>ight/ise>ice/op >ope3/Kel>1al/pp>p/VpV>1pp3/erly >elly5/erly >ally5/");
      lDefLevel.Append("ally >arly5/VrV>1rr3/rr>r/VlV>1ll3/us >as3/ee>ei/ei>ee/ze >s3/VrrV>1rr4/oo>o/");
      lDefLevel.Append("cip>cep/rh>r/app>ap/iat>it/ill >il4/ea>e/ouKt>ought/ought>out/ar >are3/VffV>1f4/Kan>1en/");
      lDefLevel.Append(" de>1di/ be>1bi/ei>ea/iKe >i24/sy >cy3/nsi>nci/x>gs/ue>u/uly>uely/bly>bally/ere>air/air>ere/");
      lDefLevel.Append("KKe >12ee4/ow>ouw/KuK>1a3/mn >m3/KiK>1ee3/oa>ou/k>c/ough>ow/augh>auf/the>thee/ai>ei/Vlu>1liu/");
      lDefLevel.Append("Vmp>1mmp/Vnt>1nnt/ien>en/wha>who/Kut>1at/VKe >124/ee>ea/ond>end/on >en3/VrdV>1d4/ess >es4/");
      lDefLevel.Append("qu>cu/ist>isst/ wh>1w/v>w/dth>th/cu>qu/Kes >1s4/VdgV>1g4/ow>ouw/ome>ame/tio>shio/yi>iy/");
      lDefLevel.Append("thr>tr/imm>inm/Kely >1ly5/eat>ate/ence>ance/ re>1ri/VnnV>1n4/oun>own/jaK>jai3/VllV>1l4/ow>au/");
      lDefLevel.Append(" inK>1inn4/KeKK>1a34/n't>not/wa>wo/Kn >1ne3/thK>t3/KaKe>1ai3e/ves >fs4/ang>eng/y>i/ich>itch/");
      lDefLevel.Append("itch>ich/ to>1two/ toK>1too4/ of >1off4/Kui>1i/cess>sec/ful >full /ould>oud/");
      lLangEng.AddLevel(lDefLevel.ToString());

      // Second level for English, built from a single literal instead of a StringBuilder.
      lLangEng.AddLevel(     // 2.Level
  "ph>f/cc>cs/ou>au/th>s/oo>u/en>an/nd >nt3/Vd >1t3/gh>f/ace >ais4/con>kon/VKKV>124/VKK>132/");

      lLangEng.AddLevel(      // 3. Level
       "V>a/V>e/V>i/V>o/V>u/V>/KK>2/K>/V>/K>11/ >/");     // end 3.level

      //-----------------------------
      cSpellWrongLang lLangFre = AddLang("*Französisch*French*Französisch (Frankreich)*French (France)*Francais*français*francese*francés*",
                                         "*fra*");
      lDefLevel = new StringBuilder();
      lDefLevel.Append("com>con/end>ed/er >e3/é>e/è>é/â>a/û>u/e>é/eux >eus4/ du >1de le4/ duq>1de leq/air>er/ir >ier3/");
      lDefLevel.Append("aud>auld/moi>moa/elle>ele/elle>ell/ais >ai4/ais >ait4/end>and/ous >ou4/ez >es3/ la >1le4/");
      lDefLevel.Append(" le >1la4/ l'>1le / l'>1la /on >om3/aud >ot4/ot >aud3/ent >and4/ent >ant4/ent >e4/ hV>13/");
      lDefLevel.Append("ans >an4/ous >out4/out >ous4/out >oud4/is >ie3/is >i3/ un >1une4/eau>ot/eau>o/enK>enn3/");
      lDefLevel.Append(" une >1un5/Kv>1w/cea>sa/ce>c/ai>e/es >e3/VKes >12s5/es >ez3/ons >ont4/ons >on4/ais >aise4/");
      lDefLevel.Append("aise >ais5/êt>est/êt>e/ont >ons4/ont >on4/ s'>1se / se >1s'/emp>amp/amp>emp/ont>on/KVrt>12t/");
      lDefLevel.Append("VnnV>1n4/VssV>1s4/VllV>1l4/VrrV>1r4/VffV>1f4/VnV>1nn3/VsV>1ss3/VlV>1ll3/VfV>1ff3/");
      lDefLevel.Append("que>qe/est>esst/ord>orrd/el >elle3/er >ers3/c'e>ce e/jou>jo/emp>app/eus>ois/o >ot2/z>s/");
      lDefLevel.Append("tion>sion/iss>is/ mon>1mes/agi>adgi/gue>ge/qua>qa/gn>ni/ci>si/erK>err3/que>ce/ck>c/aie>eie/");
      lDefLevel.Append("aie>aia/y>i/ai>ay/chou>chu/Vill>1li/qui>ci/ ra>1re/as >ase3/ée >ee3/ée>eé/ée >é/ph>f/");
      lDefLevel.Append("ond >onds4/eux>eus/que>qui/qui>que/ om>1hom/KKou>12u/VppV>1p4/VpV>1pp3/ier >ir4/mps>mp/");
      lDefLevel.Append("ts >t3/eur >euse4/euse >eur5/eur >eure4/tié>té/té>tie/té>tié/ance>ence/esse >ette5/");
      lDefLevel.Append("ette >esse5/ffr>phr/ati>acti/oir >oire4/Ku >1ut3/Ki >1it3/gn>nn/nn>gn/ye >ie3/ai >ais3/");
      lDefLevel.Append("ai >ait3/ai >aient3/aient >ai6/aient >ait6/ait >ais4/ait >ai4/mes >tes4/tes >mes4/ay>ai/");
      lDefLevel.Append("ils >il4/ai >é3/é >ai2/ée >ait3/ée >ai3/ons >ez4/ont >ent4/iss>isc/VttV>1t4/eurs >eur5/");
      lDefLevel.Append("eye>aye/ie>ei/oy>ay/ienne >ien6/ien >iens4/ien >ienne4/ôt>ost/uoi>ua/ien >ia4/Ks >13/");
      lDefLevel.Append("KKes >12s5/ a >1à3/ à >1a3/ est >1et5/ et >1est4/ler >lier4/aux >au4/");

      // French level 0 is the long table; level 1 holds a single pair.
      lLangFre.AddLevel(lDefLevel.ToString());
      lLangFre.AddLevel("ou>u/");
      lLangFre.AddLevel(      // 3. Level
      "V>a/V>e/V>i/V>o/V>u/VV>1/KK>2/K>/K>11/ >/VKK>132/");     // end 3.level

      //-----------------------------
      cSpellWrongLang lLangSpa = AddLang("*Spanisch*Spanish*Espanol*Español*Portugiesisch*Portuguese*Brasilianisch*espagnol*spagnolo*español*castellano*",
                                         "*spa*por*");
      lDefLevel = new StringBuilder();
      lDefLevel.Append("ada >ade4/aje >ag4 /ante >ant5/ancia >anz6/ario >ar5/asis >ase5/ación >ation6/");
      lDefLevel.Append("é >ee2/ente >ent5/encia >enz6/ete >et4/eta >et4/geno > gen5/gono >gon5/");
      lDefLevel.Append("ero >ier4/ca >co3/co > ca3/ción >tión5/ó>o/ú>u/osis >ose5/tro >ter4/Ko >1us3/");
      lDefLevel.Append("VieV>1e4/rr>r/é>e/VzV>1s3/io >ia3/ia >io3/VpV>1pp3/ll>l/VlV>1ll3/guV>g3/");
      lDefLevel.Append("VctV>1tt4/qui>ci/quí>cí/igo >ico4/iga >ica4/ico >igo4/VbVLL>1v345/den>din/ito >icto4/");
      lDefLevel.Append("dura >tura5/cue>que/ enK>1in4/ esc>1sc/VchV>1j4/KaiK>1a4/al >ale3/ete >ette4/cia>zia/");
      lDefLevel.Append("fie>fe/j>ch/ibr>ivr/ ll>1l/VrV>1rr3/zar >sar4/KuK>1o3/lón>lión/á>a/VcV >1cc34/");
      lDefLevel.Append("VtV >1tt34/Kia >1a4/sc>sk/VnV>1nn3/nn>n/ ai>1i/lc>lk/amn>ann/anK>am3/dad >dat4/");
      lDefLevel.Append(" anti>1a/istic>ic/ico >istico4/ica >istica4/zt>st/ct>tt/ocho >occo5/ear >ar4/");
      lDefLevel.Append("VdV>1dd3/ ci>1chi/Vci>1chi/culV >c45/izar >ar5/ cia>1scia/asi>assi/dor >tor4/inc>ic/");
      lDefLevel.Append("rse >r4/itar >icar5/icar >itar5/cuV>c3/arar >ar5/ des>1dis/ible >able5/Koso >1ioso5/");
      lDefLevel.Append("ñV>ni2/fic>fec/cista >co6/ est>1st/ enKK>145/imn>ymn/ismo >ia5/ imp>1inp/tativ>tiv/");
      lDefLevel.Append("VgV>1j3/isio>issio/Vfi>1ffi/Kado >1o5/ar >arse3/sgo >sco4/sin>syn/cc>c/");
      lDefLevel.Append("obr>opr/VcK>13/cc>z/ hV>13/Vge>1gue/Vca>1cua/Vgo>1guo/illV>illi4/ sus>1subs/");
      lDefLevel.Append("iamente >io8/io >iamente3/ los >1las5/ de >1/ cua>1qua/ los >1las5/ las >1los5/");
      lDefLevel.Append("rme >r4/rle >r4/as >os3/os >as3/");
      lLangSpa.AddLevel(lDefLevel.ToString());
      // Level 1 of the Spanish/Portuguese set; this entry is chosen for both Spanish and
      // Portuguese because the ISO list and the caption list include both.
      lLangSpa.AddLevel("i>y/cV>ch2/VfV>1ph3/e>é/o>ó/a>á/b>v/v>b/VLLV>124/u>ú/VKK>132/");
      lLangSpa.AddLevel("V>a/V>e/V>i/V>o/V>u/VV>1/KK>2/K>/K>11/ >/");     // dritte = letzte Stufe

      //-----------------------------
      cSpellWrongLang lLangIta = AddLang("*Italienisch*Italian*Italiano*italien*",
                                         "*ita*");
      lDefLevel = new StringBuilder();
      lDefLevel.Append("Vmmo >Vmo5/ii >i3/vo >vi3/ hV>13/è>e/ e >1è3/qui>que/ù>u/iu>iù/erò >erà4/erà >erò4/irò >irà4/");
      lDefLevel.Append("irà >irò4/ebbe>ebe/èbbe>èbe/ando >endo5/endo >ando5/ato >ata4/ata >ato4/gno>gnio/gna>gnia/");
      lDefLevel.Append("gno>nio/gna>nia/che>ce/chi>ci/ce>che/ci>chi/ghe>ge/ghi>gi/ge>ghe/gi>ghi/scV>sch3/Vste >1te5/");
      lDefLevel.Append("cc>c/gg>g/ffK>f3/ll>l/gl>l/ cui>1qui/ qua>1cua/ que>1cue/Vli>1gli/sco>scho/gnu>niu/sche>sce/");
      lDefLevel.Append("etta>eta/z>s/ie>e/ili>illi/ qui>1cui/zz>z/ avv>1adv/ da >1di4/ di >1da4/ in >1a4/ a >1in3/");
      lDefLevel.Append(" per >1a5/ lo >1il4/ ho >1o4/ dell>1235/ sull>1235/ all>124/ dei >1/au>aù/amente >a7/");
      // Italian level 0; levels 1 and 2 below are single literals.
      lLangIta.AddLevel(lDefLevel.ToString());
      lLangIta.AddLevel(
      "ch>c/b>p/p>b/d>t/t>d/c>k/k>c/c>g/g>c/ie>ei/ei>ie/z>c/VKK>132/VLLV>124/Ko >1a3/Ka >1o3/");
      lLangIta.AddLevel(      // 3. Level
      "V>a/V>e/V>i/V>o/V>u/V>/KK>2/VV>1/K>/V>/VKKV>124/K>11/ >/giV>j3/");     // end 3.level

      //-----------------------------
      cSpellWrongLang lLangLat = AddLang("*Latein*Lateinisch*Latin*latino*latín*",
                                         "*lat*");
      lDefLevel = new StringBuilder();
      lDefLevel.Append("ere >are4/ere >ire4/are >ere4/are >ire4/ire >ere4/ire >are4/us >as3/as >us3/ilis >ile5/nct>ngt/");
      lDefLevel.Append("ae >a3/ei >e3/str>st/spr>sp/oe>o/x>g/con>cum/ium >um4/res >ris4/ris >res4/nt>t/cio>zio/tio>zio/");
      lDefLevel.Append("x>cs/VrrV>124/VnnV>124/VppV>124/VddV>124/VttV>124/cc>c/gg>g/abs>ass/mn>nn/qu>cu/gn>ng/ h>1/");
      lDefLevel.Append("Vmmo >1mo5/ii >i3/vo >vi3/ hV>13/qui>que/");
      lDefLevel.Append("ato >ata4/ata >ato4/gno>gnio/gna>gnia/gno>nio/gna>nia/ce>che/ci>chi/ge>ghe/gi>ghi/");
      lDefLevel.Append("scV>sch3/Vste >1te5/ffK>f3/ll>l/ cui>1qui/ qua>1cua/ que>1cue/Vli>1gli/sco>scho/gnu>niu/");
      lDefLevel.Append("etta>eta/ie>e/ili>illi/ qui>1cui/ in >1a4/ a >1in3/ circum>1inter/ ad>1ab/");
      lDefLevel.Append(" per >1a5/ inter>1intra/ intra>1inter/ prae>1ante/ ante>1prae/ pro>1per/ per>1pro/ trans>1inter/");
      // Latin level 0, built from the pieces appended above.
      lLangLat.AddLevel(lDefLevel.ToString());
      lLangLat.AddLevel(
      "b>p/p>b/d>t/t>d/c>g/g>c/ie>ei/ei>ie/VKK>132/VLLV>124/VKV>1223/Ko >1a3/Ka >1o3/");
      lLangLat.AddLevel(      // 3. Level
      "V>a/V>e/V>i/V>o/V>u/V>/KK>2/VV>1/K>/V>/VKKV>124/K>11/");     // end 3.level

      //-----------------------------
      cSpellWrongLang lLangGrc = AddLang("*Griechisch*Greek*grec*greco*griego*Altgriechisch*Alt-Griechisch*Bibelgriechisch*Bibel-Griechisch*ancient Greek*old Greek*Biblical Greek*",
                                         "*grc*");
      // Greek level 0 works on the text's own character encoding rather than plain Latin
      // spellings.
      lDefLevel = new StringBuilder();
      lDefLevel.Append("oj >on3/eia >ia4/a >oj2/on >oj3/eu,j >o,j5/ o` >1h34/ h` >1o34/wj >oj /");
      lDefLevel.Append(" avpo>1evpi/ evpi>1avpo/w >o2/ para>1kata/ kata>1para/ u`per>1para/ para>u`per/ kata>1u`per/");
      lDefLevel.Append(" dia>1evpi/ dia>1para/ dia>1kata/ para>1dia/ kata>1dia/ avna>1evpi/ evpi>1avna/ avna>1avpo/");
      lDefLevel.Append(" avpo>1avna/ pros>1kata/ pros>1u`per/ pros>1para/ para>1pros/ para>1pros/ kata>1pros/");
      lDefLevel.Append("o,j >h,4/eu>oi/oi>eu/aio>oio/oio>aio/cq>ct/fq>ft/mn>m/mn>n/amai >hmi5/h, >o,j3/");
      lLangGrc.AddLevel(lDefLevel.ToString());
      lDefLevel = new StringBuilder();
      // Backslash-escaped quotes here are C# escapes, so the actual entries contain a plain
      // double-quote character.
      lDefLevel.Append(":>{/{>:/}>\"/\">}/{>~/~>{/");
      lDefLevel.Append(",>./.>,/,>%/%>,/.>%/%>./v>`/`>v/|>/->=/=>-/]>'/'>]/[>;/;>[/[>-/->[/]>-/->]/'>=/=>'/;>=/=>;/");
      lDefLevel.Append("p>b/b>p/t>d/d>t/g>k/k>g/h>e/e>h/z>x/x>z/j>s/u>i/c>g/w>o/o>w/q>t/t>q/f>p/y>ps/y>p/");
      lDefLevel.Append("pn>n/pt>t/gg>ng/gk>ng/gc>nc/gx>nx/ou>u/ll>l/gg>g/oi>ei/ei>oi/nn>n/pp>p/");
      lDefLevel.Append("oi>ai/ai>oi/au>eu/eu>au/hu>au/au>hu/kt>k/nq>nt/nd>nt/nt>nd/r`>r/");
      lLangGrc.AddLevel(lDefLevel.ToString());
      // The third Greek level is a plain literal, so Greek also reaches the full three levels.
      lLangGrc.AddLevel("a>e/a>o/a>u/e>a/e>i/e>o/i>a/i>e/o>a/w>a/o>u/w>u/u>o/u>w/");

      //-----------------------------
      cSpellWrongLang lLangHbo = AddLang("*Hebräisch*Hebrew*ebraico*hebreo*hébraïque*hébreu*Althebräisch*Alt-Hebräisch*Bibelhebräisch*Bibel-Hebräisch*ancient Hebrew*old Hebrew*Biblical Hebrew*",
                                         "*hbo*");
      // Hebrew patterns distinguish upper and lower case letters as separate entries; each level
      // is built in a fresh StringBuilder.
      lDefLevel = new StringBuilder();
      lDefLevel.Append("k>q/K>Q/q>k/Q>K/s>z/S>Z/z>s/Z>S/s>f/S>F/f>s/F>S/f>z/F>Z/z>f/Z>F/j>t/J>T/t>j/T>J/[>a/a>[/");
      lDefLevel.Append("c>z/C>Z/z>c/Z>C/ b>1w/");
      lLangHbo.AddLevel(lDefLevel.ToString());
      lDefLevel = new StringBuilder();
      lDefLevel.Append("#>c/$>k/&>K/@>p/!>n/");
      lDefLevel.Append("b>p/B>P/p>b/P>B/d>t/D>T/t>d/T>D/g>k/G>K/k>g/K>G/");
      // The double backslash is a C# escape for a single backslash character in the pattern.
      lDefLevel.Append("e>,/,>e/e>./E>%/.>e/%>E/,>./.>,/'>;/\">:/;>'/:>\"/;>]/:>}/]>;/}>:/'>\\/\">|/\\>'/|>\"/,>%/%>,/");
      lDefLevel.Append("E></<>E/<>%/%></<>?/?></");
      lDefLevel.Append("A>W/W>A/~>s/b>k/B>K/k>b/K>B/h>x/H>x/x>h/d>r/D>R/r>d/R>D/v>f/V>F/f>v/F>V/");
      lLangHbo.AddLevel(lDefLevel.ToString());
      lDefLevel = new StringBuilder();
      // Last Hebrew level; the Hebrew set ends the table, so later AddLang calls would come after
      // it in matching order.
      lDefLevel.Append("B>b/G>g/D>d/K>k/P>p/T>t/Q>q/R>r/Z>z/S>s/H>h/J>j/L>l/Y>y/C>c/V>v/N>n/M>m/");
      lDefLevel.Append(";>e/:>E/e>;/E>:/i>e/I>E/e>i/E>I/u>i/U>I/u>o/U>O/o>u/O>U/");
      lLangHbo.AddLevel(lDefLevel.ToString());
    }

    #endregion save load



  } // cSpellWrong

  // cSpellWrongLang verkettet Strings mit *
  internal class cSpellWrongLang
  {
    /// <summary>
    /// Both are star-delimited lists, for example "*lat*", so GetSpellWrongLang can match whole
    /// entries by searching for a value wrapped in stars.
    /// </summary>
    internal string msLangVar = "", msIsoVar = "";
    /// <summary>
    /// Position in this list is the level index used by SpellWrong and HasReplacesInLevel.
    /// </summary>
    internal List<cSpellWrongLangLevel> mLevels = new List<cSpellWrongLangLevel>();

    internal cSpellWrongLang(string vsLangSum, string vsIsoSum)
      : base()
    {
      msLangVar = vsLangSum;
      msIsoVar = vsIsoSum;
    }
    /// <summary>
    /// The level is still added when the assert fails; the assert only reports exceeding
    /// miLEVEL_COUNT_MAX.
    /// </summary>
    internal void AddLevel(cSpellWrongLangLevel vNewLevel)
    {
      mLevels.Add(vNewLevel);
      gM.AssertTrue(mLevels.Count <= cSpellWrong.miLEVEL_COUNT_MAX);
    }
    internal void AddLevel(string vsDS)
    {
      AddLevel(new cSpellWrongLangLevel(vsDS));
    }
    /// <summary>
    /// False for any index past the last level as well as for a level with no replacements, so
    /// callers can probe all miLEVEL_COUNT_MAX indexes.
    /// </summary>
    internal bool HasReplacesInLevel(int vjLevel)
    {
      return (vjLevel < mLevels.Count && mLevels[vjLevel].mReplaces.Count > 0);
    }
    /// <summary>
    /// True only when the language list contains the whole entry "griechisch" (checked
    /// case-insensitively) and at least one of the first miStyAdd1 styles has IsBwGrk_ set. A null
    /// style list gives false.
    /// </summary>
    internal bool IsOldGreek(cStys vStys)
    {
      if (!msLangVar.ToLower().Contains("*griechisch*"))
      {
        return false;
      }
      if (vStys == null)
      {
        return false;
      }
      // Only the first miStyAdd1 entries of mSty are inspected.
      for (int i = 0; i < vStys.miStyAdd1; i++)
      {
        if (vStys.mSty[i].IsBwGrk_)
        { // schaltet FALSCH/RICHTIG2 ab
          return true;
        }
      }
      return false;
    }
    /// <summary>
    /// Same test as IsOldGreek, but it checks for the "hebräisch" entry and the IsBwHeb_ style
    /// flag.
    /// </summary>
    internal bool IsOldHebrew(cStys vStys)
    {
      if (!msLangVar.ToLower().Contains("*hebräisch*"))
      {
        return false;
      }
      if (vStys == null)
      {
        return false;
      }
      for (int i = 0; i < vStys.miStyAdd1; i++)
      {
        if (vStys.mSty[i].IsBwHeb_)
        { // schaltet FALSCH/RICHTIG2 ab
          return true;
        }
      }
      return false;
    }
  } // cSpellWrongLang




} // namespace Vok.Core.VP
