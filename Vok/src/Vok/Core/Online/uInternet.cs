/*
 * Holds the logic behind three online dialogs: an Internet page exposing the publisher and
 * developer URLs, an update check, and an update download. uUpdateCheck.PrepareShow loads the
 * update-check options, builds the last-checked status text and records how the check was started.
 * CheckForUpdate2 then downloads and reads the update index and leaves the suggested update in
 * Result. That update reaches uUpdateLoad through its cShowArgs. There, LoadUpdate downloads the
 * installer with progress and StartUpdate runs it after the user confirms.
 */
using System;
using System.IO;
using Vng = Vok.Core;
using Vok.Core.Online.Wiki;


namespace Vok.Core.Online {
	public class uInternet { private cSession mSession; private cUI mUI;
		public uInternet(cSession vSession) {
			this.mSession = vSession; this.mUI = this.mSession.mUI; }
		public void New2() {
		}
		public void PrepareShow(cShowArgs vArgs) {
		}
		public string PublisherMain { get { return cUrl.PublisherMain(this.mUI); } }
		public string DeveloperMain { get { return cUrl.DeveloperMain; } }
		public class cShowArgs { internal cShowArgs() {} }
	}
	public class uUpdateCheck { private cSession mSession; private cUI mUI;
		private cUpdateCheckOpt mOpt;
		private cUpdateInfo mResult;
		public cUpdateInfo Result { get { return this.mResult; } }
		public cUpdateCheckOpt Opt { get { return this.mOpt; } }
		public uUpdateCheck(cSession vSession) {
			this.mSession = vSession; this.mUI = this.mSession.mUI; }
		public void New2() {
		}
		/// <return>Statustext</return>
		public string PrepareShow(cShowArgs vArgs) {
			// Must run before CheckForUpdate2 and SaveOpt, because it creates the mOpt they use.
			string lsStatus=null; DateTime ldtmLastChecked, ldtmLastLocal; TimeSpan lTimeSpan; int liDaysAgo;
			this.mOpt = new cUpdateCheckOpt();
			this.mOpt.Load(gM.mInstallInfo,this.mSession.mUser,this.mUI);
			// Takes the later of the two recorded dates. If neither is after gV.DtmMinValue, the
			// status text is empty.
			ldtmLastChecked = gV.MaxDtm(this.mOpt.LastChecked,cUpdateCheck.LastUpdateInfoCheckedDate);
			if (ldtmLastChecked > gV.DtmMinValue) {
				// Compares dates only, so a check yesterday at 23:50 seen today at 00:10 gives 1
				// ("gestern"), while any check earlier today gives 0.
				liDaysAgo = Convert.ToInt32(DateTime.Now.Date.Subtract(ldtmLastChecked.Date).TotalDays);
				switch (liDaysAgo) {
					case 0: lsStatus = gV.Tx(this.mUI.Res(4018,"{{Letzte Überprüfung:}} heute um ~1 Uhr"),gV.CultStrOfTime(ldtmLastChecked));
					break;
					case 1: lsStatus = gV.Tx(this.mUI.Res(4019,"{{Letzte Überprüfung:}} gestern um ~1 Uhr"),gV.CultStrOfTime(ldtmLastChecked));
					break;
					default: lsStatus = gV.Tx(this.mUI.Res(4020,"{{Letzte Überprüfung:}} vor ~1 Tagen am ~2"),gV.CultStr(liDaysAgo,true),gV.CultStr(ldtmLastChecked,false));
					break;
				}
			} else {
				lsStatus="";
			}
			// Records whether the check was started by the program or by the user, then saves the
			// options at once.
			if (vArgs.WasCalledByProgram) {this.mOpt.Update_AutoActivation(this.mSession.mUser);}
			else {this.mOpt.Update_UserActivation(this.mSession.mUser);}
			this.mOpt.Save(gM.mInstallInfo,true,this.mSession.mUser,this.mUI);
			return lsStatus;
		}
		public bool CheckForUpdate2() {
			string lsPth;
			cUpdateInfos lUpdateInfos;
			cUpdateInfo lUpdateInfo;
			if (!gM.mAccess.AllowUpdateLoad(true,this.mUI)) {return false;}
			lsPth = gM.mInstallInfo.File(cFile.nLocation.Common,cFile.nType.UpdateInfo,(Vng.User.cUser)null,false).Pth;
			// If the index file's usual location is not writable, the download goes to a new
			// temporary path instead.
			if (!gIO.HasWriteAccess(lsPth)) {lsPth = gM.mInstallInfo.NewTempPth(cFile.Suffix(gM.nVersion.V6,cFile.nType.UpdateInfo),this.mSession.mUser);}
			var lDownload = new cDownload();
			long llDownloadResult = lDownload.DownloadFile(cUrl.UpdateIndex(gM.nVersion.V6),lsPth,null,null);
			lDownload.Dispose();
			// A negative download result or a missing file shows the connection help text and
			// stops with false.
			if (llDownloadResult < 0 || !gIO.FileExists(lsPth)) {
				string lsMsg = this.mUI.Res(4024,"Fehler{{error}}: Die Update-Informationen konnten nicht aus dem Internet geladen werden.");
				lsMsg += "\r\n\r\n" + this.mUI.Res(8318,"Bitte überprüfen Sie den Internetzugang und ggf. die Einstellungen der Firewall, um dem+V+trainer den Zugriff auf das Internet zu erlauben.");
				lsMsg += " " + this.mUI.Res(8319,"Klicken Sie anschließend bitte erneut auf 'Neues Update suchen'.");
				lsMsg += "\r\n\r\n" + gV.Tx(this.mUI.Res(7974,"Statt die Funktion 'Online / Update suchen' zu verwenden, können Sie uns auch direkt unter der Adresse ~1 im Internet besuchen und von dort aus das Update herunterladen (Rubrik 'Support')."),cUrl.DeveloperMain);
				this.mUI.MsgBoxWithProgramTitle(lsMsg,cOS.MessageBoxButtons.OK,cOS.MessageBoxIcon.None,cOS.MessageBoxDefaultButton.Button1);
		return false;
			}
			lUpdateInfos = new cUpdateInfos();
			if (lUpdateInfos.Load(gM.nVersion.V6,lsPth,this.mUI) < 0) {return false;}
			// The check is marked only after the index has loaded; the mark stays in mOpt until
			// SaveOpt writes it.
			this.mOpt.Update_Checked(this.mSession.mUser);
			lUpdateInfo = lUpdateInfos.SuggestedUpdate;
			// Returns true whether or not an update was found. Callers tell the two cases apart by
			// Result being null.
			if (lUpdateInfo == null) {
				this.mUI.MsgBoxWithProgramTitle(gV.Tx(this.mUI.Res(4026,"Die auf diesem System installierte Version ~1 vom ~2 ist aktuell. Ein neueres Update ist gegenwärtig nicht verfügbar!"),cInstallInfo.VersionString(40143,cInstallInfo.nVersionFormat.VersionSubBuild,1),"07.06.2019"),cOS.MessageBoxButtons.OK,cOS.MessageBoxIcon.None,cOS.MessageBoxDefaultButton.Button1);
				this.mResult = null;
			}
			else {
				this.mResult = lUpdateInfo;
			}
			return true;
		}
		public void SaveOpt() {
			this.mOpt.Save(gM.mInstallInfo,true,this.mSession.mUser,this.mUI);
		}
		public void Cancel() {
			this.mResult = null;
		}
		public class cShowArgs {
			public bool WasCalledByProgram { get; private set;}
			internal cShowArgs(bool vbAutoActivation) {this.WasCalledByProgram=vbAutoActivation;}
		}
	}
	public class uUpdateLoad { private cSession mSession; private cUI mUI;
		private cUpdateInfo mUpdateInfo;
		private cDownload mDownload;
		private Vng.UI.cProgressUI mProgress;
		private nResult meResult;
		public nResult Result { get { return this.meResult; } }
		public string VersionHistoryUrl { get { return cUrl.VersionHistory(gM.nVersion.V6); } }
		public uUpdateLoad(cSession vSession) {
			this.mSession = vSession; this.mUI = this.mSession.mUI; }
		public void New2(Vng.UI.cProgressUI vProgress) {
			this.mProgress = vProgress;
		}
		public void PrepareShow(cShowArgs vArgs) {
			this.mUpdateInfo = vArgs.mUpdateInfo;
		}
		public bool CanLoadUpdate(bool vbShowMessage) {
			// Requires both load permission and an update info passed in through PrepareShow.
			return gM.mAccess.AllowUpdateLoad(vbShowMessage,this.mUI) && this.mUpdateInfo != null;
		}
		public string LoadUpdate() {
			string lsPth;
			string lsFileName = Path.GetFileName(this.mUpdateInfo.FileName);
			// New2 and PrepareShow must have run first, since mProgress and mUpdateInfo are used
			// without checks.
			this.mProgress.Value=0;
			// Prefers the common main folder, but switches to the local app folder when the common
			// one is on a network drive.
			if (!gIO.IsNetworkDiry(gM.mInstallInfo.DiryCommon(cFile.nFolder.Main))) {
				lsPth = gIO.PthCombine(gM.mInstallInfo.DiryCommon(cFile.nFolder.Main),lsFileName);
			} else {
				lsPth = gIO.PthCombine(gM.mInstallInfo.AppDiryLocal(),lsFileName);
			}
			// Falls back to the temp folder, deleting any file there with the same name first.
			if (!gIO.HasWriteAccess(lsPth)) {
				lsPth = gIO.PthCombine(Path.GetTempPath(),lsFileName);
				if (gIO.FileExists(lsPth)) {gIO.SecureKill(lsPth);}
			}
			// Kept in a field during the download so CancelDownload can reach it. It is cleared
			// afterwards, so a later cancel does nothing.
			this.mDownload = new cDownload();
			long llDownloadResult = this.mDownload.DownloadFile(this.mUpdateInfo.Url,lsPth,this.mProgress,null);
			this.mDownload.Dispose();
			this.mDownload = null;
			if (llDownloadResult < 0 || !gIO.FileExists(lsPth)) {
				// A result of exactly -1 returns null without showing a message; other failures
				// show the error box first.
				if (llDownloadResult != -1) {
					this.mUI.MsgBoxWithProgramTitle(this.mUI.Res(4041,"Fehler{{error}} beim Download. Das Update konnte nicht gestartet werden."),cOS.MessageBoxButtons.OK,cOS.MessageBoxIcon.None,cOS.MessageBoxDefaultButton.Button1);}
		return null;
			}
			return lsPth;
		}
		/// <param name="vsUpdatePth">Pfad der lokalen Kopie der Update-Datei (man soll gleich nach Schließen dieser +V+trainer-Instanz starten)</param>
		public void StartUpdate(string vsUpdatePth) {
			string lsDiryExistingApp,lsMsg;
			cUpdateCheckOpt lOpt;
			lsDiryExistingApp = gIO.WithDirSep(gM.mInstallInfo.AppDiryLocal());
			lsMsg = gV.Tx(this.mUI.Res(4042,"Das Update wurde aus dem Internet geladen und nach '~1' gespeichert."),vsUpdatePth);
			lsMsg += "\r\n\r\n" + this.mUI.Res(4043,"Bitte klicken Sie auf OK, um den+V+trainer zu beenden und die Installation des Updates zu starten.");
			// Declining the dialog sets Hide and starts nothing.
			if (gM.OS.MsgBox(lsMsg,this.mUI.Res(4044,"Update installieren"),cOS.MessageBoxButtons.OKCancel,cOS.MessageBoxIcon.None,cOS.MessageBoxDefaultButton.Button1) != cOS.DialogResult.OK) {
				this.meResult=nResult.Hide; return;
			}
			
			//ggf erst Opt um neue Version schreiben, gegebenenfalls Fehler Abbruch nichts ausfren.
			try {
				// If loading or saving the options fails, the exception is swallowed so the
				// installer still starts.
				lOpt = new cUpdateCheckOpt();
				lOpt.Load(gM.mInstallInfo,this.mSession.mUser,this.mUI);
				lOpt.Update_Loaded(this.mSession.mUser);
				lOpt.Save(gM.mInstallInfo,true,this.mSession.mUser,this.mUI);
			} catch(Exception) {/*don't care*/}
			// The existing app folder, with a trailing separator added, is passed to
			// ProcessStartParams to build the installer's arguments.
			System.Diagnostics.Process.Start(vsUpdatePth,this.mUpdateInfo.ProcessStartParams(lsDiryExistingApp));
			this.meResult = nResult.Install_Update;
		}
		public void Cancel() {this.meResult=nResult.Hide;}
		public void WbrHistory_Navigated(string vsUrl) {
			// Resets the cursor only for a real page, not an empty URL or about:blank.
			if (gV.StrHasContent(vsUrl) && vsUrl != "about:blank") {
				gM.OS.CursorSetDefault();
			}
			
		}
		public void CancelDownload() {
			if (this.mDownload != null) {
				this.mDownload.Cancel();
			}
		}
		public class cShowArgs {
			internal cUpdateInfo mUpdateInfo {get;private set;}
			/// <summary>
			/// HasUpdate decides both the dialog title and whether UpdateVersion returns text or
			/// "".
			/// </summary>
			public bool HasUpdate {get {return this.mUpdateInfo != null;}}
			internal cShowArgs(cUpdateInfo vUpdateInfo=null) { this.mUpdateInfo=vUpdateInfo; }
			public string Title(cUI vUI) {
				return this.HasUpdate ? vUI.Res(4038,"Neues Update verfügbar!") : vUI.Res(4039,"Versionsgeschichte");
			}
			public string CurVersion(cUI vUI) {return gV.Tx(vUI.Res(4036,"Version ~1 vom ~2"),cInstallInfo.VersionString(40143,cInstallInfo.nVersionFormat.VersionSubBuild,1),"07.06.2019");}
			public string UpdateVersion(cUI vUI) {return this.HasUpdate ? gV.Tx(vUI.Res(4037,"Version ~1 vom ~2"),cInstallInfo.VersionString(this.mUpdateInfo.UpdateVersion,cInstallInfo.nVersionFormat.VersionSubBuild,1),gV.CultStr(this.mUpdateInfo.DatePublished,false)) : "";}
		}
		public enum nResult {Hide=0,Install_Update=1}
	}
}
