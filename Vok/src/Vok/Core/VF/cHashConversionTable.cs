/*
 * Keeps a map from 32-bit int keys to 64-bit long values, persisted as a versioned binary file at
 * msPth. Load replaces the map from disk. Add inserts only keys not yet present and marks the
 * table changed. SaveIfChanged writes the map through cSecureSave and clears the flag on success.
 * Dispose asserts that no unsaved changes remain.
 */
using System;
using System.Collections.Generic;
namespace Vok.Core.VF {
class cHashConversionTable {
   /// <summary>
   /// Passed as the file version when SaveIfChanged creates the data writer.
   /// </summary>
   internal const int miREQ_VERSION = 40102;

   const        cData.nFormat meDATA_FORMAT = cData.nFormat.Binary;

   string       msPth;
   /// <summary>
   /// Set only by Add when a key is actually inserted; cleared by a successful save or load.
   /// </summary>
   bool         mbChanged;
   Dictionary<int,long> mdicHash = new Dictionary<int,long>();

   internal cHashConversionTable(string vsPth) {
      msPth     = vsPth;
      mbChanged = false;
   }

   internal bool WasChanged { get {
      return mbChanged;
   }}

   internal void Dispose() {
      gM.AssertFalse(mbChanged);
      mdicHash.Clear();
   }

   internal int ItemCount { get {
      return mdicHash.Count;
   }}

   /// <summary>
   /// Merges another table. Keys already present keep their current value, so for duplicates the
   /// first value added wins.
   /// </summary>
   internal void Add(cHashConversionTable vSourceTable) {
      if( vSourceTable.ItemCount == 0 )
         return;
      foreach( var kvpNewV6Hash in vSourceTable.mdicHash ) {
         var valNewV6HashOfOldV5Hash = kvpNewV6Hash.Key;
         var valHashConversionTable = kvpNewV6Hash.Value;
         Add(valNewV6HashOfOldV5Hash, valHashConversionTable);
      }
   }

   /// <summary>Add item, if item is not yet existing.</summary>
   /// <param name="viOldHash"></param>
   /// <param name="vlNewHash"></param>
   internal void Add(int viOldHash, long vlNewHash) {
      if( mdicHash.ContainsKey(viOldHash) )
         return;

      mdicHash.Add(viOldHash,vlNewHash);
      mbChanged = true;
   }

   internal bool TryGetValue( int viOldHash, out long vlNewHash) {
      return mdicHash.TryGetValue(viOldHash,out vlNewHash);
   }

   /// <summary>
   /// Returns 0 without writing when nothing changed, 0 after a successful write, and -1 if writing
   /// throws. The exception is handed to cSecureSave. The writer is closed before FinishAndDispose,
   /// which runs in both cases.
   /// </summary>
   internal int SaveIfChanged( cUI vUI) {
      if( !mbChanged)
         return 0;

      int iReturn = -1;
      var mySecureSave = new cSecureSave(msPth);
      cDataWriter myDataWriter = null;

      try {
         // save data to binary file

         myDataWriter = gM.Data.CreateDataWriter( mySecureSave.SavePth,
                                     miREQ_VERSION, cData.nFormat.Binary, gM.nVersion.V6 );
         // File layout: an Int32 count, then an Int32 key and an Int64 value per entry. Load reads
         // them back in this order.
         myDataWriter.Write( mdicHash.Count  );
         foreach( var vItem in mdicHash ) {
            myDataWriter.Write( vItem.Key );
            myDataWriter.Write( vItem.Value );
         }
         iReturn = 0;
         // Cleared only after every write succeeded, so a failed save leaves the table marked
         // changed.
         mbChanged = false;
      } catch( Exception exc ) {
         mySecureSave.Exception( exc );
      } finally {
         cData.SecureClose(myDataWriter);
      }

      mySecureSave.FinishAndDispose(vUI,false);
      return iReturn;
   } // saveIfChanged

   /// <summary>
   /// Returns -1 if the file is missing, on a version error, or if reading throws; otherwise 0. On
   /// success the map holds exactly the file's entries.
   /// </summary>
   internal int Load(gM.nVersion veVersion, cUI vUI) {
      if( !gIO.FileExists(msPth) )
         return -1;

      int iReturn = -1;
      cDataReader myDataReader = null;
      try {
         myDataReader = gM.Data.CreateDataReader(msPth, veVersion, cData.nFormat.Binary);
         if( myDataReader.VersionError(true,vUI) )
            return iReturn;

         var iCount = myDataReader.ReadInt32();
         // Pre-sized from the stored count. A duplicate key in the file makes Dictionary.Add
         // throw, which ends in the catch with -1.
         mdicHash = new Dictionary<int,long>(iCount);
         for( int i = 0; i < iCount; i++ ) {
            var viOldHash = myDataReader.ReadInt32();
            var vlNewHash = myDataReader.ReadInt64();
            mdicHash.Add(viOldHash,vlNewHash);
         }

         mbChanged = false;
         iReturn = 0;
      } catch( Exception exc ) {
         gM.ErrorMsgDev(exc);
         iReturn = -1;
      } finally {
         cData.SecureClose(myDataReader);
      }
      return iReturn;
   } // Load
} // cHashConversionTable
} // Vok.Core.VF
