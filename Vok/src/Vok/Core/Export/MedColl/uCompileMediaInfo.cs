/*
 * Runs a media compile, compose or download-creation job and reports its outcome. One of two
 * PrepareShow overloads selects the job and creates a fresh status object. The compile overload
 * sets the CompileMedia agent with the compile options, action and selection. The compose overload
 * carries its own agent and compose options. CmdStart dispatches on that agent, shows any logged
 * messages in a text window, and turns the active options' mbCancel flag into Result, which is the
 * same flag Cancel sets.
 */
using System;
using Vok.Core.Med.Play;
using Vok.Core.Settings;
using Vok.Core.Tools;
using Vok.Core.VF;

namespace Vok.Core.Export.MedColl {

//  Compile Mp3, Mp4 Merge ja&nein und Statusbereich
public class uCompileMediaInfo {

#region cShowArgsCompose
    
/// <summary>
/// The caller supplies the agent, so this one class serves both MediaCompose and
/// ToolsCreateDownload.
/// </summary>
public class cShowArgsCompose {
    
    internal readonly cCompileMediaInfo.nCallAgent meCallAgent;
    internal readonly cMediaComposeOpt mOpt;
    internal readonly gM.nAuthorType meAuthorType;
    
    internal cShowArgsCompose(cCompileMediaInfo.nCallAgent veCallAgent, cMediaComposeOpt vOpt, gM.nAuthorType veAuthorType) {
        meCallAgent = veCallAgent;
        mOpt = vOpt;
        meAuthorType = veAuthorType;
        }
        
      } 

      #endregion cShowArgsCompose
      
      #region cShowArgsCompile
      
    public class cShowArgsCompile {
    
    internal readonly cAct mAct;
    internal readonly cCompileMediaOpt mOpt;
    internal readonly cSelection mSelection;
    internal readonly gM.nAuthorType meAuthorType;

    internal cShowArgsCompile(cAct vAct, cCompileMediaOpt vOpt, cSelection vSelection, gM.nAuthorType veAuthorType) {
        mAct = vAct;
        mOpt = vOpt;
        mSelection = vSelection;
        meAuthorType = veAuthorType;
        }

        }
    #endregion cShowArgsCompile
    
   cSession mSession;
    private cUI mUI;
    
    cCompileMediaInfo.nCallAgent meCallAgent;
    cAct mAct;
    cSelection mSelection;
    gM.nAuthorType meAuthorType;
    /// <summary>
    /// Only one of this field and mCompileMediaOpt is set by each PrepareShow; the other is null,
    /// and meCallAgent decides which one CmdStart and Cancel use.
    /// </summary>
    cMediaComposeOpt mMediaComposeOpt; // Parameter
    cCompileMediaOpt mCompileMediaOpt;
    cCompileMediaInfo.nResult meResult;
    bool mbStarted;
    cCompileMediaStat mStat;

    public uCompileMediaInfo(cSession vSession) {
        mSession = vSession;
        mUI = mSession.mUI;
        }
        
      public void New2() {
        }
        
      /// <summary>
      /// Clears the compile-side fields so only mMediaComposeOpt is used. Each call replaces mStat
      /// with a new status object bound to the delegate.
      /// </summary>
      public void PrepareShow(cShowArgsCompose vArgs, cCompileMediaStat.ShowStat vdelShowStat) {
        meCallAgent = vArgs.meCallAgent;
        mMediaComposeOpt = vArgs.mOpt;
        mCompileMediaOpt = null;
        mAct = null;
        mSelection = null;
        meAuthorType = vArgs.meAuthorType;
        meResult = cCompileMediaInfo.nResult.None;
        mStat = new cCompileMediaStat(vdelShowStat);
        }

        public void PrepareShow(cShowArgsCompile vArgs, cCompileMediaStat.ShowStat vdelShowStat) {
        meCallAgent = cCompileMediaInfo.nCallAgent.CompileMedia;
        mMediaComposeOpt = null;
        mCompileMediaOpt = vArgs.mOpt;
        mAct = vArgs.mAct;
        mSelection = vArgs.mSelection;
        meAuthorType = vArgs.meAuthorType;
        meResult = cCompileMediaInfo.nResult.None;
        mStat = new cCompileMediaStat(vdelShowStat);

        mbStarted = false;
        }
        
