/*
 * Works out the order in which fill-ins are visited when a table is read column by column.
 * cFillInTablePos records the fill-in index, tab column, paragraph and table of one item, and
 * PrecedesVertically ranks two such positions. cFillInTablePosSeq builds a position for every line
 * of an entry from its separator bits. It then chains from the first position to each next one to
 * get a column-major visiting order, and keeps plain line order when the chain breaks.
 */
using System;
using Vok.Core;
using Vok.Core.VEntry;
using Vok.Core.VF;

namespace Vok.Core.VP {
/// <summary>
/// A value of -1 in any field means unknown. IsDefined looks only at the fill-in index, and NoTable
/// looks only at the table.
/// </summary>
internal class cFillInTablePos {

    internal int mjIFillIn;
    int mjCol;
    int mjPar;
    int mjTable;

    internal cFillInTablePos() {
      mjIFillIn = -1;
      mjCol = -1;
      mjPar = -1;
      mjTable = -1;
    }

    /// <summary>
    /// Column and paragraph come from the question-side content of the fill-in. The table is the
    /// index of that paragraph's table in the parent's mPrinTabs, so a paragraph outside any listed
    /// table gets -1 and is then compared by index only.
    /// </summary>
    internal cFillInTablePos(int viIFillIn, cFillIn vFillIn, cVP vParentVP) {
      if (vFillIn == null || vParentVP == null) {
        mjIFillIn = -1;
        mjCol = -1;
        mjPar = -1;
        mjTable = -1;
        return;
      }

      mjIFillIn = viIFillIn;
      mjCol = vFillIn.CT(gM.nCT.QU).mjCol;
      mjPar = vFillIn.CT(gM.nCT.QU).mjPar;
      mjTable = vParentVP.mPrinTabs.IndexOf(vParentVP.mPrinPars[mjPar].mTable);
    }

    internal cFillInTablePos(int viLinNum, cPrePrin vPrePrin) {
      mjIFillIn = (viLinNum == 0) ? -1 : viLinNum - 1;
      if (vPrePrin == null) {
        mjCol = -1;
        mjPar = -1;
        mjTable = -1;
        return;
      }
      mjCol = vPrePrin.mjCol;
      mjPar = vPrePrin.mjPar;
      mjTable = vPrePrin.mjTable;
    }

    internal cFillInTablePos(int viIVLin, int viICol, int viIPar, int viITable) {
      mjIFillIn = viIVLin;
      mjCol = viICol;
      mjPar = viIPar;
      // A position without a column is treated as out of table, whatever table index was passed.
      if (viICol >= 0) {
        mjTable = viITable;
      }
      else {
        mjTable = -1;
      }
    }

    /// <summary>
    /// When either side is out of table, only the fill-in indexes are compared. Otherwise the order
    /// is table, then column, then paragraph, which gives column-major order: with A(col 0, par 0),
    /// B(col 1, par 0) and C(col 0, par 1) the order is A, C, B. UseDefault means no order could be
    /// set.
    /// </summary>
    internal gV.nTriState PrecedesVertically(cFillInTablePos vCompPos) {
      //mjTable < 0 means out of table
      if (mjTable < 0 || vCompPos.mjTable < 0) {
        //ignore table
        if (mjIFillIn < vCompPos.mjIFillIn) {
          return gV.nTriState.True;
        }
        if (mjIFillIn > vCompPos.mjIFillIn) {
          return gV.nTriState.False;
        }
        return gV.nTriState.UseDefault;
      }

      if (mjTable < vCompPos.mjTable) {
        return gV.nTriState.True;
      }
      if (mjTable > vCompPos.mjTable) {
        return gV.nTriState.False;
      }
      //mjTable equals vCompPos.mjTable, not -1

      if (mjCol < vCompPos.mjCol) {
        return gV.nTriState.True;
      }
      if (mjCol > vCompPos.mjCol) {
        return gV.nTriState.False;
      }
      if (mjPar < vCompPos.mjPar) {
        return gV.nTriState.True;
      }
      if (mjPar > vCompPos.mjPar) {
        return gV.nTriState.False;
      }

      return gV.nTriState.UseDefault;
    }

    internal bool IsDefined {
      get {
      return (mjIFillIn >= 0);
      }
      }

