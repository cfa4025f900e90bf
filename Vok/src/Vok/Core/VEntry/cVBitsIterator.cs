using System.Text;

namespace Vok.Core.VEntry
{
  /// <summary>
  /// a simple iterator class
  /// </summary>
  internal class cVBitsIterator
  {
    private bool mbCurVBitsIsSep;

    private enum nPosition { Start, VLin, VLinAdd, VGapAdd, Done }
    private nPosition mePosition;

    // used while reading mVLins
    int mjIVLin;
    cVLin mCurVLin;

    // used while reading mVLins[].mVGaps
    int mjIVGap;
    cVGap mCurVGap;

    // used while reading mVGaps[].VAdds.mType and mVLins[].VAdds.mType
    int mjIVAddType;
    cVAdds mCurVAdds;
    cVAddType mCurVAddType;

    // used while reading mVGaps[].VAdds.mType[] and mVLins[].VAdds.mType[]
    int mjIVAddElem;
    cVAddElem mCurVAddElem;

    // used while reading one VAddType element
    int miIVBits;
    cVBits mCurVBits;

    private cVEntry mVEntry;
    internal enum nVBits { SepAndCont, OnlySep, OnlyCont, }
    private bool mbSep;
    private bool mbCont;


    internal enum nBlock { WrdAndPhr, OnlyWrd, OnlyPhr, }
    private bool mbWrd;
    private bool mbPhr;

    internal enum nDepth { MainAndAdd, OnlyMain, OnlyAdd, }
    private bool mbMain;
    private bool mbMainAdd;
    private bool mbGapAdd;


    internal cVBitsIterator( cVEntry vVEntry, nBlock veBlock, nDepth veDepth = nDepth.MainAndAdd, nVBits veVBits = nVBits.SepAndCont )
    {
      mVEntry = vVEntry;

      mbWrd = ( veBlock != nBlock.OnlyPhr );
      mbPhr = ( veBlock != nBlock.OnlyWrd );

      mbMain = ( veDepth != nDepth.OnlyAdd );
      mbMainAdd = ( veDepth != nDepth.OnlyMain );
      mbGapAdd = ( veDepth != nDepth.OnlyMain );

      mbSep = ( veVBits != nVBits.OnlyCont );
      mbCont = ( veVBits != nVBits.OnlySep );

      Reset();
    } // constructor

    internal void Dispose()
    {
      mePosition = nPosition.Done;

      mVEntry = null;
      mCurVLin = null;
      mCurVGap = null;
      mCurVAdds = null;
      mCurVAddType = null;
      mCurVAddElem = null;
      mCurVBits = null;
    } // Dispose()

    internal void Reset()
    {
      mjIVLin = 0;
      mCurVLin = null;

      // -1 means the line's own VAdds. Values of 0 and up index mVGaps.
      mjIVGap = -1;
      mCurVGap = null;

      // Main lines are reached through -1, which means "separator/content of the line itself".
      // OnlyAdd starts directly at add type 0.
      mjIVAddType = mbMain ? -1 : 0;
      mCurVAddType = null;

      mjIVAddElem = 0;
      mCurVAddElem = null;

      // Counts 0 for separator and 1 for content within the current element. -1 means nothing has
      // been returned yet.
      miIVBits = -1;
      mCurVBits = null;

      mePosition = nPosition.Start;
    } // Reset()


    // ############################################################################

    /// <summary>
    /// while iterating, get the cVLin that points to the currently parsed cVLin
    /// </summary>
    internal cVLin CurVLin
    {
      get
      {
        switch  ( mePosition )
        {
          case nPosition.Start: case nPosition.Done: return null;
          default: return mCurVLin;
        }
      } // get
    } // CurVLin

    /// <summary>
    /// while iterating, get the cVGap that points to the currently parsed cVGap
    /// </summary>
    internal cVGap CurVGap
    {
      get
      {
        switch  ( mePosition )
        {
          case nPosition.Start: case nPosition.Done: case nPosition.VLin: case nPosition.VLinAdd:
            return null;
          default: return mCurVGap;
        }
      } // get
    } // CurVGap