      /// <summary>
      /// mStat is disposed here, so PrepareShow must run again to create a new one before the next
      /// CmdStart.
      /// </summary>
      public void EndShow() {
        mStat.Dispose();
        mCompileMediaOpt = null;
        }

    public cCompileMediaInfo.nResult Result {
        get {
            return meResult;
            }
        }

    public bool Started {
        get {
            return mbStarted;
            }
        }

    /// <summary>
    /// The status is cleared, timed from now and redrawn before the job runs and redrawn again
    /// after it ends.
    /// </summary>
    public cCompileMediaInfo.nResult CmdStart() {
        mStat.Clear();
        mStat.StartNow();
        mStat.Refresh();
        try {
            mbStarted = true;

            // Collects messages written by the job. If it holds any lines, they are shown in a
            // text window sized through cOS.Pix.
            cToolsLog wLog = new cToolsLog(mUI);
            switch (meCallAgent) {
                case cCompileMediaInfo.nCallAgent.CompileMedia:
                    mCompileMediaOpt.Start(mSession, mAct, mSelection, mStat, meAuthorType, wLog);
                    break;
                case cCompileMediaInfo.nCallAgent.MediaCompose:
                    mMediaComposeOpt.Start(mSession, gM.mInstallInfo, mStat, meAuthorType, wLog, true);
                    break;
                case cCompileMediaInfo.nCallAgent.ToolsCreateDownload:
                    mMediaComposeOpt.Start(mSession, gM.mInstallInfo, mStat, meAuthorType, wLog, false);
                    break;
                default:
                    gM.UnexpectedCase("");
                    break;
                }
            if (wLog.LineCount != 0) {
                mSession.W.ShowWMedShow(
                    new uMedShow.cShowArgsText(wLog.ToText(), 
                        mUI.Res(7738, "Fehler{{error}} beim Herstellen der Media-Sammlung"), 
                        gV.nTriState.False, 
                        true,
                        cOS.Pix(1024), cOS.Pix(600)));
                }
            wLog.Dispose();
            mbStarted = false;
            }
        catch (Exception e) {
            // The error is reported, and Cancel sets the active options' cancel flag, so the
            // result computed below becomes Cancel.
            gM.ErrorMsg(mSession, gM.nErrorLevel.Medium, e);
            Cancel();
            }

        mStat.Refresh();
            
        // Filterung, ob User die Medien-Sammlung erfolgreich erstellt hat
        bool bCancel = false;
        // The result depends only on mbCancel of the options object the agent uses; for example, a
        // CompileMedia run that ends without that flag set gives OK.
        switch (meCallAgent) {
            case cCompileMediaInfo.nCallAgent.MediaCompose:
            case cCompileMediaInfo.nCallAgent.ToolsCreateDownload:
                bCancel = mMediaComposeOpt.mbCancel;
                break;
            case cCompileMediaInfo.nCallAgent.CompileMedia:
                bCancel = mCompileMediaOpt.mbCancel;
                break;
            default:
                gM.UnexpectedCase("");
                break;
            }
        meResult = bCancel ? cCompileMediaInfo.nResult.Cancel : cCompileMediaInfo.nResult.OK;
        return meResult;
        }

    public bool HideAutomatically {
        get {
            // True only for the ToolsCreateDownload agent.
            return meCallAgent == cCompileMediaInfo.nCallAgent.ToolsCreateDownload;
            }
        }

    /// <summary>
    /// Sets the cancel flag on whichever options object the agent uses; CmdStart then reads that
    /// same flag to decide the result.
    /// </summary>
    public void Cancel() {
        switch (meCallAgent) {
            case cCompileMediaInfo.nCallAgent.MediaCompose:
            case cCompileMediaInfo.nCallAgent.ToolsCreateDownload:
                mMediaComposeOpt.mbCancel = true;
                break;
            case cCompileMediaInfo.nCallAgent.CompileMedia:
                mCompileMediaOpt.mbCancel = true;
                break;
            default:
                gM.UnexpectedCase("");
                break;
            }
        }

    } // uCompileMediaInfo

    }
