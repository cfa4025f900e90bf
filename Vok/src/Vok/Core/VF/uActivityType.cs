/*
 * Drives the activity-choice step for the current file. Its Can properties decide whether
 * training, planned training and editing are available, and InactiveMessage and Explanation supply
 * the texts shown for them. CmdContinue either explains a disabled button or records the choice
 * and moves the frame on. State comes from the session's current act and file, and PrepareShow
 * must run before CmdContinue because the frame is taken from the show arguments.
 */
using Vok.Core.Frame;

namespace Vok.Core.VF {
public class uActivityType : IuFrameChild { 

  private cSession mSession = null;
  private cUI mUI = null;
  private cShowArgs mShowArgs;
  public class cShowArgs : cShowArgsFrameChildV7 {
    internal cShowArgs(IuV7Frame vuFrame) : base(vuFrame) {
      }
    }

  public uActivityType(cSession vSession) { // New4
    mSession = vSession;
    mUI = mSession.mUI;
    }

  public void New2() {
    }

  public void PrepareShow(cShowArgs vArgs) {
    mShowArgs = vArgs;
    }

  public bool CanStartUnit { get { return AreVocsSelected; } }

  /// <summary>
  /// Planned training also requires that no planned training is already active for this file.
  /// </summary>
  public bool CanStartTut { get { return AreVocsSelected && !mSession.Act.mOpt.mbTutActive; } }

  /// <summary>
  /// Files from the installed location are read-only, so editing is refused for them.
  /// </summary>
  public bool CanEdit { get { return mSession.Act.meLocation != cFile.nLocation.Installed; } }

  private bool AreVocsSelected { 
    // Needs entries in the file and a non-zero count of entries passing the filter.
    get { return (mSession.ActVF.VocCount > 0) && (mSession.Act.mOpt.miFiltered > 0); } }

  public string Title { get { return ""; } }

  public void UIChanged2() { mUI = mSession.mUI; }

  /// <summary>
  /// Checks run in a fixed order: editing gets the read-only reason, plus a hint to copy the file
  /// when the frame offers its file context menu; then an empty file, then an empty selection, then
  /// an already running planned training. Any other case is unexpected and returns "".
  /// </summary>
  public string InactiveMessage(cSession.nActivityType veActivityType) {
    if (veActivityType == cSession.nActivityType.Edit) {
      string s = gV.Tx(mUI.Res(10457, "Die mitgelieferte V+datei '~1' ist schreibgeschützt und kann daher nicht bearbeitet werden."), mSession.Act.FileWithoutSuffix(true));
      if (mSession.mShow.Frame_CmuVFile) {
        s += " " + mUI.Res(10458, "Klicken Sie in der Liste 'Vorhandener Wortschatz' mit der rechten Maustaste auf diese Datei, um eine Kopie davon zu Ihren persönlichen V+dateien hinzuzufügen. Diese Kopie können Sie dann bearbeiten.");
        }
      return s;
      }
    if (mSession.ActVF.VocCount == 0) { return gV.Tx(mUI.Res(10102, "Die V+datei '~1' enthält noch keine V+einträge!"), mSession.Act.FileWithoutSuffix(true)); }
    if (!this.AreVocsSelected) { return mUI.Res(10103, "Es wurden keine V+einträge ausgewählt!"); }
    if (veActivityType == cSession.nActivityType.StartTut) { // 2013-12-19 bug fixed
      return gV.Tx(mUI.Res(10104, "Für die V+datei '~1' wurde bereits ein Training mit Plan gestartet, das Sie fortsetzen können, indem Sie im Aktivitätsplan auf 'Fortsetzen' klicken."), mSession.Act.FileWithoutSuffix(true))
             + "\r\n\r\n"
             + mUI.Res(10346, "In den Detaileinstellungen (Zahnrad-Symbol im Aktivitätsplan) können Sie auch die V+auswahl für das laufende Training mit Plan verändern oder erweitern.");
      }
    gM.UnexpectedCase("");
    return "";
    }

  public string Explanation(cSession.nActivityType veActivityType) {
    switch (veActivityType) {
      case cSession.nActivityType.Unit: return mUI.Res(10209, "Wählen Sie das Training, wenn Sie sofort mit dem V+training beginnen möchten.");
      case cSession.nActivityType.StartTut: return mUI.Res(10210, "Das Training mit Plan bietet Ihnen die Möglichkeit, ein Zieldatum festzulegen, bis zu dem Sie Ihre V+n{{vocabulary}} im Langzeitgedächtnis speichern wollen, oder ein festes Tagespensum zu wählen, um kontinuierlich V+n{{vocabulary}} zu trainieren.");
      case cSession.nActivityType.Edit: return mUI.Res(10211, "Hier können Sie neue V+n{{vocabulary}} zu Ihrer V+datei hinzufügen und diese bearbeiten.");
      default: gM.UnexpectedCase(""); return "";
      }
    }

  /// <summary>
  /// A disabled button only shows why; an enabled one stores the activity type on the session
  /// before the frame continues, so the next step can read it.
  /// </summary>
  public void CmdContinue(cSession.nActivityType veActivityType, bool vbButtonActive) {
    if (vbButtonActive == false) {
      mUI.MsgBoxWithProgramTitle(InactiveMessage(veActivityType));
      } 
    else {
      mSession.meActivityType = veActivityType;
      mShowArgs.muFrame.ActionButton(cFrame.nAction.Continue);
      }
    }

  }
}