    internal bool NoTable {
      get {
      return (mjTable < 0);
      }
      }
}

internal class cFillInTablePosSeq {

  /// <summary>
  /// For each step of the visiting order, this holds the line index to visit. It stays null when
  /// the entry has no lines.
  /// </summary>
  internal int[] mjVLinOfIndex;
  internal cFillInTablePosSeq(cVEntry vVEntry, cVF vVF) {
    // identify sequence
    int viLinCount;

    viLinCount = vVEntry.LinCount;
    if (viLinCount == 0) {
      return;
      }

    mjVLinOfIndex = new int[viLinCount];

    // Start from identity order, which is kept when the table orientation is not vertical.
    for (int ji = 0; ji < viLinCount; ji++) {
       mjVLinOfIndex[ji] = ji;
       }

    if (!vVF.mbTableOrientationVertical) {
      return;
      }

    cFillInTablePos[] oPositions;

    oPositions = new cFillInTablePos[viLinCount];
    // jTab counts Tab bits since the last Par bit, minus one, so -1 means no tab yet. jC counts
    // Par bits over all lines so far, jT numbers the tables, and dTabStarted tells whether the
    // current lines are inside one.
    var jTab = -1;
    var jC = 0;
    var jT = -1;
    var dTabStarted = false;
    for (var viVLin=0;viVLin<vVEntry.LinCount;viVLin++) {
      foreach (var oVBit in vVEntry.mVLins[viVLin].mSep.mVBits) {
        if (oVBit.IsSpecial) {
          switch (oVBit.meSpecial) {
          case cVBit.nSpecial.Par: {
            if (jTab<0) {
              dTabStarted=false;
              }
            jC++;
            jTab=-1;
            // This continue moves on to the next bit of the foreach; only Tab falls out of the
            // switch to reach jTab++.
            continue;
            }
          case cVBit.nSpecial.Tab: {
            break;
            }
          default:
            continue;
          }
          jTab++;
        }
      }
      // A table starts at the first line with a tab after a stretch without one. It ends at the
      // first line whose current paragraph has no tab, and each start takes the next table number.
      if (dTabStarted) {
        if (jTab<0) {
          dTabStarted=false;
          }
        }
       else if (jTab>=0) {
        dTabStarted=true;
        jT++;
        }
      // Lines from miWrdCount on get no column or table, so they are placed by line index.
      if (viVLin<vVEntry.miWrdCount) {
        oPositions[viVLin] = new cFillInTablePos(viVLin, jTab, jC, dTabStarted?jT:-1);
        }
      else {
        oPositions[viVLin] = new cFillInTablePos(viVLin, -1, jC, -1);
        }
      }

    //sort by columns and rows
    cFillInTablePos oBetter;
    oBetter=null;
    // Find the position that precedes all others, as the start of the chain.
    for (var ji = 0; ji < viLinCount; ji++) {
      var oPos2 = oPositions[ji];
      if (oBetter == null || oPos2.PrecedesVertically(oBetter) == gV.nTriState.True) {
        oBetter = oPos2;
        }
      }

    bool dOk;
    dOk = false;

    var oPos = oBetter;
    // Each step picks, among the positions strictly after the current one, the one that precedes
    // the rest. Ties give UseDefault rather than True, so the chain can run out before all slots
    // are filled.
    for (var ji=0;ji<viLinCount;ji++) {
      if (oPos == null) {
        dOk = true;
        gM.UnexpectedCase("");
        break;
        }

      mjVLinOfIndex[ji] = oPos.mjIFillIn;

      cFillInTablePos oNext = null;
      oNext = null;
      for (int jiO = 0; jiO < viLinCount; jiO++) {
        var oPosComp = oPositions[jiO];
        if (oPos.PrecedesVertically(oPosComp) == gV.nTriState.True) {
          if (oNext == null || oPosComp.PrecedesVertically(oNext) == gV.nTriState.True) {
            oNext = oPosComp;
            }
          }
        }
      oPos = oNext;
      }

    // A broken chain discards the partial order and restores line order.
    if (dOk) {
      for (var ji = 0; ji < viLinCount; ji++) {
        mjVLinOfIndex[ji] = ji;
        }
      }

    }
  }
}
