/*
 * Keeps cHashItem objects keyed by a long hash in sorted arrays searched by bisection, spread over
 * a chain of levels linked through mParentItems and mChildItems. Lookups check the top array
 * first, then each child in turn, and a missing item is created and inserted only in the deepest
 * level. When a level's count reaches its threshold, its items are merged into its parent's array,
 * so most insertions shift only a small array. The top level can be filled unsorted with BuildAdd
 * and finished with BuildFinish, and it is saved or loaded as one sorted array of hash and payload
 * pairs.
 */
using System;
using System.Collections.Generic;

namespace Vok.Core {

  /// <summary>
  /// cItem must derive from cHashItem and have a parameterless constructor, so lookups and loading
  /// can create items themselves.
  /// </summary>
  public class cHashItems<cItem> where cItem : cHashItem, new() {

    #region Back -----------------------------

    /// <summary>
    /// Creates a top level with no parent, a threshold of 16 and no child; the array stays null
    /// until the first item is added.
    /// </summary>
    internal cHashItems() {
      mParentItems = null;
      miFlushAt = miFLUSH_FAC;
      mChildItems = null;
    } // cHashItems

    /// <summary>
    /// Preallocates viCapacity slots without adding items, so Count stays 0.
    /// </summary>
    internal cHashItems( int viCapacity )
      : this() {
      RedimItem( viCapacity );
    }

    /// <summary>
    /// Creates a child level. Its threshold of 16 is replaced by its parent's threshold divided by
    /// 16 on the next RefreshFlushAt.
    /// </summary>
    internal cHashItems( cHashItems<cItem> vParentItems ) {
      mParentItems = vParentItems;
      miFlushAt = miFLUSH_FAC;
      mChildItems = null;
    } // cHashItems

    /// <summary>
    /// Nulls only the used slots and keeps the array's length, then drops the whole child chain and
    /// resets the threshold, so the instance can be refilled.
    /// </summary>
    internal void Clear() {
      if ( miItemCount > 0 ) {
        int i;
        for ( i = 0; i < miItemCount; i++ )
          mItems[ i ] = default( cItem );
        miItemCount = 0;
      }

      if ( mChildItems != null ) {
        mChildItems.Dispose();
        mChildItems = null;
      }

      miFlushAt = miFLUSH_FAC;
    } // Clear

    internal void Dispose() {
      Clear();
      mItems = null;
      mChildItems = null;
      mParentItems = null;
    } // Dispose

    /// <summary>
    /// Sums this level and every level below it, recursively.
    /// </summary>
    internal int Count { get { return mChildItems != null ? miItemCount + mChildItems.Count : miItemCount; } }

    private bool IsTopParentItems { get { return mParentItems == null; } }

    /// <summary>
    /// Indexes across levels as if their arrays were concatenated: with 20 items here, index 25
    /// becomes index 5 of the child. Order is sorted within each level but not across levels, and
    /// out-of-range indexes give null.
    /// </summary>
    internal cItem ItemOfIndex( int vjIItem ) {
      if ( vjIItem < 0 )
        return default( cItem );

      if ( vjIItem < miItemCount )
        return mItems[ vjIItem ];
      else
        return mChildItems == null ? default( cItem ) : mChildItems.ItemOfIndex( vjIItem - miItemCount );
    }

    #endregion Back

    internal bool HasItemOfHash( long vlHash ) {
      return ItemOfHash( vlHash, false ) != null;
    }

    /// <summary>
    /// Appends without keeping hash order or checking thresholds, so BuildFinish must run before
    /// any lookup. The array grows to (count + 1) * 1.1 rounded: 10 items grow it to 12 slots, and
    /// 0 items to 1.
    /// </summary>
    internal void BuildAdd( cItem vItem ) {
      if ( mItems == null || miItemCount >= mItems.Length ) {
        int iRedimAt = Convert.ToInt32( ( miItemCount + 1 ) * mdREDIM_FAC );
        Array.Resize<cItem>( ref mItems, iRedimAt );
      }
      mItems[ miItemCount ] = vItem;
      miItemCount++;
    }

    /// <summary>
    /// Folds every child level into this one, then sorts the used part by hash so bisection works.
    /// </summary>
    internal void BuildFinish() {
      FlushAll();
      cSort<cItem>.Sort( mItems, 0, miItemCount, new cHashItemComparer(), ( UI.cBackgroundWorkerStatusUI )null, 0d, 100d );
    }