    /// <summary>
    /// while iterating, get the VAdds that points to the currently parsed VAdds
    /// </summary>
    internal cVAdds CurVAdds
    {
      get
      {
        switch  ( mePosition )
        {
          case nPosition.Start: case nPosition.Done: case nPosition.VLin: return null;
          default: return mCurVAdds;
        }
      } // get
    } // CurVAdds

    /// <summary>
    /// while iterating, get the VAddType that points to the currently parsed VAddType
    /// </summary>
    internal cVAddType CurVAddType
    {
      get
      {
        switch  ( mePosition )
        {
          case nPosition.Start: case nPosition.Done: case nPosition.VLin: return null;
          default: return mCurVAddType;
        }
      } // get
    } // CurVAddType

    /// <summary>
    /// while iterating, get the VAddElem that points to the currently parsed VAdd
    /// </summary>
    internal cVAddElem CurVAddElem
    {
      get
      {
        switch  ( mePosition )
        {
          case nPosition.Start: case nPosition.Done: case nPosition.VLin: return null;
          default: return mCurVAddElem;
        }
      } // get
    } // CurVAddElem

    /// <summary>
    /// while iterating, get the cVBits that points to the currently parsed cVBits
    /// </summary>
    internal cVBits CurVBits
    {
      get
      {
        switch  ( mePosition )
        {
          case nPosition.Start: case nPosition.Done: return null;
          default: return mCurVBits;
        }
      } // get
    } // CurVBits

    /// <summary>
    /// while iterating, if ( CurVBits != null ), decide if ( CurVBits == cVBits.mSep )
    ///        else the call does not make any sense
    /// </summary>
    internal bool CurVBitsIsSep
    {
      get
      {
        switch  ( mePosition )
        {
          case nPosition.Start: case nPosition.Done: return false;
          default: return mbCurVBitsIsSep;
        }
      } // get
    } // CurVBitsIsSep

