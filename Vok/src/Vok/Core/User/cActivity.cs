/*
 * Abstract base for an activity on one vocabulary file: a tutorial, a unit or an edit. Its
 * identity is a 64-bit hash built in Init from the type, location, folder and file base and a
 * subclass part. Init must therefore run after those fields are set, and again whenever they
 * change, which VFMoved does. Save writes the type first, and Create reads it to choose the
 * subclass. Create then runs Load, LoadSpecific, fills the signature for older files, and finally
 * runs Init.
 */
using System;

namespace Vok.Core.User {
  public abstract class cActivity {
    protected nType meActivityType;
    public enum nType {
      Tutorial,
      Unit,
      Edit
    }
    protected cFile.nLocation meVFLocation;
    protected Lang.cLanguage mFolder;
    /// <summary>
    /// Holds the folder combined with the file base. It serves both as part of the identity and as
    /// the source for paths and captions.
    /// </summary>
    protected string msVFFolderFileBase;
    protected int miVocCountTotal;
    protected string msVFSignature;
    protected int miVocCountInActivity;
    protected string msTopic;
    protected DateTime mtCreated;
    protected DateTime mtLastStarted;
    protected DateTime mtLastCancelled;
    protected float mfProgress_100;
    protected double mdActiveSum_s; // active time in seconds
    /// <summary>
    /// Starts true in the constructor and is cleared when file info cannot be retrieved.
    /// cActivities drops entries that are invalid.
    /// </summary>
    protected bool mbIsValid;
    /// <summary>
    /// Matches compares only this value, so two activities are the same exactly when their hashes
    /// are equal.
    /// </summary>
    protected long mlIdHash;
    protected abstract string SpecificIdHash { get; }

    protected abstract void SaveSpecific(cDataWriter vDwr);
    protected abstract void LoadSpecific(cDataReader vDrd);
    internal abstract string Group { get; }

    public nType Type { get { return meActivityType; } }
    internal bool IsTutorialOrTutUnit {get {return meActivityType==nType.Tutorial || IsTutUnit;} }
    public bool IsTutorial { get { return meActivityType == nType.Tutorial; } }
    /// <summary>
    /// True only for a unit that belongs to a tutorial. A tutorial itself is not a tutorial unit.
    /// </summary>
    internal bool IsTutUnit { get { return this is cActivityUnit && ((cActivityUnit)this).BelongsToTut; } }
    public bool IsEdit { get { return meActivityType == nType.Edit; } }
    internal virtual nPriority Priority(DateTime vtRequest) { return nPriority.Normal; }
    public enum nPriority { Normal, Due, Overdue }

    internal cFile.nLocation VFLocation { get { return meVFLocation; } }
    internal string VFFolder { get { return mFolder.Caption; } }
    internal Lang.cIsoLang VFFolderIso { get { return mFolder.IsoLang; } }
    internal string VFFileBase { get { return gIO.FileOf(msVFFolderFileBase); } }
    internal string VFFileName { get { return gM.WithSuffixVTCur(gIO.FileOf(msVFFolderFileBase)); } }
    internal string VFFolderFileCaption { get { return VFFolder + " - " + VFFileBase; } }
    internal string VFDiry(cUser vUser) {
      return gM.mInstallInfo.DiryVoc(meVFLocation, mFolder.Caption, vUser);
    }
    internal string VFPth(cUser vUser) {
      return gIO.PthCombine(VFDiry(vUser), gM.WithSuffixVTCur(VFFileBase));
    }
    internal string VFSignature { get { return msVFSignature; } }
    internal string Topic { get { return msTopic; } }

    internal DateTime ActivityCreated { get { return mtCreated; } }
    protected bool IsNewerThan(cActivity vActivity) { return mtCreated > vActivity.mtCreated; }
    /// <summary>
    /// Falls back to the creation time while no cancellation is recorded, that is while the value
    /// is at or below gV.DtmMinValue.
    /// </summary>
    protected internal DateTime LastCancelled { get { return mtLastCancelled <= gV.DtmMinValue ? mtCreated : mtLastCancelled; } }
    internal virtual DateTime Date(DateTime vtRequest) { return LastCancelled; }
    internal float Progress_100 { get { return mfProgress_100; } }
    internal bool IsValid { get { return mbIsValid; } }
    
    internal bool Matches(cActivity vActivity) { return mlIdHash == vActivity.mlIdHash; }

