/*
 * Keeps the user's list of activities and saves it to and loads it from a data stream. It also
 * rebuilds the list from the unit and tutorial files in the user's training directory. Entries are
 * matched by identity hash through Matches, both for merging and for removal. Save and Load share
 * one record layout: the refresh time, then a count, then each activity's own record.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Vok.Core;
using Vok.Core.VF;

namespace Vok.Core.User {
  internal class cActivities {
    /// <summary>
    /// Only entries that are valid when added are held here, but Load and Refresh add them without
    /// checking for duplicates.
    /// </summary>
    private List<cActivity> mActivities = new List<cActivity>();
    /// <summary>
    /// Set only by Refresh and restored by Load, and MayRefresh decides from it whether a rebuild
    /// is needed.
    /// </summary>
    private DateTime mtLastRefresh;

    internal void Clear() {
      mActivities.Clear();
    }

    /// <summary>
    /// A new activity replaces a matching entry in place, so the entry keeps its position. An edit
    /// first merges the old entry's times and active seconds into itself. The cast of the old entry
    /// is expected to hold because the identity hash includes the activity type.
    /// </summary>
    internal void AddOrRefresh(cActivity vActivity) {
      if (!vActivity.IsValid) {
        gM.UnexpectedCase("");
        return;
      }
      int i = IndexOfSimilarActivity(vActivity);
      if (i < 0) { 
        mActivities.Add(vActivity); 
      } else {
        if (vActivity is cActivityEdit) {
          ((cActivityEdit)vActivity).Merge((cActivityEdit)mActivities[i]);
        }
        mActivities[i] = vActivity;
      }
    }

    /// <summary>
    /// Linear scan that returns the first index whose hash matches, or -1.
    /// </summary>
    internal int IndexOfSimilarActivity(cActivity vActivity) {
      for (int j=0; j<mActivities.Count; j++) { 
        if (mActivities[j].Matches(vActivity)) { return j; } }
      return -1;
    }
    /// <summary>
    /// Returns the first tutorial that claims the unit, or null when no tutorial does.
    /// </summary>
    internal cActivityTutorial GetParentTutorial(cActivityUnit vActivity) {
      gM.AssertTrue(vActivity.IsTutUnit);
      foreach (cActivity act in mActivities) { 
        if (act is cActivityTutorial && ((cActivityTutorial)act).IsParentTutorialOf(vActivity)) { 
          return (cActivityTutorial)act; } }
      return null;
    }

    internal void Save(cDataWriter vDwr) { 
      vDwr.Write(mtLastRefresh);
      vDwr.Write(mActivities.Count);
      foreach (cActivity act in mActivities) { 
        act.Save(vDwr); }
    }

    /// <summary>
    /// Clear runs first so loading replaces the list rather than adding to it. Records that Create
    /// cannot build, or that come back invalid, are dropped, so the list can end up shorter than
    /// the stored count.
    /// </summary>
    internal void Load(cDataReader vDrd) {
      Clear();
      mtLastRefresh = vDrd.ReadDtm();
      int i = vDrd.ReadInt32();
      mActivities.Capacity = i;
      for (int j=0; j<i; j++) { 
        AddIfValid(cActivity.Create(vDrd)); }
    }

    internal void MayRefresh(cSession vSession, cUI vUI) {
      // With keep-edit set, edit activities survive the rebuild.
      if (mtLastRefresh <= gV.DtmMinValue) { Refresh(vSession, vUI, true); }      
    }
    internal void Refresh(cSession vSession, cUI vUI, bool vbKeepEdit) {
      // Edit activities are not rebuilt from training files, because only the unit and tutorial
      // suffixes are scanned, so keep-edit is the only way they survive a refresh.
      if (vbKeepEdit) { mActivities.RemoveAll(vActivity => !vActivity.IsEdit); }
      else { mActivities.Clear(); }
      AddUnits(vSession.mUser, false, vUI);
      AddUnits(vSession.mUser, true, vUI);
      AddTutorials(vSession.mUser, vSession.mWinOpt, vUI);
      mtLastRefresh = DateTime.Now;
    }
    private void AddUnits(cUser vUser, bool vbTutUnit, cUI vUI) {
      // A tutorial unit takes the TV suffix and a normal unit takes the TU suffix.
      string ssPostFix = vbTutUnit ? gM.msSUFFIX_TV(gM.nVersion.V6) : gM.msSUFFIX_TU(gM.nVersion.V6);
      string[] sa = gIO.SecureGetFiles(vUser.msDiryTrain, "*" + ssPostFix);
      if (sa == null || sa.Length == 0) { return; }
      foreach (string ss in sa) { 
        AddIfValid(new cActivityUnit(vUser, ss, vbTutUnit, vUI)); }
    }    
    private void AddTutorials(cUser vUser, Settings.cWinOpt vWinOpt, cUI vUI) {
      string ssPostFix = gM.msSUFFIX_TT(gM.nVersion.V6);
      string[] sa = gIO.SecureGetFiles(vUser.msDiryTrain, "*" + ssPostFix);
      if (sa == null || sa.Length == 0) { return; }
      foreach (string ss in sa) {
        AddIfValid(new cActivityTutorial(vUser, ss, vWinOpt, vUI));
      }
    }
    private void AddIfValid(cActivity vNewActivity) { 
      if (vNewActivity != null && vNewActivity.IsValid) { mActivities.Add(vNewActivity); } 
    }

    internal cActivity[] ToArray() {
      return mActivities.ToArray();
    }

    /// <summary>
    /// Scans backwards so that RemoveAt does not shift entries that have not been checked yet.
    /// Every match is removed, and the result tells whether any was.
    /// </summary>
    internal bool Remove(cActivity vActivity) {
      bool b = false;
      for (int i=mActivities.Count-1; i>=0; i--) { 
        if (mActivities[i].Matches(vActivity)) { 
          mActivities.RemoveAt(i);
          b = true;
        }
      }
      return b;
    }
    internal bool Remove(cFile.nLocation veVFLocation, string vsVFFolder, string vsVFFile) {
      bool b = false;
      for (int i = mActivities.Count - 1; i >= 0; i--) {
        if (mActivities[i].Matches(veVFLocation, vsVFFolder, vsVFFile)) {
          mActivities.RemoveAt(i);
          b = true;
        }
      }
      return b;
    }

    /// <summary>
    /// Updates each matching entry in place. The entry's VFMoved recomputes its hash, so later
    /// matches use the new location.
    /// </summary>
    internal bool VFMoved(cFile.nLocation veOldLocation, string vsOldFolder, string vsOldFile, cFile.nLocation veNewLocation, string vsNewFolder, string vsNewFile, cUI vUI) {
      bool b = false;
      foreach (cActivity act in mActivities) { 
        if (act.Matches(veOldLocation, vsOldFolder, vsOldFile)) { 
          act.VFMoved(veNewLocation, vsNewFolder, vsNewFile, vUI);
          b = true;
        }
      }
      return b;
    }
  }
}
