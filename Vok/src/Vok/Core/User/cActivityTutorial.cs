/*
 * Represents a tutorial as an activity entry. It is built either from a tutorial already in memory
 * or by loading the tutorial file from a path. It keeps the tutorial's file base name, its next
 * regular and next necessary dates, and its default train type, variant and learn mode. The file
 * base is both the id hash and the group key, which is how tutorial units are matched to their
 * parent tutorial. The next necessary date drives the sort date and the due or overdue priority.
 */
using System;
using Vok.Core.Tutorial;
using Vok.Core.VF;

namespace Vok.Core.User
{
  internal class cActivityTutorial : cActivity
  {
    private string msTutorialFileBase;
    private DateTime mtNextRegularDate;
    private DateTime mtNextNecDate;
    private gM.nTT meDefaultTrainType = gM.nTT.None;
    private gM.nTTVariant meDefaultTrainTypeVariant = gM.nTTVariant.None;
    private gM.nLearnMode meDefaultLearnMode = gM.nLearnMode.None;
    

    internal cActivityTutorial() : base(cActivity.nType.Tutorial)
    {}

    internal cActivityTutorial(
      cAct    vAct
      , cTutorial vTutorial
      , string    vsTutorialPth
      , cUI       vUI
    ) : base(cActivity.nType.Tutorial)
    {
      // The file name without its suffix becomes msTutorialFileBase, the value used as id hash and
      // group.
      string lsFile = gIO.FileOf(vsTutorialPth);
      string lsSuffix = gIO.SuffixOfFile(lsFile, true);
      string lsBase = gIO.NoExtension(lsFile, lsSuffix);
      // If the vocabulary file info cannot be retrieved, construction stops here and Init is never
      // called.
      if (!RetrieveVFInfo(vAct, vUI))
        return;

      Init(vTutorial, lsBase);
    }

    internal cActivityTutorial(
      cUser     vUser
      , string      vsTutorialPth
      , Settings.cWinOpt vWinOpt
      , cUI         vUI = null
    ) : base(cActivity.nType.Tutorial)
    {
      string lsFile = gIO.FileOf(vsTutorialPth);
      string lsSuffix = gIO.SuffixOfFile(lsFile, true);
      string lsTutFileBase = gIO.NoExtension(lsFile, lsSuffix);

      // The whole tutorial file base serves as the vocabulary file signature, the same rule
      // cActivityUnit.GetVFSignature applies to tutorial units.
      string lsVFSignature = lsTutFileBase;
      cTutorial lTutorial = new cTutorial(null, null);
      int liStatus = lTutorial.Load(gM.nVersion.V6, vsTutorialPth, vWinOpt.mTutUnitOpt, vUI);
      // A negative load status marks the activity invalid and ends construction before any field
      // is set.
      if (liStatus < 0)
      { mbIsValid = false; return; }

      if (!RetrieveVFInfo(vUser, lsVFSignature, true, vUI))
        return;

      Init(lTutorial, lsTutFileBase);
    }


    /// <summary>
    /// Sets the vocabulary count to -1, clears the topic and active time, stores the file base,
    /// copies dates and defaults via Update, and only then calls the base Init.
    /// </summary>
    private void Init(
      cTutorial vTutorial
      , string  vsTutFileBase
    )
    {
      miVocCountInActivity = -1;
      msTopic = "";
      mdActiveSum_s = 0;

      msTutorialFileBase = vsTutFileBase;
      Update(vTutorial);
      Init();
    }


    /// <summary>
    /// The tutorial's last activity fills both last started and last cancelled. This can be called
    /// again to refresh an existing entry from a reloaded tutorial.
    /// </summary>
    internal void Update(cTutorial vTutorial)
    {
      mtCreated = vTutorial.StartDate;
      mtLastStarted = vTutorial.LastActivity;
      mtLastCancelled = vTutorial.LastActivity;
      mfProgress_100 = vTutorial.LastProgress_100;

      mtNextRegularDate = vTutorial.NextRegularDate;
      mtNextNecDate = vTutorial.NextNecessaryDate;
      meDefaultTrainType = vTutorial.DefaultTrainType;
      meDefaultTrainTypeVariant = vTutorial.DefaultTrainTypeVariant;
      meDefaultLearnMode = vTutorial.DefaultLearnMode;
    }

    protected override string SpecificIdHash { get { return msTutorialFileBase; } }

