/*
 * Holds the default user-interface language as a cIsoLang and stores it in a settings file that
 * holds a single string. Load reads the language code through a versioned data reader. It falls
 * back to German_Formal when the file is absent, the version check fails or the code is not valid.
 * Save writes the code through a cSecureSave path that is finished after the writer is closed.
 * Both methods return 0 on success and -1 otherwise.
 */
using System;
using Vok.Core.Lang;

namespace Vok.Core.Settings
{
    internal class cDefaultUILang
    {

        /// <summary>
        /// Passed to CreateDataWriter as the version written into the file by Save.
        /// </summary>
        internal const int miREQ_VERSION = 40000;

        internal cIsoLang mIsoLang;

        /// <summary>
        /// The parameterless constructor starts from the German_Formal preference, so mIsoLang is
        /// never null after construction through this path.
        /// </summary>
        internal cDefaultUILang()
        {
            SetPrefs();
        }

        internal cDefaultUILang(cIsoLang vIsoLang)
        {
            mIsoLang = vIsoLang;
        }

        internal void SetPrefs()
        {
            mIsoLang = cIsoLang.German_Formal;
        }

        /// <summary>
        /// Returns -1 and resets to German_Formal when the file is not found or the reader reports
        /// a version error. An exception is reported through ErrorMsgDev and also yields -1, but it
        /// leaves whatever language was set before. Only a completed read returns 0.
        /// </summary>
        internal int Load(gM.nVersion veVersion, cFile vFile, cUI vUI = null)
        {
            int ret = -1;
            if (!vFile.Found)
            {
                SetPrefs();
                return ret;
            }
            cDataReader aDataReader = null;
            try
            {
                aDataReader = gM.Data.CreateDataReader(vFile.Pth, veVersion, cData.nFormat.InferFromVersion);
                if (aDataReader.VersionError(true, vUI))
                {
                    SetPrefs();
                    return ret;
                }
                // The file is expected to contain the language code as its first string, which is
                // the same value Save writes with mIsoLang.Code().
                mIsoLang = new cIsoLang(aDataReader.ReadString());
                if (!mIsoLang.IsValid)
                {
                    mIsoLang = cIsoLang.German_Formal;
                }
                ret = 0;
            }
            catch (Exception ex)
            {
                gM.ErrorMsgDev(ex);
            }
            finally
            {
                // Runs on every path, including the early return after a version error, so the
                // reader is always closed.
                cData.SecureClose(aDataReader);
            }
            return ret;
        }

        internal int Save(string vsPth, cUI vUI)
        {
            int ret = -1;
            cSecureSave aSecureSave = new cSecureSave(vsPth);
            cDataWriter aDataWriter = null;
            try
            {
                gIO.CreateDiryForPth(vsPth);
                aDataWriter = gM.Data.CreateDataWriter(aSecureSave.SavePth, miREQ_VERSION, cData.nFormat.InferFromVersion, gM.nVersion.V6);
                aDataWriter.Write(mIsoLang.Code());
                ret = 0;
            }
            catch (Exception ex)
            {
                aSecureSave.Exception(ex);
            }
            finally
            {
                cData.SecureClose(aDataWriter);
            }
            aSecureSave.FinishAndDispose(vUI);
            return ret;
        }
    }
}
