using System.Linq.Expressions;

namespace Vok.Core.VEntry
{
  internal class cVBitsInspector
  {
    internal cVBits mVBits;
    internal string msText;
    internal int[] miBitOffset;
    internal int[] miBitLength;


    internal cVBitsInspector( cVBits vVBits )
    {
      mVBits = vVBits;
      if  (! vVBits.IsEmpty )
      {
        // The arrays stay null for an empty cVBits. Members that index them (LastVBitsPos,
        // IsLastVBitsPos, IsBehindLastVBitsPos, Increment, Decrement) need a non-empty cVBits.
        miBitOffset = new int[ vVBits.BitCount ];
        miBitLength = new int[ vVBits.BitCount ];
      }
      // TextSum fills the arrays with each bit's start offset and its length within msText.
      // VBitsPos depends on these offsets being ascending.
      msText = vVBits.TextSum( false, cVBits.nControlStyle.ChrW, miBitOffset, miBitLength );
    } // constructor

    internal void Dispose()
    {
      mVBits = null;
      msText = null;
      miBitOffset = null;
      miBitLength = null;
    } // Dispose()

    /// <summary>
    /// Get the position which is the first element with values.
    /// </summary>
    internal cVBitsPos FirstVBitsPos()
    {
      return new cVBitsPos( 0, 0 );
    } // FirstVBitsPos

    internal bool IsFirstVBitsPos( cVBitsPos vPos )
    {
      return ( ( vPos.mjBit == 0 ) && ( vPos.mkChar == 0 ) );
    } // IsFirstVBitsPos

    internal bool IsBeforeFirstVBitsPos( cVBitsPos vPos )
    {
      if ( vPos.mjBit < 0 )
        return true;
      return ( ( ( vPos.mjBit ==0 ) && ( vPos.mkChar < 0 ) ) );
    } // IsBeforeFirstVBitsPos

    /// <summary>
    /// Get the position which is the last element with values.
    /// </summary>
    internal cVBitsPos LastVBitsPos()
    {
      // The last char index of the last bit. With a zero-length last bit the char part is -1.
      return new cVBitsPos( mVBits.BitCount - 1,
        miBitLength[ mVBits.BitCount - 1 ]  - 1 );
    } // LastVBitsPos

    internal bool IsLastVBitsPos( cVBitsPos vPos )
    {
      return ( ( vPos.mjBit == mVBits.BitCount -1 ) &&
        ( vPos.mkChar == miBitLength[ mVBits.BitCount -1 ] -1 ) );
    } // IsLastVBitsPos

    internal bool IsBehindLastVBitsPos( cVBitsPos vPos )
    {
      if ( vPos.mjBit >= mVBits.BitCount )
        return true;
      // A char index equal to or greater than the last bit's length counts as behind the end.
      return ( ( vPos.mjBit == mVBits.BitCount - 1 ) &&
        ( ! ( vPos.mkChar < miBitLength[ mVBits.BitCount -1 ] ) ) );
    } // IsBehindLastVBitsPos

    /// <summary>
    /// For the given char index, get the respective cVBitsPos.
    /// </summary>
    internal cVBitsPos VBitsPos( int vkChar )
    {
      if ( mVBits.IsEmpty )
        return FirstVBitsPos();
      else if ( vkChar < 0 )
      {
        // notwendig (Abfrage liegt in for-Schleife)
        gM.UnexpectedCase( "" );
        return FirstVBitsPos();
      }
      else if ( vkChar >= msText.Length )
        return LastVBitsPos();
      else
      {
        // Walks down from the last bit until its offset is not beyond vkChar. The loop stops at
        // bit 0, because offsets start at zero and vkChar is not negative here. Example: offsets
        // 0,3,7 and vkChar 5 give bit 1, char 2.
        int iIBit = mVBits.BitCount - 1;
        // go to the first element where this text may be
        while ( miBitOffset[ iIBit ] > vkChar )
          iIBit--;
        // get position
        return new cVBitsPos( iIBit, vkChar - miBitOffset[ iIBit ] );
      }
    } // VBitsPos