    /// <summary>
    /// Only base data is merged; the tutorial-specific fields of this instance stay as they are.
    /// </summary>
    internal void Merge(cActivityEdit vActivity)
    {
      MergeBase(vActivity);
    }

    /// <summary>
    /// The write order here must match the read order in LoadSpecific.
    /// </summary>
    protected override void SaveSpecific(cDataWriter vDwr)
    {
      vDwr.Write(msTutorialFileBase);
      vDwr.Write(mtNextRegularDate);
      vDwr.Write(mtNextNecDate);

      vDwr.Write((int)meDefaultTrainType);
      vDwr.Write((int)meDefaultTrainTypeVariant);
      vDwr.Write((int)meDefaultLearnMode);
    }


    protected override void LoadSpecific(cDataReader vDrd)
    {
      msTutorialFileBase = vDrd.ReadString();
      mtNextRegularDate = vDrd.ReadDtm();
      mtNextNecDate = vDrd.ReadDtm();

      try
      {
        // Files older than 40113 store no defaults, so the three fields keep their None initial
        // values.
        if (vDrd.FileVersion >= 40113)
        {
          // Raw integers pass through the gM validators first. If reading or validating throws,
          // all three defaults fall back to None rather than failing the load.
          meDefaultTrainType = gM.ValidTrainType(vDrd.ReadInt32(), true);
          meDefaultTrainTypeVariant = gM.ValidTrainTypeVariant(vDrd.ReadInt32());
          meDefaultLearnMode = gM.ValidLearnMode(vDrd.ReadInt32(), true);
        }
      }
      catch
      {
        meDefaultTrainType = gM.nTT.None;
        meDefaultTrainTypeVariant = gM.nTTVariant.None;
        meDefaultLearnMode = gM.nLearnMode.None;
      }
    }


    // === public ===

    internal gM.nTT DefaultTrainType { get { return meDefaultTrainType; } } 

    internal string NameOfDefaultTrainType(cUI vUI, bool vbMultiLine)
    {
      // A new tutorial has no default train type and yields null, which callers must expect.
      if (meDefaultTrainType == gM.nTT.None)
        return null;

      return NameOfTrainType(meDefaultTrainType, meDefaultTrainTypeVariant,
        meDefaultLearnMode, vUI, vbMultiLine);
    }
       

    internal string TutorialPth(cUser vUser)
    {
      // Rebuilds the full path from the user's training folder, the stored base and the version 6
      // tutorial suffix.
      return gIO.PthCombine(vUser.msDiryTrain, msTutorialFileBase + gM.msSUFFIX_TT(gM.nVersion.V6));
    }


    internal bool IsParentTutorialOf(cActivityUnit vActivity)
    {
      // A unit belongs here when it is a tutorial unit whose group, its unit file base, equals
      // this tutorial's file base.
      return vActivity.IsTutUnit
        && Group == vActivity.Group;
    }


    internal override string Group { get { return msTutorialFileBase; } }
 
 
    /// <summary>
    /// Uses the last cancelled time, raised to the request time once the next necessary date has
    /// been reached. Example: cancelled on the 1st, necessary on the 5th. A request on the 6th
    /// gives the 6th, and a request on the 4th gives the 1st.
    /// </summary>
    internal override DateTime Date(DateTime vtRequest)
    {
      DateTime ltDate = LastCancelled;

      if (mtNextNecDate <= vtRequest)
        ltDate = gV.MaxDtm(ltDate, vtRequest);

      return ltDate;
    }


    internal override cActivity.nPriority Priority(DateTime vtRequest)
    {
      // Only calendar days are compared: no necessary date (at or below the minimum) is Normal, an
      // earlier day is Overdue, the same day is Due, and a later day is Normal. Example: necessary
      // on the 5th at 18:00 and requested on the 5th at 08:00 gives Due.
      if (mtNextNecDate <= gV.DtmMinValue)
        return cActivity.nPriority.Normal;
      if (mtNextNecDate.Date < vtRequest.Date)
        return cActivity.nPriority.Overdue;
      if (mtNextNecDate.Date == vtRequest.Date)
        return cActivity.nPriority.Due;
      return cActivity.nPriority.Normal;
    }


    internal DateTime NextNecDate { get { return mtNextNecDate; } }

    /// <summary>
    /// A tutorial counts as new as long as it has no default train type.
    /// </summary>
    internal bool IsNew { get { return meDefaultTrainType == gM.nTT.None; } }
  }
} 
