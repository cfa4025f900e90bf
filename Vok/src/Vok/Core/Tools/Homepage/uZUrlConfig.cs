/*
 * Drives a dialog for editing URL configurations. PrepareShow finds the configurations file and
 * loads it into mConfigs, the command methods act on the loaded data, and OK2 writes mConfigs back
 * to the file chosen in PrepareShow. EndShow disposes mConfigs. PrepareShow must run before OK2,
 * because it is the only method that sets mUrlConfigsFile.
 */
using System;
using Vok.Core.Lang;
using Vok.Core.Online;

namespace Vok.Core.Tools.Homepage
{
    public class uZUrlConfig
    {

        public cUrlConfigs Configs
        {
            get
            {
                return this.mConfigs;
            }
        }

        public uZUrlConfig(cSession vSession)
        {
            this.mSession = vSession;
            this.mUI = this.mSession.mUI;
        }

        public void New2()
        {
        }

        /// <summary>
        /// Looks for the user's URL configurations file first and, if found, loads it in the V6
        /// format. Otherwise it switches to a file in the common location without loading anything.
        /// In that case mConfigs keeps what it held, and a later OK2 writes to that common file.
        /// </summary>
        public void PrepareShow(uZUrlConfig.cShowArgs vArgs)
        {
            this.mUrlConfigsFile = new cFile(gM.mInstallInfo, cFile.nType.UrlConfigs, this.mSession.mUser);
            if (this.mUrlConfigsFile.Found)
            {
                this.mConfigs.Load(gM.nVersion.V6, this.mUrlConfigsFile, this.mUI);
                return;
            }
            this.mUrlConfigsFile = new cFile(gM.mInstallInfo, cFile.nLocation.Common, cFile.nType.UrlConfigs, this.mSession.mUser, true);
        }

        public void EndShow()
        {
            this.mConfigs.Dispose();
        }

        /// <summary>
        /// Only Yes returns true. No, Cancel (the default button) and any other result all return
        /// false.
        /// </summary>
        public bool ConfirmCancel()
        {
            return gM.OS.MsgBox(this.mUI.Res(9136, "Sind Sie sicher, dass Sie abbrechen möchten, ohne die Änderungen zu speichern, die Sie seit dem Aufruf des Fensters vorgenommen haben?"), this.mUI.Res(9137, "Änderungen verwerfen?"), cOS.MessageBoxButtons.YesNoCancel, cOS.MessageBoxDefaultButton.Button3) == cOS.DialogResult.Yes;
        }

        public void OK2()
        {
            this.mConfigs.Save(this.mUrlConfigsFile);
        }

        /// <summary>
        /// Does nothing for text without content; otherwise it opens the redirect page built from
        /// that text for version V6.
        /// </summary>
        public void CmdLinkRedirectPageBase(string vsText)
        {
            if (gV.StrHasContent(vsText))
            {
                cUrl.Show(cUrl.RedirectPage(vsText, gM.nVersion.V6));
            }
        }

        public void CmdLinkUrl(string vsLinkUrl)
        {
            if (gV.StrHasContent(vsLinkUrl))
            {
                cUrl.Show(vsLinkUrl);
            }
        }

        /// <summary>
        /// Without a selected configuration, only an error sound plays. The folder dialog starts in
        /// the configuration's last save folder, or in the Personal folder when none is stored, and
        /// cancelling changes nothing. The chosen folder is stored on the configuration before
        /// saving, so the next save starts there. Any exception in these steps is caught and
        /// discarded without a message.
        /// </summary>
        public void CmdSave(cUrlConfig vUrlConfig)
        {
            if (vUrlConfig == null)
            {
                gM.AudioVideo.PlayErrorSound(this.mSession);
                return;
            }
            try
            {
                string fileName = cFile.FileName(gM.nVersion.V6, cFile.nType.UrlConfig);
                string text = string.IsNullOrEmpty(vUrlConfig.msLastSaveDiry) ? Environment.GetFolderPath(Environment.SpecialFolder.Personal) : vUrlConfig.msLastSaveDiry;
                cOS.cFolderBrowserDialogResult cFolderBrowserDialogResult = gM.OS.ShowFolderBrowserDialog(text, true, gV.Tx(this.mUI.Res(9139, "Zielordner für die Setup-Konfigurationsdatei '~1'"), new string[]
                {
                    fileName
                }));
                if (!cFolderBrowserDialogResult.OK)
                {
                    return;
                }
                vUrlConfig.msLastSaveDiry = cFolderBrowserDialogResult.SelectedDiry;
                vUrlConfig.SavePublic(gIO.PthCombine(vUrlConfig.msLastSaveDiry, fileName));
                this.mUI.MsgBoxWithProgramTitle(gV.Tx(this.mUI.Res(9140, "Die Setup-Konfigurationsdatei '~1' für '~2' wurde in den Ordner '~3' gespeichert."), new string[]
                {
                    fileName,
                    vUrlConfig.msInternalName,
                    vUrlConfig.msLastSaveDiry
                }), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Copies the developer information for all configurations to the clipboard, then asks the
        /// user to paste it into an email.
        /// </summary>
        public void CmdSendInfoToDeveloper()
        {
            if (this.mConfigs == null)
            {
                gM.AudioVideo.PlayErrorSound(this.mSession);
                return;
            }
            gM.OS.ClipboardSetText(this.mConfigs.DevInfo(this.mUI));
            this.mUI.MsgBoxWithProgramTitle(this.mUI.Res(9172, "Die Informationen wurden in die Zwischenablage kopiert. Bitte fügen Sie sie mit Strg + V in eine E-Mail an den Entwickler ein."), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
        }

        private cUrlConfigs mConfigs = new cUrlConfigs();

        private cSession mSession;

        private cUI mUI;

        private cFile mUrlConfigsFile;

        public class cShowArgs
        {

            internal cShowArgs()
            {
            }
        }
    }
}