    /// <summary>
    /// Change the cVBitsPos to a char index where the represented bit is the successor.
    /// The new position can be IsBehindLastVBitsPos.
    /// </summary>
    internal void Increment( cVBitsPos vBitsPos, int viAdd )
    {
      int iIBit = vBitsPos.mjBit;
      int kChar = vBitsPos.mkChar + viAdd;
      // Carries any overflow into the following bits, skipping zero-length bits. Example: lengths
      // 3,4 with pos (0,2) and viAdd 3 give kChar 5, then (1,2).
      while ( ( iIBit < mVBits.BitCount ) && ( miBitLength[ iIBit ] <= kChar ) )
      {
        kChar -= miBitLength[ iIBit ];
        iIBit++;
      }
      // Past the last bit the char part is set to 0, so every position behind the end compares the
      // same way.
      if ( iIBit >= mVBits.BitCount )
        kChar = 0;
      vBitsPos.mjBit = iIBit;
      vBitsPos.mkChar = kChar;
    } // Increment

    /// <summary>
    /// Change the cVBitsPos to a char index where the represented bit is the predecessor.
    /// The new position can be before the first bit with chars or IsBeforeFirstVBitsPos.
    /// </summary>
    internal void Decrement( cVBitsPos vBitsPos, int viSub, bool vbAllowNegativePos )
    {
      int iIBit = vBitsPos.mjBit;
      int kChar = vBitsPos.mkChar - viSub;
      // Borrows length from the preceding bits until kChar is not negative or bit 0 is reached.
      // Only bit 0 can keep a negative char.
      while ( ( iIBit > 0 ) && ( kChar < 0 ) )
      {
        iIBit --;
        kChar += miBitLength[ iIBit ];
      }
      // A negative char on bit 0 is kept only when the caller asks for it, so that
      // IsBeforeFirstVBitsPos can detect it.
      if ( ( iIBit == 0 ) && ( kChar < 0 ) && ! vbAllowNegativePos )
        kChar = 0; // don't return negative indexes
      vBitsPos.mjBit = iIBit;
      vBitsPos.mkChar = kChar;
    } // Decrement

    internal bool RangeContainsGap( cVBitsPos vBitsPosMin, cVBitsPos vBitsPosMax )
    {
      for ( int iIBit = vBitsPosMin.mjBit; iIBit <= vBitsPosMax.mjBit; iIBit ++ )
      {
        // Bit indexes outside the valid range are skipped, so a range reaching past either end can
        // still be tested.
        if ( ( mVBits.IsValidBitIndex( iIBit ) ) && ( mVBits.mVBits[ iIBit ].IsInGap ) )
          return true;
      }
      return false;
    } // RangeContainsGap

    internal string StySCAt( cVBitsPos vBitsPos )
    {
      if ( ! mVBits.IsValidBitIndex( vBitsPos.mjBit ) )
        return "";
      return mVBits.mVBits[ vBitsPos.mjBit ].msStySC;
    } // StySCAt
  } // cVBitsInspector

  // ===========================================================================

  /// <summary>
  /// Representing a position in vbits.mVBits[ iIBit ].mSep / .mCont at the given char.
  /// </summary>
  internal class cVBitsPos
  {
    internal int mjBit;
    /// <summary>
    /// This can go below zero on bit 0 through Decrement with vbAllowNegativePos.
    /// </summary>
    internal int mkChar; // may become negative

    /// <summary>
    /// clone
    /// </summary>
    internal cVBitsPos( cVBitsPos vModel )
    {
      mjBit = vModel.mjBit;
      mkChar = vModel.mkChar;
    } // constructor

    internal cVBitsPos( int viIBit, int vkChar )
    {
      mjBit = viIBit;
      mkChar = vkChar;
    } // constructor


    internal bool IsEqualTo( cVBitsPos vCompare )
    {
      return ( ( mjBit == vCompare.mjBit ) && ( mkChar == vCompare.mkChar ) );
    } // IsEqualTo
  } // cVBitsPos

  // ===========================================================================

  /// <summary>
  /// a pair of two bits positions.
  /// </summary>
  public class cVBitsRange
  {
    internal int mjFirstBit;
    internal int mkFirstChar;
    internal int mjLastBit;
    internal int mkLastChar;

    internal cVBitsRange( cVBitsPos vFirstPos, cVBitsPos vLastPos )
    {
      mjFirstBit = vFirstPos.mjBit;
      mkFirstChar = vFirstPos.mkChar;
      mjLastBit = vLastPos.mjBit;
      mkLastChar = vLastPos.mkChar;
    } // constructor

  } // cVBitsRange
} // namespace Vok.Core.VEntry
