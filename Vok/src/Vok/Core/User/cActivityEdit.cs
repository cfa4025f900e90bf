/*
 * An edit activity on one vocabulary file. Its subclass hash part is empty, so identity depends
 * only on the location and the path. Beyond the base fields it stores an edit type and the latest
 * previous-edit day with its amount. All three are saved, and they are loaded only from file
 * version 40117 on.
 */
using System;

namespace Vok.Core.User {
  internal class cActivityEdit : cActivity {
    private gM.nEditType meEditType= gM.nEditType.None;

    private DateTime mtPreviousEditDay;
    private int miPreviousEditAmount;

    internal cActivityEdit(Vok.Core.VF.cAct vAct, Vok.Core.gM.nEditType veEditType, cUI vUI) : base(nType.Edit) {
      if (!RetrieveVFInfo(vAct, vUI)) { return; }
      miVocCountInActivity = -1;
      msTopic = "";
      mtCreated = DateTime.Now;
      mtLastStarted = DateTime.Now;
      mtLastCancelled = DateTime.Now;
      mdActiveSum_s = 0;
      mfProgress_100 = 0;
      meEditType = veEditType;
      miPreviousEditAmount = -1;
      mtPreviousEditDay = gV.DtmMinValue;
      Init();
    }
    internal cActivityEdit() : base(nType.Edit) { }
    /// <summary>
    /// Empty, so two edits of the same file at the same location always match.
    /// </summary>
    protected override string SpecificIdHash { get { return ""; } }

    internal void Merge(cActivityEdit vActivity) {
      // Taken before MergeBase, which lowers mtCreated to the earlier of the two and would spoil
      // the comparison.
      bool lbIsNewer = IsNewerThan(vActivity);
      MergeBase(vActivity);
      meEditType = lbIsNewer ? meEditType : vActivity.meEditType;
      // The other entry's previous-edit info is taken when this one has none, or when the other's
      // day is later.
      if (!HasPreviousEditInfo || vActivity.HasPreviousEditInfo && vActivity.mtPreviousEditDay > mtPreviousEditDay) {
        mtPreviousEditDay = vActivity.mtPreviousEditDay;
        miPreviousEditAmount = vActivity.miPreviousEditAmount;
      }
    }

    protected override void SaveSpecific(cDataWriter vDwr) {
      vDwr.Write((int)meEditType);
      vDwr.Write(mtPreviousEditDay);
      vDwr.Write(miPreviousEditAmount);
    }

    protected override void LoadSpecific(cDataReader vDrd) {
      if (vDrd.FileVersion >= 40117) {
        try {
          meEditType = (gM.nEditType)vDrd.ReadInt32();
        } catch {
          meEditType = gM.nEditType.None;
        }
        mtPreviousEditDay = vDrd.ReadDtm();
        miPreviousEditAmount = vDrd.ReadInt32();
      } else {
        meEditType = gM.nEditType.None;
        mtPreviousEditDay = gV.DtmMinValue;
        miPreviousEditAmount = -1;
      }
    }

    internal override string Group { get { return ""; } }

    /// <summary>
    /// On the same day, the amount is filled only when none is stored yet. A later day replaces
    /// both values. For example, with day D and amount 5 stored, passing D with 8 returns false,
    /// while passing D+1 with 8 stores both and returns true.
    /// </summary>
    internal bool RefreshPreviousEditInfo(DateTime vtPreviousEditDate, int viEditAmount) {
      if (vtPreviousEditDate == mtPreviousEditDay && miPreviousEditAmount <= 0) {
        miPreviousEditAmount = viEditAmount;
        return true;
      }
      if (vtPreviousEditDate > mtPreviousEditDay) {
        mtPreviousEditDay = vtPreviousEditDate;
        miPreviousEditAmount = viEditAmount;
        return true;
      }
      return false;
    }
    /// <summary>
    /// Only a positive amount counts. The value -1 set by the constructor and LoadSpecific means
    /// none.
    /// </summary>
    internal bool HasPreviousEditInfo { get { return miPreviousEditAmount > 0; } }
    internal DateTime PreviousEditDate { get { return mtPreviousEditDay; } }
    internal int PreviousEditAmount { get { return miPreviousEditAmount; } }
  }
}
