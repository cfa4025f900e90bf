/*
 * Builds the sorted list of vocabulary and type files in one folder across the file locations, one
 * cDirFile per file found, plus an optional entry for creating a new file. CreateList scans each
 * location's voc directory joined with the folder for files with the V6 voc and type suffixes.
 * Both constructors funnel into InitializeFile, which splits an optional language code off the
 * caption, adds the location prefix, picks a tooltip and computes a sort rank. The caption,
 * folder, tooltip, language and blink fields it sets are inherited from cDirItem. The finished
 * list is ordered by cCompareByTypeSortAndName.
 */
using System;
using System.Collections.Generic;
namespace Vok.Core.VF {
public class cDirFile : cDirItem {
   /// <summary>
   /// Also the primary sort key, because the comparer uses the enum's integer value: every Voc
   /// entry sorts before every Type entry.
   /// </summary>
   public enum nType {
      Voc,
      Type
   }

   /// <summary>
   /// Serves twice: it is the placeholder file name that marks the new-file entry (see IsFileNew),
   /// and it is the wildcard prefix of the search pattern in CreateList.
   /// </summary>
   const string msNEW_FILE = "*";
   nType        meType;
   string       msDiry;
   string       msFile;
   cFile.nLocation meLocation;
   /// <summary>
   /// Secondary sort key, smaller first. New entry 99, Personal 98, Common 97, installed 96. An
   /// installed file found in its language's order table gets its table index instead (0 to 19), so
   /// listed installed files come first.
   /// </summary>
   int miSort;

   /// <summary>
   /// Creates the new-file entry: empty directory, msNEW_FILE as the file name and Personal
   /// location, so IsFileNew is true and it ranks 99, last within Voc.
   /// </summary>
   cDirFile( cUI vUI, string vsFolder,nType veType,string vsNewFileCaption,cInstallInfo vInstallInfo) {
      InitializeFile(vUI,vsFolder,veType,"",msNEW_FILE,vsNewFileCaption,cFile.nLocation.Personal,vInstallInfo);
   }  // new

   /// <summary>
   /// Creates an entry for one file found on disk. vsCaption is the file name without suffix and
   /// may end in '#' plus a language code.
   /// </summary>
   cDirFile( cUI vUI, string vsFolder,nType veType,
             string vsDiry,string vsFile,string vsCaption,
             cFile.nLocation veLocation,cInstallInfo vInstallInfo) {
      InitializeFile(vUI, vsFolder,veType, vsDiry,vsFile,vsCaption,veLocation,vInstallInfo);
   }  // New

