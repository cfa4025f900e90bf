/*
 * Holds an ordered list of templates and moves it to and from disk. Load and LoadVT2 read a count
 * followed by that many templates and replace the list, and Save writes the same
 * count-then-templates layout. Activate passes a lowercased selection string to every template,
 * and ActiveTemplates returns the active names in lowercase. The editing members add, remove and
 * reorder templates by index, and several are virtual so derived classes can extend them.
 */
using Vok.Core.Upgrade;
using gIO = Vok.Core.gIO;
using gM = Vok.Core.gM;
using gVersion = Vok.Core.gM.nVersion;

namespace Vok.Core.Tools
{
    public class cTemplates
    {
        internal static int miREQ_VERSION = gV.MaxInt(30000, 30000);
        protected internal System.Collections.Generic.List<cTemplate> mTemplates = new System.Collections.Generic.List<cTemplate>();

        protected internal cTemplates()
        {
        }

        internal void Clear()
        {
            mTemplates.Clear();
        }

        protected internal virtual cTemplate AddNew(int vjCopyFrom)
        {
            cTemplate oNewTemp = null;
            // A non-negative index must point at an existing template, which is copied and
            // renamed; a negative index creates a fresh template. Either way the new template is
            // appended at the end.
            if (vjCopyFrom >= 0)
            {
                oNewTemp = new cTemplate(mTemplates[vjCopyFrom]);
                oNewTemp.msName = cUI.NoRes("Neue Tastaturschablone");
            }
            else
            {
                oNewTemp = new cTemplate(cUI.NoRes("Neue Tastaturschablone"), true, true, "", 0, "");
            }

            mTemplates.Add(oNewTemp);
            return oNewTemp;
        }

        protected internal virtual void Remove(int vjTemp)
        {
            mTemplates.RemoveAt(vjTemp);
        }

        internal int LoadVT2(string vsPth)
        {
            if (!gM.AssertTrue(true))
            {
                return -1;
            }

            if (!gIO.FileExists(vsPth))
            {
                Clear();
                return -1;
            }

            int iRet = -1;
            cInput oInput = null;

            try
            {
                oInput = gM.OS.CreateInput(vsPth);

                // The first two integers are read and discarded; the third is the template count.
                oInput.ReadInt();
                oInput.ReadInt();
                int iCount = oInput.ReadInt();

                // The list is cleared only after the header has been read, so a failure there
                // keeps the old templates. A failure inside the loop keeps the templates read so
                // far.
                mTemplates.Clear();
                if (iCount > 0)
                {
                    for (int i = 0; i < iCount; i++)
                    {
                        mTemplates.Add(new cTemplate(oInput));
                    }
                }

                iRet = 0;
            }
            catch (System.Exception e)
            {
                gM.ErrorMsg(gM.nErrorLevel.High, e, vsPth, "");
                iRet = -1;
            }
            finally
            {
                cInput.Close(oInput);
            }

            return iRet;
        }

        internal void Save(cInstallInfo vInstallInfo, cFile.nLocation veLocation, Vok.Core.User.cUser vUser = null) {
            cFile oFile = vInstallInfo.File(veLocation, cFile.nType.Templates, vUser, true);
            this.Save(oFile.Pth);
        }
        internal void Save(string vsPth)
        {
            cDataWriter oWriter = null;

            try
            {

                gIO.CreateDiryForPth(vsPth);
                oWriter = gM.Data.CreateDataWriter(vsPth, miREQ_VERSION, cData.nFormat.InferFromVersion, gVersion.V6);

                // The count is written first and then each template writes itself, which is the
                // layout Load reads back with ReadInt32 and the cTemplate reader constructor.
                oWriter.Write(mTemplates.Count);
                foreach (cTemplate oTemplate in mTemplates)
                {
                    oTemplate.Save(oWriter);
                }
            }
            catch (System.Exception e)
            {
                // Errors are reported and not rethrown, so a failed save returns normally to the
                // caller.
                gM.ErrorMsg(gM.nErrorLevel.High, e, vsPth, "");
            }
            finally
            {
                cData.SecureClose(oWriter);
            }
        }

        internal void Load(cUI vUI, cInstallInfo vInstallInfo, bool vbSetPrefsIfNotFound, Vok.Core.User.cUser vUser = null)
        {
            this.Load(vInstallInfo.meVersion, vbSetPrefsIfNotFound, vInstallInfo.File(cFile.nType.Templates, vUser), vUI);
        }