    /// <summary>
    /// while iterating, get next cVBits, or null at the end
    /// </summary>
    internal cVBits NextVBits
    {
      // A resumable state machine. Each call resumes from the saved indexes, returns one cVBits,
      // and stores where to continue on the next call.
      get
      {
        if ( mePosition == nPosition.Done )
        {
          mCurVBits = null;
          return null;
        }

        // mVLins
        while ( mjIVLin < mVEntry.LinCount )
        {
          mCurVLin = mVEntry.mVLins[ mjIVLin ];
          // Lines of the block that is not selected (words or phrases) are skipped as a whole.
          if ( mCurVLin.IsWrd ? ! mbWrd : ! mbPhr )
          {
            mjIVLin ++;
            continue; // next line
          }

          while ( true )
          {
            // mVLins[].mVAdds
            if ( mjIVGap < 0 )
            {
              mCurVGap = null;
              mCurVAdds = mCurVLin.mVAdds;
              // The position is set before the line's own bits are returned, so the properties
              // report VLinAdd or VGapAdd. It is overwritten with VLin when the line's separator
              // or content is returned.
              mePosition = nPosition.VLinAdd;
            }
            // mVLins[].mVGaps[].mVAdds 
            else
            {
              mCurVGap = mCurVLin.mVGaps[ mjIVGap ];
              mCurVAdds = mCurVGap.mVAdds;
              mePosition = nPosition.VGapAdd;
            }

            // mVLins[] (separator or content)
            if ( mjIVAddType < 0 )
            {
              miIVBits ++;
              if ( ( miIVBits == 0 ) && ! mbSep )
                miIVBits ++;
              // On the next call miIVBits becomes 1, so the content follows the separator. When
              // mbSep is off, index 0 is passed over silently.
              if ( ( miIVBits == 0 ) && mbSep )
              {
                mePosition = nPosition.VLin;
                mCurVBits = mCurVLin.mSep;
                mbCurVBitsIsSep = true;
                return mCurVBits;
              }
              if ( ( miIVBits == 1 ) && mbCont )
              {
                mePosition = nPosition.VLin;
                mCurVBits = mCurVLin.mCont;
                mbCurVBitsIsSep = false;
                return mCurVBits;
              }
              // Setting 5 skips the add-type loop when line adds are excluded. Gaps still follow
              // unless mbGapAdd is off.
              mjIVAddType = mbMainAdd ? 0 : 5;
              mjIVAddElem = 0;
              miIVBits = -1;
            }

            // mVLins[].mVAdds.mType / mVGaps[].mVAdds.mType
            while ( mjIVAddType < 5 )
            {
              mCurVAddType = mCurVAdds.mType[ mjIVAddType ];
              // mVLins[].mVAdds.mType[] / mVGaps[].mVAdds.mType[] 
              // within this block, we return if ( ( miIVBits == 0 ) || ( miIVBits == 1 ) )
              while ( mjIVAddElem < mCurVAddType.ElemCount )
              {
                mCurVAddElem = mCurVAddType.mElems[ mjIVAddElem ];
                miIVBits ++;
                if ( ( miIVBits == 0 ) && ! mbSep )
                  miIVBits ++;
                if ( ( miIVBits == 0 ) && mbSep)
                {
                  mCurVBits = mCurVAddElem.mSep;
                  mbCurVBitsIsSep = true;
                  return mCurVBits;
                }
                if ( ( miIVBits == 1 ) && mbCont )
                {
                  mCurVBits = mCurVAddElem.mCont;
                  mbCurVBitsIsSep = false;
                  return mCurVBits;
                }

                // Reached only after both index 0 and index 1 have been handled (returned or
                // filtered out), so the next element starts fresh.
                mjIVAddElem ++;
                miIVBits = -1;
              } // while ( mjIVAddElem < mCurVAddType.ElemCount )

              mjIVAddType ++;
              mjIVAddElem = 0;
            } // while ( mjIVAddType < 5 )

            // mVLins[].mVGaps
            if ( ! mbGapAdd )
              break;
            mjIVGap ++;
            // Gaps have no separator or content of their own, so their add types start at 0 rather
            // than -1.
            mjIVAddType = 0;
            if ( mjIVGap >= mCurVLin.GapCount )
              break; // next line
            continue; // next gap
          } // while ( true )

          mjIVLin ++;
          mjIVGap = -1;
          // Restores the start state for the next line, mirroring Reset.
          mjIVAddType = mbMain ? -1 : 0;
        } // while ( mjIVLin < mVEntry.LinCount )

        // Done makes later calls return null without touching the indexes again.
        mePosition = nPosition.Done;
        mCurVBits = null;
        return null;
      } // get
    } // NextVBits

    // ############################################################################


    internal static void Test( Vok.Core.VF.cVF vVF, int viVocID, int viLang, cUI vUI )
    {
      Vok.Core.VF.cVoc vVoc = vVF.VocOfID(  viVocID );
      if ( vVoc == null )
        return;

      cVBitsIterator
        vVBitsIterator = new cVBitsIterator( new cVEntry( 1, vVoc.VEntry( viLang ), false, false, false, false, null, -1, false, "" ), nBlock.WrdAndPhr, nDepth.MainAndAdd, nVBits.SepAndCont );
      StringBuilder
        sb = new StringBuilder();
      cVBits
        vVBits = null;
      while ( ( vVBits = vVBitsIterator.NextVBits ) != null )
      {
        // "/" separates the pieces in the message so their boundaries stay visible.
        if ( sb.Length > 0 )
          sb.Append( "/" );
        sb.Append( vVBits.TextSum( true, cVBits.nGapStyle.DispReplacements, cVBits.nControlStyle.DispReplacements ) );
      }

      vVBitsIterator.Dispose();

      vUI.MsgBoxWithProgramTitle( sb.ToString(), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1 );
    } // Test

  } // cVBitsIterator
} // namespace Vok.Core.VEntry