    /// <summary>
    /// Search invariant: slots up to iLBnd hold smaller hashes and slots from iUBnd on hold larger
    /// ones, so when the bounds meet, iUBnd is the insertion point. With 10, 20, 30 and hash 25,
    /// the search ends at 2.
    /// </summary>
    public cItem ItemOfHash( long vlHash, bool vbCreateIfNotExists = false ) {
      int iLBnd = -1;
      int iUBnd = miItemCount;

      while ( iLBnd + 1 < iUBnd ) {
        int iPos = gV.HalfFloor( iLBnd + iUBnd );
        long lHashPos = mItems[ iPos ].mlHash;

        if ( lHashPos < vlHash )
          iLBnd = iPos;
        else if ( lHashPos > vlHash )
          iUBnd = iPos;
        else
          return mItems[ iPos ];
      } // while

      // When the hash is not found here, a deeper level decides, including where a new item goes,
      // so only the deepest level ever receives inserts.
      if ( mChildItems != null )
        return mChildItems.ItemOfHash( vlHash, vbCreateIfNotExists );

      // For the class types cItem must be, default is null, which HasItemOfHash tests for.
      if ( !vbCreateIfNotExists )
        return default( cItem );

      cItem NewItem = new cItem();
      NewItem.mlHash = vlHash;
      // The returned reference stays valid even if the insert triggers a flush that moves the item
      // into a parent array.
      InsertItem( NewItem, iUBnd );

      return NewItem;
    }

    /// <summary> Insert new item at position jtIndex (cursor) /// </summary>
    private void InsertItem( cItem vNewItem, int vjInsertAt ) {
      // Grows the array like BuildAdd when it is full, then shifts the tail right by one slot to
      // open vjInsertAt.
      if ( mItems == null || mItems.Length < miItemCount + 1 ) {
        int iRedimAt = Convert.ToInt32( ( miItemCount + 1 ) * mdREDIM_FAC );
        Array.Resize<cItem>( ref mItems, iRedimAt );
      }

      if ( vjInsertAt < miItemCount )
        for ( int i = miItemCount - 1; i >= vjInsertAt; i-- )
          mItems[ i + 1 ] = mItems[ i ];

      mItems[ vjInsertAt ] = vNewItem;
      miItemCount++;

      CheckFlush(); // Flush and/or create children
    }

    /// <summary> Remove item of hash /// </summary>
    internal bool RemoveItemOfHash( long vlHash ) {
      // Uses the same bisection as ItemOfHash; only the first level holding the hash loses an
      // item.
      int iLBnd = -1;
      int iUBnd = miItemCount;

      while ( iLBnd + 1 < iUBnd ) {
        int iPos = gV.HalfFloor( iLBnd + iUBnd );
        long lHashPos = mItems[ iPos ].mlHash;

        if ( lHashPos < vlHash )
          iLBnd = iPos;
        else if ( lHashPos > vlHash )
          iUBnd = iPos;
        else {
          // Shifts the tail left over the found slot, keeping the order without a resize.
          while ( iPos + 1 < miItemCount ) {
            mItems[ iPos ] = mItems[ iPos + 1 ];
            iPos++;
          } // while

          miItemCount--;        // no Flush1All: speed!
          return true;
        }
      }

      if ( mChildItems != null )
        return mChildItems.RemoveItemOfHash( vlHash );
      else
        return false;
    }

    /// <summary> Returns new cHashItem if item not found /// </summary>
    public cItem ItemOfHashOrEmptyItem( long vlHash ) {
      // The fresh item is not inserted and its mlHash is not set to vlHash, so the caller gets a
      // detached placeholder.
      cItem ItemFound = ItemOfHash( vlHash, false );

      if ( ItemFound == null )
        ItemFound = new cItem();

      return ItemFound;
    }

    /// <summary>
    /// Only grows the array; a smaller size is ignored.
    /// </summary>
    private void RedimItem( int viNewDim ) {
      if ( mItems == null || viNewDim > mItems.Length )
        Array.Resize<cItem>( ref mItems, viNewDim );
    }

    /// <summary>
    /// A full child hands its items to its parent, while the top level raises its own threshold
    /// instead.
    /// </summary>
    private void CheckFlush() {
      if ( miItemCount < miFlushAt )
        return;

      if ( IsTopParentItems ) {
        RefreshFlushAt();
        return;
      }

      FlushToParent( false );
    } // CheckFlush