    internal cActivity(nType veType) {
      meActivityType = veType;
      mbIsValid = true;
    }
    /// <summary>
    /// Fails and marks the activity invalid when the act or its mVF is null. Otherwise the location
    /// comes straight from the act, and the signature comes from mVF.msTrainFile.
    /// </summary>
    protected bool RetrieveVFInfo(VF.cAct vAct, cUI vUI) {
      if (vAct == null || vAct.mVF == null) { mbIsValid = false; return false; }
      meVFLocation = vAct.meLocation;
      mFolder = new Lang.cLanguage(vAct.msFolder, gM.mLangInfos, vUI);
      msVFFolderFileBase = gIO.PthCombine(vAct.msFolder, vAct.FileWithoutSuffix(false));
      miVocCountTotal = vAct.mVF.VocCount;
      msVFSignature = vAct.mVF.msTrainFile;
      return true;
    }
    /// <summary>
    /// Reads the options stored beside the training file. The vocabulary file is then searched for
    /// in the personal, the common and the installed directory, in that order, and the first hit
    /// sets the location. A missing options file, unloadable options or a file found nowhere leaves
    /// the activity invalid. Here the signature is the training file base itself.
    /// </summary>
    protected bool RetrieveVFInfo(cUser vUser, string vsTrainFileBase, bool vbAssertTutIsActive, cUI vUI) {
      string ssTrainFile = gIO.PthCombine(vUser.msDiryTrain, vsTrainFileBase + gM.msSUFFIX_TO(gM.nVersion.V6));
      if (!gIO.FileExists(ssTrainFile)) { mbIsValid = false; return false; }
      VF.cVFUserOpt opt = VF.cVFUserOpt.LoadInfo(gM.nVersion.V6, ssTrainFile, vUI);
      if (opt == null) { mbIsValid = false; return false; }
      if (vbAssertTutIsActive && !opt.mbTutActive) { gM.UnexpectedCase(""); mbIsValid = false; return false; }
      mFolder = new Lang.cLanguage(opt.msFolder, gM.mLangInfos, vUI);
      msVFFolderFileBase = gIO.PthCombine(opt.msFolder, opt.msFileBase);
      miVocCountTotal = opt.miNVoc;
      msVFSignature = vsTrainFileBase;
      string ssVFFile = gM.WithSuffixVTCur(gIO.FileOf(msVFFolderFileBase));
      if (gIO.FileExists(vUser.DiryVoc(opt.msFolder), ssVFFile)) { meVFLocation = cFile.nLocation.Personal; }
      else if (gIO.FileExists(gM.mInstallInfo.DiryCommonVoc(opt.msFolder), ssVFFile)) { meVFLocation = cFile.nLocation.Common; }
      else if (gIO.FileExists(gM.mInstallInfo.DiryInstalledVoc(opt.msFolder), ssVFFile)) { meVFLocation = cFile.nLocation.Installed; }
      else { mbIsValid = false; return false; }
      return true;
    }
    protected void Init() {
      System.Text.StringBuilder sb = new System.Text.StringBuilder();
      // The parts are joined with a "\x00" separator before hashing, so adjacent fields cannot run
      // together: folder "ab" with file "c" and folder "a" with file "bc" give different strings.
      sb.Append(gV.DataStr((int)meActivityType));
      sb.Append("\x00" + gV.DataStr((int)meVFLocation));
      sb.Append("\x00" + msVFFolderFileBase);
      sb.Append("\x00" + SpecificIdHash);
      mlIdHash = gV.GetInt64HashFromString(sb.ToString());
    }
    /// <summary>
    /// Keeps the earliest creation time and the latest start and cancel times, and adds the active
    /// seconds. Progress and vocabulary counts are left as they are on this instance.
    /// </summary>
    protected void MergeBase(cActivity vActivity) {
      mtCreated = gV.MinDtm(mtCreated, vActivity.mtCreated);
      mtLastStarted = gV.MaxDtm(mtLastStarted, vActivity.mtLastStarted);
      mtLastCancelled = gV.MaxDtm(mtLastCancelled, vActivity.mtLastCancelled);
      mdActiveSum_s += vActivity.mdActiveSum_s;
    }

