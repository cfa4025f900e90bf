/*
 * Builds the sorted list of folder entries: one per distinct subdirectory name across each
 * location's voc directory, plus optional new-folder and download button entries. Both
 * constructors go through Initialize, which sets the inherited folder, caption, language and
 * tooltip fields; button entries get an empty folder name. cCompareByTypeAndName orders normal
 * folders by name, then the new-folder button, then the download button.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Vok.Core.VF {
   public class cDirFolder : cDirItem {
      /// <summary>
      /// The enum order is the primary sort key: Normal, then NewFolder, then Download.
      /// </summary>
      internal enum nType {
         Normal,
         NewFolder,
         Download
      }

      cDirFolder.nType meFolderType;

      cDirFolder(cUI vUI, string vsFolder,string vsCaption, Lang.cIsoLang vIsoLang = null) {
         Initialize(nType.Normal, vUI, vsFolder,vsCaption, vIsoLang);
      }  // new

      cDirFolder(cUI vUI, nType veFolderType,string vsCaption) {
         // Only for button entries. Normal folders need a folder name and must use the other
         // constructor.
         gM.AssertTrue( veFolderType!=nType.Normal );
         Initialize(veFolderType, vUI, "", vsCaption,null);
      }  // new

      void Initialize(nType veFolderType,cUI vUI,string vsFolder,string vsCaption, Lang.cIsoLang vIsoLang) {
         meFolderType = veFolderType;
         msFolder   = vsFolder;
         msCaption  = vsCaption;
         mIsoLang = vIsoLang;

         // Normal and new-folder entries reuse their caption as the tooltip unless tooltips are
         // disabled.
         if( !gM.mAccess.FileTocToolTip )
            msToolTip = "";
         else if( veFolderType == nType.Download )
            msToolTip = vUI.Res(4289,"Öffnet das Fenster zum Herunterladen kostenloser V+dateien aus dem Internet" );
         else
            msToolTip = vsCaption;
      }  // Initialize

      public bool IsNormalFolder {
         get { return meFolderType == nType.Normal ; }
      }  // IsNormalFolder

      public bool IsNewFolderButton {
         get { return meFolderType == nType.NewFolder ; }
      }  // IsNewFolderButton

      public bool IsDownloadButton {
         get { return meFolderType == nType.Download; }
      }  // IsDownloadButton

      internal static List<cDirFolder> CreateList(    cSession vSession, cInstallInfo vInstallInfo,
                                                      Lang.cLangInfos vLangInfos, bool vbAddDownloadButton) {
         List<cDirFolder> myDirFolders = new List<cDirFolder>();

         foreach( cFile.nLocation meLocation in cFile.meLOCATIONS ) {
            if( meLocation != cFile.nLocation.Common || vInstallInfo.DirysDiffer(cFile.nFolder.Voc) ) {
               var timDiry = vInstallInfo.Diry ( meLocation, cFile.nFolder.Voc,vSession.mUser);
               // The directory is checked for existence first, because Directory.GetDirectories
               // throws for a missing directory.
               if(      !string.IsNullOrEmpty( timDiry) && gIO.DiryExists(timDiry) ) {
                                timDiry = gIO.WithDirSep(timDiry);
                  foreach( string mxDir in Directory.GetDirectories(timDiry) ) {
                     // The folder name is the subdirectory path minus the base directory and its
                     // trailing separator.
                     string mxFolder = mxDir.Substring(timDiry.Length);
                     // A name already listed from an earlier location is not added again, so each
                     // folder appears once even if it exists in several locations. The check is a
                     // linear scan using the inherited Matches.
                     bool mbFound   = false;
                     foreach(var timDirFolder in myDirFolders)
                        if( timDirFolder.Matches(mxFolder) ) {
                           mbFound = true;
                           break;
                        } // if DirFolder matches
                     if( !mbFound )
                        myDirFolders.Add(new cDirFolder(vSession.mUI, mxFolder,mxFolder, vLangInfos.IsoLang(mxFolder, vSession.mUI)));
                  }  // foreach Folder
               }  // if TocDiry exists
            } // if( meLocation... )
         } // foreach FileLocation

         // The new-folder button needs permission to create files and no restriction to the demo
         // folder.
         if( gM.mAccess.FileNew && !gM.mAccess.RestrictToDemoFolder ) {
            myDirFolders.Add(new cDirFolder(vSession.mUI, nType.NewFolder,
                                                vSession.mUI.Res(4252,"Neuer S+ordner")));
         }  // if Option 'new folder' set

         if( vbAddDownloadButton && vSession.mShow.ImportWebTask ) {
            myDirFolders.Add(new cDirFolder (vSession.mUI, nType.Download,	vSession.mUI.Res(4255,"Download")) );
         }

         cSort<cDirFolder>.Sort(myDirFolders, new cCompareByTypeAndName());
         return myDirFolders;
      } // CreateList

      /// <summary>
      /// Compares type first, then folder name case-insensitively. The two special names are then
      /// forced into a fixed order, 'Althebräisch' before 'Altgriechisch', which overrides both
      /// earlier comparisons.
      /// </summary>
      internal class cCompareByTypeAndName : IComparer<cDirFolder> {
          public int Compare(cDirFolder x, cDirFolder y) {
              int iCmp = gV.NumComp((int)x.meFolderType,(int)y.meFolderType);
              if( iCmp == 0 )
                 iCmp = String.Compare(x.msFolder, y.msFolder, StringComparison.InvariantCultureIgnoreCase);

              // Exception for real sorting Greek/Hebrew
              if(      x.msFolder == "Altgriechisch" && y.msFolder == "Althebräisch" )  iCmp =  1;
              else if( x.msFolder == "Althebräisch"  && y.msFolder == "Altgriechisch" ) iCmp = -1;

              return iCmp;
          } //Compare
      } // cCompareByTypeAndName
   } // cDirFolder
} // Vok.Core.VF
