/*
 * Locates hash conversion table files and owns one shared writable table. A file name is the table
 * base name, a location bit ('A-', 'B-' or 'C-') and an ID, followed by the table suffix.
 * GetWriteAccessTablePth hashes the user's domain, user name and application folder name into the
 * ID, and tries a writable path in the common folder, then the cache folder. GetWriteAccessTable
 * loads that table once and caches it until DisposeWriteAccessTable runs.
 */
using System;
using System.Collections.Generic;
namespace Vok.Core.VF {
static class cHashConverter {
   const string msFILE_BASE = "Results-";

   const string msFILE_NAME_BIT_INSTALLED = "A-";
   const string msFILE_NAME_BIT_COMMON = "B-";
   const string msFILE_NAME_BIT_PERSONAL = "C-";

   /// <summary>
   /// Set by GetWriteAccessTable and cleared only by DisposeWriteAccessTable, so every caller in
   /// between gets the same instance.
   /// </summary>
   static cHashConversionTable    mWriteAccessTable;

   /// <summary>
   /// Tables of different locations with the same ID get distinct names through the location bit.
   /// </summary>
   internal static string FileName(gM.nVersion veVersion, cFile.nLocation veLocation, string vsID) {
      return FileName(veVersion,FileNameBit(veLocation) + vsID);
   }

   static string FileName(gM.nVersion veVersion, string vsLocationAndID) {
      return cFile.FileName(veVersion,cFile.nType.HashConversionTable_)+vsLocationAndID+cFile.Suffix(veVersion,cFile.nType.HashConversionTable_);
   }

   static string FileNameBit(cFile.nLocation veLocation) { switch( veLocation ) {
       case cFile.nLocation.Installed:  return msFILE_NAME_BIT_INSTALLED;
       case cFile.nLocation.Common:     return msFILE_NAME_BIT_COMMON;
       case cFile.nLocation.Personal:   return msFILE_NAME_BIT_PERSONAL;
       default:
          gM.UnexpectedCase("");
          return "";
   }}

   internal static string GetWriteAccessTablePth() {
      // get unique ID for WriteAccessTablePth
      string msUniqueID = "";
      // If reading the environment or the folder name throws, the personal documents folder path
      // serves as the identity instead.
      try {
         msUniqueID = Environment.UserDomainName + @"\" +
                      Environment.UserName       + @"\" +
                      cInstallInfo.FolderNameAppTitle(gM.nVersion.V6);
      } catch {
         msUniqueID = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
      }

      // The 64-bit hash is written as lowercase hexadecimal and left-padded to 16 characters, so
      // every ID has the same length; for example, hash 255 gives '00000000000000ff'.
      string msID = Convert.ToString(gV.GetInt64HashFromString(msUniqueID), 16).PadLeft(16, '0');

      // try to save in WriteAccess folder - in common folder
      string msResults = gIO.PthCombine(TableDiryCommon(gM.mInstallInfo), FileName(gM.nVersion.V6, cFile.nLocation.Common, msID));
      gIO.CreateDiryForPth(msResults);
      if( gIO.HasWriteAccess(msResults) )  return msResults;

      gM.UnexpectedCase("");
      // fallback if other folder - in cache folder
      msResults = gIO.PthCombine(TableDiryCache(gM.mInstallInfo), FileName(gM.nVersion.V6, cFile.nLocation.Personal, msID));
      gIO.CreateDiryForPth(msResults);
      if( gIO.HasWriteAccess(msResults) )  return msResults;

      // An empty result means neither location is writable; GetWriteAccessTable then returns null.
      return "";
   }

   internal static string[] GetExistingTables( cInstallInfo vInstallInfo) {
      // Asserts that the shared table holds no unsaved changes.
      gM.AssertTrue( mWriteAccessTable == null || !mWriteAccessTable.WasChanged );

      var myResults = new List<string>();
      AddExistingTables(myResults, TableDiryInstalled(vInstallInfo));
      AddExistingTables(myResults, TableDiryCommon(vInstallInfo));
      // Paths are returned in this order: installed, common, then cache.
      AddExistingTables(myResults, TableDiryCache(vInstallInfo));
      return myResults.ToArray();

   }

   static string TableDiryInstalled(cInstallInfo vInstallInfo) {
      return vInstallInfo.DiryInstalled(cFile.nFolder.Data_Hash);
   }
   static string TableDiryCommon(cInstallInfo vInstallInfo) {
      return vInstallInfo.DiryCommon(cFile.nFolder.Data_Hash);
   }
   static string TableDiryCache(cInstallInfo vInstallInfo) {
      return vInstallInfo.DiryCache(cFile.nFolder.Data_Hash);
   }

   static void AddExistingTables(List<string> vList, string vsDiry) {
      // Passing '*' in place of location bit and ID matches tables of every location and ID. A
      // null result adds nothing.
      var myDiryFiles = gIO.SecureGetFiles(vsDiry,FileName(gM.nVersion.V6,"*"),false);
      if( myDiryFiles != null )
         vList.AddRange(myDiryFiles);
   }

   /// <summary>
   /// Later calls return the cached table without reading the file again. A table whose file does
   /// not exist yet starts empty at that path.
   /// </summary>
   internal static cHashConversionTable GetWriteAccessTable(cUI vUI) {
      if( mWriteAccessTable != null )
         return mWriteAccessTable;

      string mypthHashConversionTable = GetWriteAccessTablePth();
      if( string.IsNullOrEmpty(mypthHashConversionTable) )
         return null;

      mWriteAccessTable = new cHashConversionTable(mypthHashConversionTable);
      if( gIO.FileExists(mypthHashConversionTable))
         mWriteAccessTable.Load(gM.nVersion.V6, vUI);

      return mWriteAccessTable;
   }

   /// <summary>
   /// Dispose asserts that nothing is unsaved, so SaveIfChanged must run first whenever the shared
   /// table was changed.
   /// </summary>
   internal static void DisposeWriteAccessTable() {
      if( mWriteAccessTable == null )
         return;

      mWriteAccessTable.Dispose();
      mWriteAccessTable = null;
   }
} // cHashConverter
} // Vok.Core.VF
