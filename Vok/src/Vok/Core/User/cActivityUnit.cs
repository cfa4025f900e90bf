/*
 * Represents a training unit as an activity entry. It is filled either from a unit options object
 * already in memory or by loading the unit file's contents from a path. It records whether the
 * unit belongs to a tutorial, its train type, variant and learn mode, its unit file base and the
 * count at start. GetVFSignature derives the vocabulary file signature from the file base. The
 * same base is the group and, prefixed with the tutorial flag, the id hash. Saving and loading use
 * a fixed field order, and reading adapts to the stored file version.
 */
using System;
using Vok.Core.Lang;
using Vok.Core.Training;
using Vok.Core.VF;

namespace Vok.Core.User
{
  public class cActivityUnit : cActivity
  {
    private bool  mbIsTutUnit = false;
    private string  msUnitOptFileBase;
    private int miAbfCountAtStart;
    private gM.nTT meTrainType = gM.nTT.None;
    private gM.nTTVariant meTrainTypeVariant = gM.nTTVariant.None;
    private gM.nLearnMode meLearnMode = gM.nLearnMode.None;
    

    internal cActivityUnit(
      cAct    vAct
      , cUnitOpt vUnitOpt
      , string   vsUnitOptPth
      , cUI      vUI
    ) : base(cActivity.nType.Unit)
    {
      string lsFile = gIO.FileOf(vsUnitOptPth);
      string lsSuffix = gIO.SuffixOfFile(lsFile, true);
      string lsBase = gIO.NoExtension(lsFile, lsSuffix);
      if (!RetrieveVFInfo(vAct, vUI)) 
        return;

      miVocCountInActivity = -1;
      msTopic = vUnitOpt.msTopic;
      mtCreated = vUnitOpt.mtBeginDateTime;
      mtLastStarted = vUnitOpt.mtBeginDateTime;
      mtLastCancelled = vUnitOpt.mtCancelDateTime;
      mfProgress_100 = vUnitOpt.mfProgress;
      // The time sum is in hundredths of a second and is stored as seconds: 12345 becomes 123.45.
      mdActiveSum_s = vUnitOpt.miTimeSum_cs / 100.0;
      mbIsTutUnit = vUnitOpt.mbIsTutUnit;
      meTrainType = vUnitOpt.meTrainType;
      meTrainTypeVariant = vUnitOpt.meTrainTypeVariant;
      meLearnMode = vUnitOpt.LearnMode;
      msUnitOptFileBase = lsBase;
      miAbfCountAtStart = vUnitOpt.miNAbfStart;
      Init();
    }


    /// <summary>
    /// For a normal unit, the signature is the text before the last underscore: Verbs_3 gives
    /// Verbs, and a base with no underscore gives null. For a tutorial unit, the whole base is the
    /// signature.
    /// </summary>
    internal static string GetVFSignature(string vsUnitOptFileBase, bool vbIsTutUnit)
    {
      int liUnitSep;
      if (vbIsTutUnit)  // wenn Tutorial, muss vsUnitOptFileBase == vsSignature sein!  
        liUnitSep =  vsUnitOptFileBase.Length;
      else
        liUnitSep = vsUnitOptFileBase.LastIndexOf("_", StringComparison.Ordinal);

      return liUnitSep >= 0 ? vsUnitOptFileBase.Substring(0, liUnitSep) : null;
    }


    internal cActivityUnit(
      cUser   vUser
      , string    vsUnitOptPth
      , bool      vbIsTutUnit
      , cUI       vUI = null
    ) : base(cActivity.nType.Unit)
    {
      string lsFile = gIO.FileOf(vsUnitOptPth);
      string lsSuffix = gIO.SuffixOfFile(lsFile, true);
      string lsFileBase = gIO.NoExtension(lsFile, lsSuffix);
      string lsVFSignature = GetVFSignature(lsFileBase, vbIsTutUnit);
      // A null or empty signature marks the activity invalid before the file is read. This happens
      // for a normal base without an underscore, or one like _3 that starts with its only
      // underscore.
      if (string.IsNullOrEmpty(lsVFSignature))
      { mbIsValid = false; return; }
      // Only the unit file's contents are read here; a null result marks the activity invalid.
      cContUnitFile lContUnitFile = cUnitOpt.LoadContUnitFile(gM.nVersion.V6, vsUnitOptPth);
      if (lContUnitFile == null)
      { mbIsValid = false; return; }

      if (!RetrieveVFInfo(vUser, lsVFSignature, vbIsTutUnit, vUI))
        return;

      miVocCountInActivity = -1;
      msTopic = lContUnitFile.msTopic;
      mtCreated = lContUnitFile.mtBeginDateTime;
      mtLastStarted = lContUnitFile.mtBeginDateTime;
      mtLastCancelled = lContUnitFile.mtCancelDateTime;
      mfProgress_100 = lContUnitFile.mfProgress;
      mdActiveSum_s = lContUnitFile.miTimeSum / 100.0;
      mbIsTutUnit = vbIsTutUnit;
      meTrainType = lContUnitFile.meTrainType;
      meTrainTypeVariant = lContUnitFile.meTrainTypeVariant;
      meLearnMode = lContUnitFile.meLearnMode;
      msUnitOptFileBase = lsFileBase;
      miAbfCountAtStart = lContUnitFile.miNAbfStart;
      Init();
    }


