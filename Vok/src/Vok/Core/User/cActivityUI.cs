/*
 * Wraps one activity for display in a list owned by a cActivitiesUI parent. The parent's last
 * refresh time is the reference point for every sort date and priority. The type, dates, priority,
 * progress and train type are turned into column texts and a date summary, using localized
 * resource strings with German default text. A tutorial entry can also hold a linked tutorial unit
 * activity, whose train type name is shown in place of the tutorial's default. KillTutUnit drops
 * that link.
 */
using System;
using Vok.Core.Lang;
using Vok.Core.Training;
using Vok.Core.VF;

namespace Vok.Core.User
{
  public abstract class cActivityUI
  {
    private cActivitiesUI mParentActivities;
    internal cActivity mActivity;
    internal cActivityUnit mTutUnitActivity;
    internal int mjSortPos;  // index into mItems (type List)

    private bool mbIsOpen;

    public cActivity Activity { get { return mActivity; } }

    public cActivityUnit TutUnitActivity { get { return mTutUnitActivity; } }

		
		public cActivityUI(cActivitiesUI vParentActivities, cActivity vActivity)
		{
			mParentActivities = vParentActivities;
			mActivity = vActivity;
			// -1 marks a row that has not been given a sort position yet.
			mjSortPos = -1;
      mbIsOpen = false;
		}

    public bool IsOpen { get { return mbIsOpen; } internal set { mbIsOpen = value; } }

    public string Folder { get { return mActivity.VFFolder; } }

    public cIsoLang FolderIso { get { return mActivity.VFFolderIso; } }

    public string FileCaption
    {
      get
      { 
        return cAct.RemoveTargetLangCode(mActivity.VFFileBase);
      } 
    }


    public string Topic { get { return mActivity.Topic; } }


    /// <summary>
    /// Sort date and priority are judged against the parent's last refresh rather than the current
    /// time, so every row of one refresh uses the same reference.
    /// </summary>
    internal DateTime SortDate { get { return mActivity.Date(mParentActivities.LastRefreshed); } }
    
    public cActivity.nPriority Priority { get { return mActivity.Priority(mParentActivities.LastRefreshed); } }


    public cActivity.nType Type { get { return mActivity.Type; } }
    
    
    internal string NameOfTrainType(cUI vUI, bool vbMultiLine)
    {
      // The cast to cActivityUnit holds only for unit activities; Text calls this only when Type
      // is Unit.
      return ((cActivityUnit) mActivity).NameOfTrainType(vUI, vbMultiLine);
    }
        

    public float Progress_100 
    { 
      get 
        { return Type != cActivity.nType.Edit ? mActivity.Progress_100 : -1; } 
    }

    public string DateInfo(cUI vUI)
    {
      // Units and edits show the sort date. Tutorials build a comment from the last cancelled
      // date, add the next necessary date when one is set, and wrap it in a due or overdue
      // sentence when the priority calls for it. ~1 and ~2 are filled in by gV.Tx.
      switch (Type)
      {
        case cActivity.nType.Unit:
          return gV.Tx(vUI.Res(10331, "Zuletzt trainiert am ~1"), DateText);

        case cActivity.nType.Edit:
          return gV.Tx(vUI.Res(10332, "Zuletzt bearbeitet am ~1"), DateText);

        case cActivity.nType.Tutorial:
          cActivityTutorial lTut = (cActivityTutorial) mActivity;
          string lsComment = "";
          string lsLastCancelText = DateCaption(mActivity.LastCancelled);
          // For a new tutorial, the last cancelled date, which Update takes from the last
          // activity, is shown as the setup date.
          if (lTut.IsNew)
            lsComment = gV.Tx(vUI.Res(10333, "eingerichtet am ~1"), lsLastCancelText);
          else if (lTut.NextNecDate > gV.DtmMinValue)
            lsComment = gV.Tx(vUI.Res(10334, "zuletzt trainiert am ~1, fällig am ~2"), lsLastCancelText, DateCaption(lTut.NextNecDate));
          else
            lsComment = gV.Tx(vUI.Res(10335, "zuletzt trainiert am ~1"), lsLastCancelText);
          switch (Priority)
          {
            case cActivity.nPriority.Normal:
              return lsComment;
            case cActivity.nPriority.Due:
              return gV.Tx(vUI.Res(10336, "Das Training mit Plan ist heute fällig (~1)."), lsComment);
            case cActivity.nPriority.Overdue:
              return gV.Tx(vUI.Res(10337, "Das Training mit Plan ist überfällig (~1)."), lsComment);
            default:
              gM.UnexpectedCase("");
              return "";
          }

        default: gM.UnexpectedCase(""); return "";
      }
    }


    private string DateText { get { return DateCaption(mActivity.Date(mParentActivities.LastRefreshed)); } }


    private static string DateCaption(DateTime vtValue)
    {
      return gV.CultStr(vtValue); 
    }
 	

    public string Text(cActivitiesUI.nColumn veColumn, cUI vUI)
    {
      switch (veColumn)
      {
        case cActivitiesUI.nColumn.Folder:
          return Folder;
        
        case cActivitiesUI.nColumn.Date:
          // Only Normal rows show a date; due and overdue rows show a word instead.
          switch (Priority)
          {
          case cActivity.nPriority.Normal:
            return DateText; 
          
          case cActivity.nPriority.Due:
            return vUI.Res(10338, "fällig");

          case cActivity.nPriority.Overdue:
            return vUI.Res(10339, "überfällig");

          default: gM.UnexpectedCase(""); return "";
          }
        
        case cActivitiesUI.nColumn.FileAndTopic:
          string lsTopic = Topic;
          // The topic goes on a second line, after CR LF, only when it is non-empty.
          if (string.IsNullOrEmpty(lsTopic))
            return FileCaption;
          return FileCaption + "\r\n" + lsTopic;

        case cActivitiesUI.nColumn.Type:
          return mActivity.TypeCaption(vUI);

        case cActivitiesUI.nColumn.TrainType:
          switch (Type)
          {
            case cActivity.nType.Tutorial:
              // A linked tutorial unit's train type takes precedence. Without one, the tutorial's
              // default is used, which is null for a new tutorial.
              return mTutUnitActivity != null ? mTutUnitActivity.NameOfTrainType(vUI, true)
                : ((cActivityTutorial) mActivity).NameOfDefaultTrainType(vUI, true);
            case cActivity.nType.Unit: return NameOfTrainType(vUI, true);
            case cActivity.nType.Edit: return vUI.Res(10081, "Eingeben");
            default: return null;
          }
        
        case cActivitiesUI.nColumn.Progress:
          // Edit rows get an empty string rather than a percentage.
          return Type != cActivity.nType.Edit ? 
            gV.Tx("~1 %", gV.CultStr(mActivity.Progress_100, 0)) : "";

        default: return null;
      }
    }


    public bool HasTutUnit { get { return mTutUnitActivity != null; } }

    internal void KillTutUnit()
    {
      // Only the link is dropped; the unit activity itself is not touched.
      mTutUnitActivity = null;
    }
  }
}