    /// <summary>
    /// The top threshold grows by factors of 16 until it exceeds the total Count: with 16 items it
    /// becomes 256, and with 1000 items it becomes 4096. Each child's threshold is its parent's
    /// divided by 16. A new child is added below the deepest level while that level's threshold is
    /// above 16, so a top level at 256 gets one child that flushes at 16.
    /// </summary>
    private void RefreshFlushAt() {
      if ( IsTopParentItems ) {
        while ( miFlushAt <= Count ) {
          miFlushAt *= miFLUSH_FAC;
        }
      } else
        miFlushAt = gV.DivFloor( mParentItems.miFlushAt, miFLUSH_FAC );

      if ( mChildItems != null ) {
        mChildItems.RefreshFlushAt();
        return;
      }

      if ( miFlushAt > miFLUSH_FAC )
        mChildItems = new cHashItems<cItem>( this );
    } // RefreshFlushAt

    /// <summary>
    /// Walks to the deepest level and forces a cascade upward, so afterwards every item is in the
    /// top array.
    /// </summary>
    private void FlushAll() {
      cHashItems<cItem> T = this;
      while ( T.mChildItems != null )
        T = T.mChildItems;

      T.FlushToParent( true );
    }

    /// <summary>
    /// Merges two sorted arrays in place inside the parent, filling from the last slot so no unread
    /// parent item is overwritten. With parent 10, 30 and child 20, 40, it writes 40, 30, 20, 10
    /// from the back, giving 10, 20, 30, 40. On equal hashes, the child's item goes after the
    /// parent's.
    /// </summary>
    private void FlushToParent( bool vbForceCascade ) {
      if ( mParentItems == null )
        return;

      if ( miItemCount > 0 ) {
        mParentItems.RedimItem( mParentItems.miItemCount + miItemCount );
        int iLParPos = mParentItems.miItemCount - 1;
        int iLChdPos = miItemCount - 1;
        int iLTopPos = mParentItems.miItemCount + miItemCount - 1; // fill from behind!

        while ( iLTopPos >= 0 ) {
          if ( iLChdPos < 0 ) {
            mParentItems.mItems[ iLTopPos ] = mParentItems.mItems[ iLParPos ];
            iLParPos--;
          } else if ( iLParPos < 0 ) {
            mParentItems.mItems[ iLTopPos ] = mItems[ iLChdPos ];
            mItems[ iLChdPos ] = default( cItem );
            iLChdPos--;
          } else if ( mParentItems.mItems[ iLParPos ].mlHash > mItems[ iLChdPos ].mlHash ) {
            mParentItems.mItems[ iLTopPos ] = mParentItems.mItems[ iLParPos ];
            iLParPos--;
          } else {
            mParentItems.mItems[ iLTopPos ] = mItems[ iLChdPos ];
            mItems[ iLChdPos ] = default( cItem );
            iLChdPos--;
          }
          iLTopPos--;
          gM.AssertTrue( iLTopPos >= iLParPos );
        } // while
        gM.AssertTrue( iLParPos == -1 && iLChdPos == -1 );

        mParentItems.miItemCount += miItemCount;
        miItemCount = 0;

      } // IF miItemCount

      // A forced flush goes all the way up regardless of thresholds; otherwise the parent flushes
      // only once its own threshold is reached.
      if ( vbForceCascade )
        mParentItems.FlushToParent( vbForceCascade );
      else
        mParentItems.CheckFlush();
    }

    /// <summary>
    /// Returns 0 on success and -1 for an empty path or a failed write. The data goes to the save
    /// path that cSecureSave supplies, and the writer is closed before FinishAndDispose.
    /// </summary>
    internal int Save( string vsPth, cUI vUI ) {
      int iRet = -1;

      if ( string.IsNullOrEmpty( vsPth ) )
        return iRet;

      cSecureSave bSave = new cSecureSave( vsPth );
      cDataWriter Dwr = null;

      try {
        Dwr = gM.Data.CreateDataWriter( bSave.SavePth, miREQ_VERSION, cData.nFormat.Binary,
          gM.nVersion.V6 );
        Save( Dwr );
        iRet = 0;

      } catch ( Exception E ) {
        bSave.Exception( E );
      } finally {
        cData.SecureClose( Dwr );
      }

      bSave.FinishAndDispose( vUI, false );
      return iRet;
    }

    /// <summary>
    /// Files below this version store each hash as a 32-bit integer and files from it on as 64-bit;
    /// Load picks the width from the file version.
    /// </summary>
    internal const int miREQ_VERSION = 40102;