    internal cActivityUnit() : base(cActivity.nType.Unit)
    {}

    /// <summary>
    /// The flag prefix keeps a tutorial unit and a normal unit with the same base apart, for
    /// example 1Verbs and 0Verbs.
    /// </summary>
    protected override string SpecificIdHash { get { return (mbIsTutUnit ? "1" : "0") + msUnitOptFileBase; } }

    internal void Merge(cActivityUnit vActivity)
    {
      // The newer check runs before MergeBase, so it compares the two activities as they were
      // before merging. The start count is then taken from whichever one was newer.
      bool lbIsNewer = IsNewerThan(vActivity);
      MergeBase(vActivity);
      miAbfCountAtStart = lbIsNewer ? miAbfCountAtStart : vActivity.miAbfCountAtStart;
    }

    /// <summary>
    /// The write order must match the newest branch of LoadSpecific.
    /// </summary>
    protected override void SaveSpecific(cDataWriter vDwr)
    {
      vDwr.Write(mbIsTutUnit);
      vDwr.Write((int) meTrainType);
      vDwr.Write((int) meTrainTypeVariant);
      vDwr.Write((int) meLearnMode);
      vDwr.Write(msUnitOptFileBase);
      vDwr.Write(miAbfCountAtStart);
    }


    protected override void LoadSpecific(cDataReader vDrd)
    {
      mbIsTutUnit = vDrd.ReadBool();
      
      try
      {
        meTrainType = gM.ValidTrainType(vDrd.ReadInt32(), true);
        // Before 40110 no variant is stored. Before 40113 a stored bool is turned into a variant
        // using the train type. From 40113 on, variant and learn mode are stored as ints. In older
        // files the learn mode keeps its current value.
        if (vDrd.FileVersion < 40110)
          meTrainTypeVariant = gM.nTTVariant.None;
        else if (vDrd.FileVersion < 40113)
        {
          bool lbVariant = vDrd.ReadBool();
          meTrainTypeVariant = gM.ValidTrainTypeVariant(meTrainType, lbVariant);
        }
        else
        {
          meTrainTypeVariant = gM.ValidTrainTypeVariant(vDrd.ReadInt32());
          meLearnMode = gM.ValidLearnMode(vDrd.ReadInt32(), true);
        }
      }
      catch
      {
        // A failure while reading or validating the type data marks the activity invalid and
        // resets type, variant and learn mode to None. Reading then continues with the file base
        // and start count.
        mbIsValid = false;
        meTrainType = gM.nTT.None;
        meTrainTypeVariant = gM.nTTVariant.None;
        meLearnMode = gM.nLearnMode.None;
      }
      msUnitOptFileBase = vDrd.ReadString();
      miAbfCountAtStart = vDrd.ReadInt32();
    }
    

    // === public ===

    internal gM.nTT TrainType { get { return meTrainType; } }
    internal gM.nTTVariant TrainTypeVariant { get { return meTrainTypeVariant; } }
    internal gM.nLearnMode LearnMode { get { return meLearnMode; } }

    internal string NameOfTrainType(cUI vUI, bool vbMultiLine)
    {
      return NameOfTrainType(meTrainType, meTrainTypeVariant, meLearnMode, vUI, vbMultiLine);
    }
       

    internal string UnitPth(cUser vUser)
    {
      // Tutorial units and normal units use different version 6 suffixes.
      string lsSuffix = mbIsTutUnit ? gM.msSUFFIX_TV(gM.nVersion.V6) : gM.msSUFFIX_TU(gM.nVersion.V6);
      return gIO.PthCombine(vUser.msDiryTrain, msUnitOptFileBase + lsSuffix);
    }
    

    internal bool BelongsToTut { get { return mbIsTutUnit; } }


    /// <summary>
    /// The group is the unit file base, which IsParentTutorialOf compares against a tutorial's file
    /// base.
    /// </summary>
    internal override string Group { get { return msUnitOptFileBase; } }
  }
} 