   /// <summary>
   /// Must set meLocation and msFile before the tooltip and rank steps, because both read IsFileNew
   /// and meLocation.
   /// </summary>
   void InitializeFile( cUI vUI,string vsFolder,nType veType,
                        string vsDiry,string vsFile,string vsCaption,
                        cFile.nLocation veLocation, cInstallInfo vInstallInfo) {
      msFolder  = vsFolder;
      meType    = veType   ;
      msDiry    = vsDiry   ;
      msFile    = vsFile   ;
      meLocation= veLocation;
      mIsoLang = null;
      { var viPoint = vsCaption.LastIndexOf("#",StringComparison.Ordinal);
        if( viPoint >= 0 && viPoint +1 < vsCaption.Length ) {
           var myIsoLang = new Lang.cIsoLang(vsCaption.Substring(viPoint+1));
           if( cToc.mFlags.Flag(myIsoLang) != null ) {
              mIsoLang = myIsoLang;
              vsCaption = vsCaption.Substring(0,viPoint);
           }
        }
      }
      // The prefix is added after the language code is cut. The order-table lookup below compares
      // this prefixed caption, while the tooltips use the unprefixed vsCaption.
      msCaption = cFile.Prefix(meLocation)+vsCaption;

      // With tooltips disabled in the access settings every entry gets an empty tooltip. Otherwise
      // ~1 and ~2 are filled with the folder and the caption without its language code.
      if( !gM.mAccess.FileTocToolTip )
         msToolTip = "";
      else if( IsFileNew )
         msToolTip = vUI.Res(7488, "Neue V+datei anlegen");
      else switch(meLocation) {
         case cFile.nLocation.Personal: msToolTip = gV.Tx(vUI.Res(7489, "Persönliche V+datei '~1 - ~2' öffnen"),         new [] { vsFolder, vsCaption } );
            break;
         case cFile.nLocation.Common  : msToolTip = gV.Tx(vUI.Res(7490, "Öffentliche V+datei '~1 - ~2' öffnen"),         new [] { vsFolder, vsCaption } );
            break;
         case cFile.nLocation.Installed:
            // When DirysDiffer reports true for the voc folder, installed files get their own
            // tooltip text; otherwise they get the same default text as common files.
            if( vInstallInfo.DirysDiffer(cFile.nFolder.Voc) )
               msToolTip = gV.Tx(vUI.Res(7491, "Mitgelieferte V+datei '~1 - ~2' öffnen"),         new [] { vsFolder, vsCaption } );
            else
               msToolTip = gV.Tx(vUI.Res(7492, "Öffentliche V+datei '~1 - ~2' öffnen"),         new [] { vsFolder, vsCaption } );
            break;
      }

      // Example: an installed file captioned 'Grundwortschatz', in a folder for which
      // Matches("Englisch") holds, gets rank 2, its index in msFILE_ORDER_ENG. It therefore sorts
      // before unmatched installed files (96), common files (97), personal files (98) and the new
      // entry (99).
      miSort = 0;
      if( IsFileNew )
         miSort = 99;
      else if( meLocation == cFile.nLocation.Personal )
         miSort = 98;
      else if( meLocation == cFile.nLocation.Common )
         miSort = 97;
      else {
         miSort = 96;
         // Installed entries with an empty folder or caption skip the lookup and keep rank 96.
         if( gV.StrHasContent(msFolder) && gV.StrHasContent(msCaption) ) {
            string[] mxFileOrder=null;
            // The single-argument Matches is inherited from cDirItem. The first language name it
            // accepts selects the table; any other folder has no table and keeps rank 96.
            if( Matches("Deutsch") )
               mxFileOrder = msFILE_ORDER_DEU;
            else if( Matches("Englisch") )
               mxFileOrder = msFILE_ORDER_ENG;
            else if( Matches("Französisch") )
               mxFileOrder = msFILE_ORDER_FRA;
            else if( Matches("Italienisch") )
               mxFileOrder = msFILE_ORDER_ITA;
            else if( Matches("Spanisch") )
               mxFileOrder = msFILE_ORDER_SPA;
            else if( Matches("Latein") )
               mxFileOrder = msFILE_ORDER_LAT;
            else
               mxFileOrder = null;

            if( mxFileOrder != null )
               for( int mi = 0; mi < mxFileOrder.Length; mi++) {
                  // The match ignores case through ToUpper. The first matching index wins, so a
                  // caption listed twice takes its earlier position.
                  if( msCaption.ToUpper() == mxFileOrder[mi].ToUpper() ) {
                     miSort = mi;
                     break;
                  }
               }
         }
      }
      mbBlink = false;
   }  // Initialize

   /// <summary>
   /// Per-language display order for installed files: an entry's index becomes miSort. Every table
   /// is shorter than 96 entries, so all listed captions sort ahead of unlisted installed files.
   /// </summary>
   static string[] msFILE_ORDER_DEU =  {  "Konjugationen"  };

   static string[] msFILE_ORDER_ENG = { "Grund- und Aufbauwortschatz",
                                          "Grundwortschatz 2009",
                                              "Grundwortschatz",
"Grundwortschatz 2012",
                                          "Basiswortschatz 2009",
                                              "Basiswortschatz",
                                          "Aufbauwortschatz 2012",
                                          "Aufbauwortschatz 2009",
                                              "Aufbauwortschatz",
                                                "Der Englisch-Kurs",
                                                       "Network",
                                                     "Network 1",
                                                     "Network 2",
                                                     "Network 3",
                                             "Redensarten",
                                          "Business English",
                                              "Business English thematisch",
                                               "Business English situativ",
                                         "Der Business-English-Kurs",
                                          "Konjugationen"
   };

