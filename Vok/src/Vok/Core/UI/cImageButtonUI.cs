/*
 * Abstract base for an image button. It fixes the button type at construction and tracks mouse
 * state, a visibility flag and one optional callback. Derived classes supply visibility,
 * enablement, state, text, tooltip, menu text and highlighting; SetStateAndToolTip sets the state
 * before the tooltip. CallRefreshOnShow invokes the callback stored by AddDelegate, if there is
 * one.
 */
namespace Vok.Core.UI
{
  public abstract  class cImageButtonUI
  {
    public delegate void RefreshOnShow();

    public enum nType
    {
      /// <summary>
      /// None is -1, so the real button types are numbered from 0.
      /// </summary>
      None = -1,

      ControlBlock,
      FrameInfo,
      FrameDict,
      FrameFullScreen,
      FrameBookmark,
      FrameCorrect,
      FrameEdit,
      FrameCont,
      FrameOK,
      FrameStat,
      FrameTipp,
      FrameTipps,
      FrameTrazFullScreen,
      FramePrint,
      FrameSolve,
      FrameTranslation,

      FrameInput,
      FramePause,
      FrameBack,

      FrameIpaQU,
      FrameIpaAN,
      FrameTextQU,
      FrameTextAN,
      FrameUpload,
      FrameRefresh,
      
      FrameUserLevel,
      FrameSettingsV7,

      OutputBack,
      OutputPreview,
      OutputPrint,
      OutputSave,
      OutputRichClipExport,
      OutputClipExport,
      OutputRichTextExport,
      OutputTextExport,
      OutputRichClipImport,
      OutputClipImport,
      OutputRichTextImport,
      OutputTextImport,
      // Symbols that the front end's frame names but that this version does not create
      SafeAll,
      NewDiry,
      TaskSettingsOn,
      TaskSettingsOff,
      CorrectType
    }

    protected enum nMouse
    {
      Out,
      Hover,
      Down
    }

    protected bool mbVisible;
    /// <summary>
    /// Starts at -1, which matches neither nState value.
    /// </summary>
    protected int mjCurState = -1;
    protected nMouse meMouse;

    /// <summary>
    /// Holds a single callback, not a chain.
    /// </summary>
    private RefreshOnShow mdelRefreshOnShow;

    public abstract bool Visible
    {
      get;
      set;
    }
    protected internal abstract bool Enabled
    {
      get;
      set;
    }
    /// <summary>
    /// State is write-only here; derived classes decide how a state value is shown.
    /// </summary>
    public abstract int State
    {
      set;
    }
    /// <summary>
    /// The states of a two-state button: its first image is the normal one, the second the pressed one.
    /// </summary>
    public static class nState
    {
      public const int Enabled = 0;
      public const int Activated = 1;
    }
    protected internal abstract string Text
    {
      get;
      set;
    }
    protected internal abstract string ToolTip
    {
      get;
      set;
    }
    protected internal abstract string MenuText
    {
      set;
    }

    protected internal abstract void SetHighlight(bool vbHighlight, cColors vColors);

    /// <summary>
    /// Type returns this same value for internal callers.
    /// </summary>
    public nType meType
    { 
      get; 
      private set; 
    }


    protected cImageButtonUI(nType veType)
    {
      meType = veType;

      meMouse = nMouse.Out;
      mbVisible = false;
    }

    internal  nType Type
    {
      get
      {
        return meType;
      }
    }

    public void SetMouseOut()
    {
      meMouse = nMouse.Out;
    }

    internal void SetStateAndToolTip(int vjState, string vsToolTip)
    {
      State = vjState;
      ToolTip = vsToolTip;
    }

    public void AddDelegate(RefreshOnShow vdelRefreshOnSetVisible)
    {
      // A later call replaces the earlier callback rather than adding to it.
      mdelRefreshOnShow = vdelRefreshOnSetVisible;
    }

    internal void CallRefreshOnShow()
    {
      if (mdelRefreshOnShow != null)
      {
        mdelRefreshOnShow();
      }
    }
  }
}