    /// <summary>
    /// Field order must match Load, which reads these fields after Create has already consumed the
    /// type.
    /// </summary>
    internal void Save(cDataWriter vDwr) {
      vDwr.Write((int)meActivityType);
      vDwr.Write((int)meVFLocation);
      mFolder.Save(vDwr);
      vDwr.Write(msVFFolderFileBase);
      vDwr.Write(miVocCountTotal);
      vDwr.Write(miVocCountInActivity);
      vDwr.Write(msTopic);
      vDwr.Write(mtCreated);
      vDwr.Write(mtLastStarted);
      vDwr.Write(mtLastCancelled);
      vDwr.Write(mfProgress_100);
      vDwr.Write(mdActiveSum_s);
      vDwr.Write(msVFSignature);
      SaveSpecific(vDwr);
    }
    private void Load(cDataReader vDrd) {
      try {
        meVFLocation = (cFile.nLocation)vDrd.ReadInt32();
      } catch {
        mbIsValid = false;
      }
      mFolder = new Lang.cLanguage(vDrd);
      msVFFolderFileBase = vDrd.ReadString();
      miVocCountTotal = vDrd.ReadInt32();
      miVocCountInActivity = vDrd.ReadInt32();
      msTopic = vDrd.ReadString();
      mtCreated = vDrd.ReadDtm();
      mtLastStarted = vDrd.ReadDtm();
      mtLastCancelled = vDrd.ReadDtm();
      mfProgress_100 = vDrd.ReadSingle();
      mdActiveSum_s = vDrd.ReadDouble();
      // The signature exists only from file version 40118 on. For older files Create derives it
      // after loading.
      if (vDrd.FileVersion >= 40118) { msVFSignature = vDrd.ReadString(); }
    }

    /// <summary>
    /// Returns null for an unknown type, or when the type cannot be read. Init runs last because
    /// the hash depends on the loaded location and path and on the subclass data.
    /// </summary>
    internal static cActivity Create(cDataReader vDrd) {
      cActivity vNewAct;
      try {
        switch (vDrd.ReadInt32()) {
          case (int)nType.Tutorial: vNewAct = new cActivityTutorial(); break;
          case (int)nType.Unit: vNewAct = new cActivityUnit(); break;
          case (int)nType.Edit: vNewAct = new cActivityEdit(); break;
          default: gM.UnexpectedCase(""); return null;
        }
      } catch {
        return null;
      }
      vNewAct.Load(vDrd);
      vNewAct.LoadSpecific(vDrd);
      if (vDrd.FileVersion < 40118) {
        if (vNewAct is cActivityTutorial) {
          vNewAct.msVFSignature = ((cActivityTutorial)vNewAct).Group;
        } else if (vNewAct is cActivityUnit) {
          vNewAct.msVFSignature = cActivityUnit.GetVFSignature(((cActivityUnit)vNewAct).Group, ((cActivityUnit)vNewAct).BelongsToTut);
        }
      }
      vNewAct.Init();
      return vNewAct;
    }
    internal string TypeCaption(cUI vUI) {
      switch (meActivityType) {
        case nType.Tutorial: return vUI.Res(10078, "Training mit Plan");
        case nType.Unit: return vUI.Res(10079, "Training");
        case nType.Edit: return vUI.Res(10080, "Bearbeiten");
        default:
          gM.UnexpectedCase(""); return "";
      }
    }
    protected static string NameOfTrainType(gM.nTT veTrainType, gM.nTTVariant veTrainTypeVariant, gM.nLearnMode veLearnMode, cUI vUI, bool vbMultiLine) {
      return vUI.NameOfTrainType(veTrainType, veTrainTypeVariant, veLearnMode, vbMultiLine);
    }
    internal bool Matches(cFile.nLocation veVFLocation, string vsVFFolder, string vsVFFile) {
      // The given file name passes through gM.NoSuffixVTCur before being combined, so it is
      // compared in the same form that VFMoved stores.
      return (meVFLocation == veVFLocation && msVFFolderFileBase == gIO.PthCombine(vsVFFolder, gM.NoSuffixVTCur(vsVFFile)));
    }

    /// <summary>
    /// Resets the location, path and folder language, then rehashes. After this the old location no
    /// longer matches.
    /// </summary>
    internal void VFMoved(cFile.nLocation veNewVFLocation, string vsVFNewFolder, string vsNewVFFile, cUI vUI) { 
      meVFLocation = veNewVFLocation;
      msVFFolderFileBase = gIO.PthCombine(vsVFNewFolder, gM.NoSuffixVTCur(vsNewVFFile));
      mFolder = new Vok.Core.Lang.cLanguage(vsVFNewFolder, gM.mLangInfos, vUI);
      Init();
    }
  }
}