   static string[] msFILE_ORDER_FRA = { "Grund- und Aufbauwortschatz",
                                          "Grundwortschatz 2009",
                                              "Grundwortschatz",
                                          "Grundwortschatz 2012",
                                          "Basiswortschatz 2009",
                                              "Basiswortschatz",
                                          "Aufbauwortschatz 2012",
                                          "Aufbauwortschatz 2009",
                                              "Aufbauwortschatz",
                                                "Der Französisch-Kurs",
                                                            "Couleurs de France",
                                                          "Couleurs de France 1",
                                                          "Couleurs de France 2",
                                                          "Couleurs de France 3",
                                          "Konjugationen"
   };

   static string[] msFILE_ORDER_ITA = { "Grund- und Aufbauwortschatz",
                                          "Grundwortschatz 2009",
                                              "Grundwortschatz",
                                              "Grundwortschatz 2012",
                                          "Basiswortschatz 2009",
                                              "Basiswortschatz",
                                              "Aufbauwortschatz 2012",
                                          "Aufbauwortschatz 2009",
                                              "Aufbauwortschatz",
                                                 "Der Italienisch-Kurs",
                                                        "Allora, andiamo!",
                                                      "Allora, andiamo! 1",
                                                      "Allora, andiamo! 2",
                                                      "Allora, andiamo! 3",
                                      "Konjugationen"
   };

   static string[] msFILE_ORDER_SPA = { "Grund- und Aufbauwortschatz",
                                          "Grundwortschatz 2009",
                                              "Grundwortschatz",
                                              "Grundwortschatz 2012",
                                          "Basiswortschatz 2009",
                                              "Basiswortschatz",
                                              "Aufbauwortschatz 2012",
                                          "Aufbauwortschatz 2009",
                                              "Aufbauwortschatz",
                                                "Der Spanisch-Kurs",
                                                     "El Nuevo Curso",
                                                   "El Nuevo Curso 1",
                                                   "El Nuevo Curso 2",
                                                   "El Nuevo Curso 3",
                                         "Konjugationen"
   };

   static string[] msFILE_ORDER_LAT = { "Grund- und Aufbauwortschatz",
                                          "Grundwortschatz",
                                          "Grundwortschatz 2012",
"Basiswortschatz",
                                          "Aufbauwortschatz 2012",
                                          "Aufbauwortschatz",
                                                  "Konjugationen"
   };

   /// <summary>
   /// Recognises the new-file entry by its placeholder file name.
   /// </summary>
   public bool IsFileNew {
      get { return msFile == msNEW_FILE;    }
   }  // IsFileNew

   /// <summary>
   /// For the new-file entry this combines an empty directory with the placeholder name.
   /// </summary>
   internal string Pth {
      get { return gIO.PthCombine(msDiry,msFile); }
   }

   /// <summary>
   /// Gives the same V6 suffixes that CreateList used to find the files, so FileWithoutSuffix
   /// strips exactly what the search matched.
   /// </summary>
   internal string Suffix {
      get {
         switch(meType) {
            case nType.Voc : return gM.msSUFFIX_VT(gM.nVersion.V6);
            case nType.Type: return gM.msSUFFIX_TY(gM.nVersion.V6);
            default        : return "";
         }
      }
   }

   internal string Diry {
      get { return msDiry; }
   }

   internal string FileName {
      get { return msFile; }
   }

   internal string FileWithoutSuffix {
      get { return gIO.NoExtension(msFile,Suffix); }
   }

   public cFile.nLocation Location {
      get { return meLocation; }
   }

   public nType Type {
      get { return meType; }
   }

   public bool IsWikiFile {
      get { return msFile.Contains("@"); }
   }

   /// <summary>
   /// Applies the inherited folder test, then compares the full file name, suffix included,
   /// ordinally and without regard to case.
   /// </summary>
   internal bool Matches(string vsFolder,string vsFile) {
      return Matches(vsFolder) && 0 == string.Compare(msFile, vsFile, StringComparison.OrdinalIgnoreCase);
   }

   /// <summary>
   /// Also requires the location. The caller passes the base name, and the V6 voc suffix is
   /// appended before the case-insensitive comparison.
   /// </summary>
   internal bool Matches(cFile.nLocation veLocation, string vsFolder, string vsFileBase) {
      return  meLocation == veLocation
      &&      Matches(vsFolder)
      &&      0 == string.Compare(msFile, vsFileBase+gM.msSUFFIX_VT(gM.nVersion.V6), StringComparison.OrdinalIgnoreCase);
   }

