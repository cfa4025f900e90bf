using System;
using System.Collections.Generic;
using System.Linq;
using Vok.Core.VF;

namespace Vok.Core.Export.Voc {
//===========================================================================================================
internal class cExportVFCat {

  /// <summary>
  /// One record per source catalog, holding its entries and, once matched, the destination catalog
  /// they map to.
  /// </summary>
  internal string                       msName;
  internal cCat                         mCatSrc                               = null; //source catalog
  internal bool                         mbCatSrcHasOnlySingleAndUniqueScopes  = false;
  internal cCat                         mCatDest                              = null; //destination catalog
  internal bool                         mbCatDestHasOnlySingleAndUniqueScopes = false;
  internal bool                         mbMatch                               = false; // true: source catalag and destination catalog have been matched
  internal List<cExportVFCatEntry>      mCatSrcEntries                        = new List<cExportVFCatEntry>();

//-----------------------------------------------------------------------------------------------------------
internal cExportVFCat(cCat vCatSrc) {
  mCatSrc  = vCatSrc;
  msName   = vCatSrc.TableName;
  mbCatSrcHasOnlySingleAndUniqueScopes = vCatSrc.HasOnlySingleAndUniqueScopes;
  mbMatch      = false;
}

} //cExportVFCat

//===========================================================================================================
internal class cExportVFCatEntry {

  /// <summary>
  /// Separator between name and scope in Cont; a NUL char cannot appear in typed text, so "ab"+"c"
  /// and "a"+"bc" never collide.
  /// </summary>
  internal const char    aSEP                  = '\0';
  internal const string  msSAME_AS_SRC_REF     = "## SAME_AS_SRC_REF ##";
  internal static string sSEP                  = aSEP.ToString();
        
  internal string        msName;
  internal string        msScope;
  internal bool          mbTransfer;
  /// <summary>
  /// Null until a destination reference is assigned.
  /// </summary>
  internal string        msNewRef;    // Reference for this entry in the destination catalog may differ from source catalog reference;

  private string         msCont;
  /// <summary>
  /// Recomputed by the Cont setter, so always assign Cont rather than msCont to keep the hash in
  /// step.
  /// </summary>
  private long           mlContHash; //Is a similar function to 'GetHashCode' which can't be used because it is implementation dependant and not persisted between application runs

//-----------------------------------------------------------------------------------------------------------
internal cExportVFCatEntry(cCatItem vCatItem, bool vbTransfer, bool vbCatHasOnlySingleAndUniqueScopes) {
  msName       = vCatItem.Name;
  msScope      = vCatItem.ScopeInternal;
  mbTransfer   = vbTransfer; //entry has to be transfered?
  msNewRef     = null;
  // When every scope is single and unique the name alone identifies the entry; otherwise the scope
  // is appended, e.g. "Verb" + NUL + "Grammar".
  Cont         = vbCatHasOnlySingleAndUniqueScopes ? vCatItem.Name.Trim() : (vCatItem.Name.Trim() + sSEP + vCatItem.ScopeInternal.Trim());
}
//-----------------------------------------------------------------------------------------------------------
internal string Cont {
  get {return msCont;}
  set {
    msCont      = value;
    mlContHash  = gV.GetInt64HashFromString(msCont);
  }
}
//-----------------------------------------------------------------------------------------------------------
internal bool ContMatches(cExportVFCatEntry vDestEntry) {
  //NOTE: Even when we use a key to Cat entries it is necessary to compare all because the key can create false positives which then have to be verified
  return mlContHash == vDestEntry.mlContHash && msCont == vDestEntry.msCont;
}

} //cExportVFCatEntry

} //Namespace