		/// <summary>
		/// Returns -1 on a missing file or error and 0 otherwise. As in LoadVT2, the templates read
		/// replace the current list.
		/// </summary>
		internal int Load(gVersion veVersion, bool vbSetPrefsIfNotFound, cFile vFile, cUI vUI)
		{
			cDataReader oReader = null;
			
			int iRet = -1;

            // Versions below V3 are rejected with -1 before any file access.
            if (!gM.AssertTrue(veVersion >= gVersion.V3))
            {
                return iRet;
            }

			// A missing file either installs the default set through SetPrefs or empties the list,
			// and in both cases returns -1.
			if (!vFile.Found)
			{
				if (vbSetPrefsIfNotFound)
				{
					this.SetPrefs();
				}
				else
				{
					Clear();
				}
				return iRet;
			}

			try
			{
				oReader = gM.Data.CreateDataReader(vFile.Pth, veVersion, cData.nFormat.InferFromVersion);
				if (oReader.VersionError(true, vUI))
				{
                    return 0;
				}

                int iCount = oReader.ReadInt32();

                mTemplates.Clear();
                if (iCount > 0) {
                    for (int i = 0; i < iCount; i++) {
                        mTemplates.Add(new cTemplate(veVersion, oReader));
                    }
                }

                iRet = 0;
			}
			catch (System.Exception e)
			{
				gM.ErrorMsg(gM.nErrorLevel.High, e, vFile.Pth, "");
				iRet = -1;
			}
			finally
			{
                cData.SecureClose(oReader);
			}

            return iRet;
        }

		internal void Activate(string vsUseTemplates)
		{
			if (mTemplates.Count == 0)
			{
				return;
			}

			// An empty list returns before this line, so a null selection only throws when
			// templates exist.
			vsUseTemplates = vsUseTemplates.ToLower();
			foreach (cTemplate t in mTemplates)
			{
				t.Activate(vsUseTemplates);
			}
		}

		internal string ActiveTemplates()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();

			// Each active name is lowercased and followed by the separator, with one extra
			// separator at the start. For example, active "A" and "B" give separator, "a",
			// separator, "b", separator; with no active templates only the single separator is
			// returned.
			sb.Append('\u0081');
			foreach (cTemplate t in this.mTemplates)
			{
				if (t.mbActive)
				{
					sb.Append(t.msName.ToLower() + '\u0081');
				}
			}
			return sb.ToString();
		}

		internal void SetPrefs()
		{
			// The list is replaced by the four built-in templates only when gV.Confirm(false)
			// returns true; otherwise it is left unchanged.
			if (gV.Confirm(false))
			{
				mTemplates.Clear();
				mTemplates.Add(new cTemplate(gV.Tx(cUI.NoRes("~1-Schablone"), "Bwgrkl"), true, true, "Bwgrkl", 0, cUI.NoRes("Altgriechisch")));
				mTemplates.Add(new cTemplate(gV.Tx(cUI.NoRes("~1-Schablone"), "Bwgrki"), true, true, "Bwgrki", 0, cUI.NoRes("Altgriechisch")));
				mTemplates.Add(new cTemplate(gV.Tx(cUI.NoRes("~1-Schablone"), "Bwhebb"), true, true, "Bwhebb", 0, cUI.NoRes("Althebräisch")));
				mTemplates.Add(new cTemplate(gV.Tx(cUI.NoRes("~1-Schablone"), "Bwhebl"), true, true, "Bwhebl", 0, cUI.NoRes("Althebräisch")));
			}
		}

		internal bool IsValidIndex(int vjTemp)
		{
			return vjTemp >= 0 && vjTemp < this.mTemplates.Count;
		}

		protected internal virtual void FillList()
		{
			// The base class has no list of its own to fill.
			gM.UnexpectedCase("");
		}

		private bool CanMoveUp(int vjCurTemp)
		{
			return vjCurTemp > 0;
		}

		protected internal virtual int MoveUp(int vjCurTemp)
		{
			// At index 0 the index comes back unchanged. Otherwise the template swaps with its
			// predecessor and the new index is returned; for example, 2 becomes 1.
			if (!CanMoveUp(vjCurTemp))
			{
				return vjCurTemp;
			}

			cTemplate oTemp = this.mTemplates[vjCurTemp - 1];
			this.mTemplates[vjCurTemp - 1] = this.mTemplates[vjCurTemp];
			this.mTemplates[vjCurTemp] = oTemp;
			return vjCurTemp - 1;
		}

		private bool CanMoveDown(int vjCurTemp)
		{
			return (vjCurTemp + 1 < this.mTemplates.Count);
		}

		protected internal virtual int MoveDown(int vjCurTemp)
		{
			// The last index (Count - 1) comes back unchanged. Otherwise the template swaps with
			// the next one; for example, 1 becomes 2 in a list of three.
			if (!CanMoveDown(vjCurTemp))
			{
				return vjCurTemp;
			}

			cTemplate oTemp = this.mTemplates[vjCurTemp + 1];
			this.mTemplates[vjCurTemp + 1] = this.mTemplates[vjCurTemp];
			this.mTemplates[vjCurTemp] = oTemp;

			return vjCurTemp + 1;
		}

	}
}