   /// <summary>
   /// Returns an empty list for a null or empty folder. Each location in cFile.meLOCATIONS is
   /// scanned, with Common included only when DirysDiffer holds for the voc folder; each location
   /// gets a voc pass, then a type pass. Locations whose directory resolves to empty are skipped
   /// entirely, including the new-file entry for Personal.
   /// </summary>
   internal static List<cDirFile> CreateList( cSession vSession, cInstallInfo vInstallInfo,
                                              string vsFolder, bool vbAddNewVFButton) {
      List<cDirFile> myFiles = new List<cDirFile>();
      if( string.IsNullOrEmpty(vsFolder) )
         return myFiles;

      foreach( cFile.nLocation meLocation in cFile.meLOCATIONS ) {
         if( meLocation != cFile.nLocation.Common || vInstallInfo.DirysDiffer(cFile.nFolder.Voc) ) {
            string timDiry = vInstallInfo.Diry(meLocation,cFile.nFolder.Voc,vSession.mUser);
               if( !string.IsNullOrEmpty( timDiry ) ) {
                  timDiry = gIO.DiryCombine(timDiry,vsFolder);
                  // The trailing separator matters: below, file names are cut out of full paths at
                  // timDiry.Length.
                  timDiry = gIO.WithDirSep(timDiry);
                  for( var voc = 0; voc <= 1; voc++ ) {
                     string mxSuffix="";
                     nType mxType=nType.Voc;
                     switch(voc) {
                        case 0:
                           mxSuffix = gM.msSUFFIX_VT(gM.nVersion.V6);
                           mxType = nType.Voc;  break;
                        case 1:
                           mxSuffix = gM.msSUFFIX_TY(gM.nVersion.V6);
                           mxType = nType.Type;  break;
                     }
                     // The pattern is '*' plus the suffix. A null result from SecureGetFiles just
                     // adds nothing for this pass.
                     var mypthFiles = gIO.SecureGetFiles( timDiry, msNEW_FILE+mxSuffix, false );
                     if( mypthFiles != null ) {
                        foreach( var mypthFile in  mypthFiles ) {
                           // Works only if each returned path starts with timDiry exactly as built
                           // above.
                           string mxFile = mypthFile.Substring(timDiry.Length);
                           // The caption is the file name without its suffix, which InitializeFile
                           // may still split at '#'.
                           myFiles.Add(new cDirFile(vSession.mUI,vsFolder,mxType,timDiry,mxFile,gIO.NoExtension(mxFile,mxSuffix),
                                                      meLocation,vInstallInfo));
                        }
                     }

                     if( vbAddNewVFButton                           // only if not in search mode!
                     && meLocation==cFile.nLocation.Personal        /* Add 'new VFile' button*/
                       && gM.mAccess.FileNew )
                        switch( mxType ) {
                           case nType.Voc:
                             myFiles.Add(new cDirFile( vSession.mUI, vsFolder, mxType,
                                                       vSession.mUI.Res(4253, "Neue V+datei"),
                                                       vInstallInfo) );
                             break;
                           case nType.Type: break;
                        }
                  }
               } // if dir exist
         }  // if( meLocation... )
      } // foreach FileLocation

      // sort by type, sort order and name
      myFiles.Sort( new cCompareByTypeSortAndName() );
      return myFiles;
   } // CreateList

   /// <summary>
   /// Orders by type (Voc before Type), then by miSort ascending. Ties go to a case-insensitive
   /// invariant-culture comparison of the prefixed captions.
   /// </summary>
   internal class cCompareByTypeSortAndName : IComparer<cDirFile> {
       public int Compare(cDirFile x, cDirFile y) {
           int iCmp = gV.NumComp((int)x.meType,(int)y.meType);
           if( iCmp == 0 )
              iCmp = gV.NumComp(x.miSort,y.miSort);
           if( iCmp == 0 )
              iCmp = String.Compare(x.msCaption,y.msCaption,StringComparison.InvariantCultureIgnoreCase);
           return iCmp;
       } //Compare
   } // cCompareByTypeSortAndName
} // cDirFile
} // Vok.Core.VF
