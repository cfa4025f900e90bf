/*
 * Holds the training settings: one set of options that applies once, plus a grid with one option
 * set per training type and per value 0 or 1 of gM.nAbfCont. It also stores the current training
 * type and reads or writes all of this to a data file. Save writes the type, the grid size, the
 * once options and then each grid cell, row by row, and Load reads them back in the same order.
 * Files older than the required version store each option set as a string instead of in binary
 * form.
 */
using System;

namespace Vok.Core.Training
{

    internal class cTrainDef
    {
        /// <summary>
        /// Files whose version is below this number use the older string format when loaded.
        /// </summary>
        private const int miREQ_VERSION = 40102;
        private const int miTT_COUNT = 10;
        internal Training.cUnitOptOnce mUnitOptOnce;
        internal gM.nTT meCurTrainType;
        internal Training.cUnitOptEach[,] mUnitOptEach = new Training.cUnitOptEach[miTT_COUNT, 2];

        internal cTrainDef()
        {
            mUnitOptOnce = new Training.cUnitOptOnce();
            for (int wiI = 0; wiI < miTT_COUNT; wiI++)
            {
                for (int wiJ = 0; wiJ < 2; wiJ++)
                {
                    // Each cell is built with its own training type and content value, so every
                    // grid cell always exists before SetPrefs or Load uses it.
                    mUnitOptEach[wiI, wiJ] = new Training.cUnitOptEach((gM.nTT)wiI, (gM.nAbfCont)wiJ);
                }
            }
        }

        internal void SetPrefs()
        {
            mUnitOptOnce.SetPrefs();
            for (int wiI = 0; wiI < miTT_COUNT; wiI++)
            {
                for (int wiJ = 0; wiJ < 2; wiJ++)
                {
                    mUnitOptEach[wiI, wiJ].SetPrefs();
                }
            }
            // SetPrefs also resets the current training type to View.
            meCurTrainType = DefaultTrainType();
        }

        internal static gM.nTT DefaultTrainType()
        {
            return gM.nTT.View;
        }

        internal void Save(cInstallInfo vInstallInfo)
        {
            // Always writes to the installed location, whereas the matching Load chooses its file
            // through the user that is passed.
            Save(vInstallInfo.File(cFile.nLocation.Installed, cFile.nType.TrainDef, null, false));
        }

        internal void Save(cFile vFile)
        {
            cDataWriter wDataWriter = null;

            try
            {

                vFile.CreateDiry();
                wDataWriter = gM.Data.CreateDataWriter(vFile.Pth, miREQ_VERSION, cData.nFormat.InferFromVersion, gM.nVersion.V6);
                // The training type is stored one-based, and Load removes the offset again.
                wDataWriter.Write((int)meCurTrainType + 1);
                // The count is stored so that a reader with a grid of a different size can still
                // find where each record ends.
                wDataWriter.Write(miTT_COUNT);

                mUnitOptOnce.Save(wDataWriter);
                for (int wiI = 0; wiI < miTT_COUNT; wiI++)
                {
                    for (int wiJ = 0; wiJ < 2; wiJ++)
                    {
                        mUnitOptEach[wiI, wiJ].Save(wDataWriter);
                    }
                }
            }
            catch (Exception e)
            {
                // Write errors are reported and not rethrown, so callers cannot tell whether the
                // save succeeded.
                gM.ErrorMsg(gM.nErrorLevel.High, e, vFile.Pth);
            }
            finally
            {
                cData.SecureClose(wDataWriter);
            }
        }

        internal void Load(cUI vUI, cInstallInfo vInstallInfo, bool vbSetPrefsIfNotFound, Vok.Core.User.cUser vUser = null)
        {
            // The status returned by the other overload is discarded here.
            Load(vInstallInfo.meVersion, vbSetPrefsIfNotFound, vInstallInfo.File(cFile.nType.TrainDef, vUser), vUI);
        }

        /// <summary>
        /// Returns 0 on success and -1 on any failure, including a missing file for which default
        /// preferences were applied instead.
        /// </summary>
        internal int Load(gM.nVersion veVersion, bool vbSetPrefsIfNotFound, cFile vFile, cUI vUI)
        {
            int wiERet;
            cDataReader wDataReader = null;

            wiERet = -1;
            if (!gM.AssertTrue((int)veVersion >= 3))
            {
                return wiERet;
            }

            if (vbSetPrefsIfNotFound)
            {
                if (!vFile.Found)
                {
                    SetPrefs();
                    return wiERet;
                }
            }

            try
            {
                wDataReader = gM.Data.CreateDataReader(vFile.Pth, veVersion, cData.nFormat.InferFromVersion);
                if (wDataReader.VersionError(true, vUI))
                {
                    return wiERet;
                }

                // The value goes through gM.ValidTrainType before it is stored, rather than being
                // cast directly.
                int wiCurTrainType = wDataReader.ReadInt32() - 1;
                meCurTrainType = gM.ValidTrainType(wiCurTrainType, true);
                int wiMax = wDataReader.ReadInt32();
                if (wDataReader.FileVersion < miREQ_VERSION)
                {
                    mUnitOptOnce.FromStringV(veVersion, wDataReader.ReadString(), vUI);
                    // If the file holds fewer training types than the grid, the remaining cells
                    // keep their current values. Rows beyond the grid are still read, so that the
                    // reader stays aligned.
                    for (int wiI = 0; wiI < wiMax; wiI++)
                    {
                        for (int wiJ = 0; wiJ < 2; wiJ++)
                        {
                            string wsOpt = wDataReader.ReadString();
                            if (wiI < miTT_COUNT)
                            {
                                mUnitOptEach[wiI, wiJ].FromStringV(veVersion, wsOpt, vUI);
                            }
                        }
                    }
                }
                else
                {
                    mUnitOptOnce.Load(wDataReader);
                    for (int wiI = 0; wiI < wiMax; wiI++)
                    {
                        for (int wiJ = 0; wiJ < 2; wiJ++)
                        {
                            if (wiI < miTT_COUNT)
                            {
                                mUnitOptEach[wiI, wiJ].Load(wDataReader);
                            }
                            else
                            {
                                // Rows beyond this grid are read past with cOpt.Skip rather than
                                // loaded, so later data is still read from the right position.
                                cOpt.Skip(wDataReader);
                            }
                        }
                    }
                }

                wiERet = 0;

            }
            catch (Exception e)
            {
                // Errors are reported, the status is reset to -1 and the reader is closed in
                // finally, so a partial load leaves any fields read so far changed.
                gM.ErrorMsg(gM.nErrorLevel.High, e, vFile.Pth);
                wiERet = -1;
            }
            finally
            {
                cData.SecureClose(wDataReader);
            }
            return wiERet;
        }
    }

}