    const cData.nFormat meDATA_FORMAT = cData.nFormat.Binary;

    /// <summary>
    /// Only the top level may be saved. FlushAll first puts everything into its one sorted array,
    /// which is written as a count followed by the hash and payload of each item.
    /// </summary>
    internal void Save( cDataWriter vDwr ) {
      gM.AssertTrue( IsTopParentItems );
      FlushAll();
      vDwr.Write( miItemCount );

      for ( int i = 0; i < miItemCount; i++ ) {
        vDwr.Write( mItems[ i ].mlHash );
        mItems[ i ].Save( vDwr );
      }
    }

    /// <summary>
    /// A missing file is not an error: the set is emptied and 0 is returned.
    /// </summary>
    internal int LoadOrCreate( gM.nVersion veVersion, string vsPth, cUI vUI ) {

      if ( gIO.FileExists( vsPth ) )
        return Load( veVersion, vsPth, vUI );
      else {
        Clear();
        return 0;
      }
    }

    /// <summary>
    /// Returns 0 on success, and -1 on a version mismatch (after clearing) or on any exception,
    /// which is reported; the reader is closed in every case.
    /// </summary>
    internal int Load( gM.nVersion veVersion, string vsPth, cUI vUI ) {
      if ( !IsTopParentItems )
        gM.UnexpectedCase( "" );

      int iRet = -1;
      cDataReader Drd = null;

      try {
        Drd = gM.Data.CreateDataReader( vsPth, veVersion, cData.nFormat.Binary );

        if ( Drd.VersionError( true, vUI ) ) {
          Clear();
          return iRet;
        }

        Load( Drd );
        iRet = 0;
      } catch ( Exception E ) {
        gM.ErrorMsg( gM.nErrorLevel.High, E, vsPth, "" );

      } finally {
        cData.SecureClose( Drd );
      }
      return iRet;
    }

    /// <summary>
    /// Items are stored in file order, so the file must already be sorted by hash, as Save writes
    /// it. The closing CheckFlush sets the thresholds for the loaded count and may add a child
    /// level.
    /// </summary>
    internal void Load( cDataReader vDrd ) {
      if ( !IsTopParentItems )
        gM.UnexpectedCase( "" );

      int iLCnt = vDrd.ReadInt32();
      Clear();
      RedimItem( iLCnt );
      miItemCount = 0;

      for ( int i = 0; i < iLCnt; i++ ) {
        cItem NewItem = new cItem();

        if ( vDrd.FileVersion < miREQ_VERSION )
          NewItem.mlHash = vDrd.ReadInt32();
        else
          NewItem.mlHash = vDrd.ReadInt64();

        NewItem.Load( vDrd );
        mItems[ i ] = NewItem;
        miItemCount++;
      }

      CheckFlush();
    }

    /// <summary>
    /// Compares with &lt; and &gt; rather than subtracting, so hashes far apart cannot overflow the
    /// int result.
    /// </summary>
    private class cHashItemComparer : IComparer<cItem> {
      public int Compare( cItem x, cItem y ) {
        if ( x.mlHash < y.mlHash )
          return -1;
        else if ( x.mlHash > y.mlHash )
          return +1;
        else
          return 0;
      }
    } // cHashItemComparer

    #region Fields --------------------------

    /// <summary>
    /// Null only for the top level.
    /// </summary>
    private cHashItems<cItem> mParentItems;
    /// <summary>
    /// Sorted by mlHash in slots 0 to miItemCount - 1 outside a BuildAdd phase; capacity may exceed
    /// miItemCount.
    /// </summary>
    private cItem[] mItems;
    private int miItemCount;

    /// <summary>
    /// Ratio between the thresholds of adjacent levels and the growth step of the top threshold.
    /// </summary>
    const int miFLUSH_FAC = 16;
    const double mdREDIM_FAC = 1.1;

    /// <summary>
    /// Item count at which this level flushes or, at the top, raises its threshold.
    /// </summary>
    private int miFlushAt;
    private cHashItems<cItem> mChildItems;

    #endregion Fields

  } // cHashItems

  /// <summary>
  /// Base for stored items. The container owns mlHash and reads and writes it itself, so Save and
  /// Load handle only the payload.
  /// </summary>
  public abstract class cHashItem {
    internal long mlHash;

    internal abstract void Save( cDataWriter vDwr );
    internal abstract void Load( cDataReader vDrd );

  } // cHashItem

} // namespace Vok.Core
