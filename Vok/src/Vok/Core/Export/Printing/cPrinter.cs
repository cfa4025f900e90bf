using System;
using System.Drawing;
using System.Drawing.Printing;
using Vok.Core.User;

namespace Vok.Core.Export.Printing
{
    /// <summary>
    /// The printer settings of a user: the non-printable margins of the printer in cm (0 takes
    /// the margin the printer driver reports) and whether to print in colour. Kept in the
    /// printer file of the user.
    /// </summary>
    public class cPrinter
    {
        internal const int miREQ_VERSION = 30000;

        public float mfMarginT_cm;
        public float mfMarginL_cm;
        public float mfMarginR_cm;
        public float mfMarginB_cm;
        public bool mbPrintInColor;

        public cPrinter()
        {
            SetPrefs();
        }

        internal void SetPrefs()
        {
            mfMarginT_cm = 0;
            mfMarginL_cm = 0;
            mfMarginR_cm = 0;
            mfMarginB_cm = 0;
            mbPrintInColor = true;
        }

        /// <summary>
        /// Pixels to subtract from a horizontal position measured from the paper edge, because the
        /// printer starts at its non-printable left (or, with bRightMps, right) margin. Without a
        /// margin setting, that margin is half of what the page is wider than its printable area.
        /// </summary>
        internal int XSub_px(bool Rounding, bool bRightMps, int iPgWdt_cin, float mgWdt_cin, double uDPIX)
        {
            return Sub_px(Rounding, bRightMps ? mfMarginR_cm : mfMarginL_cm, iPgWdt_cin, mgWdt_cin, uDPIX);
        }

        internal int YSub_px(bool Rounding, bool bBottomMps, int iPgHgt_cin, float mgHgt_cin, double uDPIY)
        {
            return Sub_px(Rounding, bBottomMps ? mfMarginB_cm : mfMarginT_cm, iPgHgt_cin, mgHgt_cin, uDPIY);
        }

        /// <summary>
        /// The page's printable area in hundredths of an inch. Mono reports none for a CUPS printer;
        /// the whole sheet is taken then.
        /// </summary>
        internal static RectangleF PrintableArea(PageSettings vPageSettings)
        {
            RectangleF rPrintable = vPageSettings.PrintableArea;
            return rPrintable.IsEmpty ? new RectangleF(0, 0, vPageSettings.PaperSize.Width, vPageSettings.PaperSize.Height) : rPrintable;
        }

        private static int Sub_px(bool vbRounding, float vfMargin_cm, int viPage_cin, float vfPrintable_cin, double vdDpiFac)
        {
            double dMargin_cin = vfMargin_cm > 0 ? cOS.CinOfCm(vfMargin_cm) : Math.Max(0, (viPage_cin - vfPrintable_cin) / 2);
            double d = dMargin_cin * vdDpiFac;
            return vbRounding ? Convert.ToInt32(d) : (int)d;
        }

        internal void Save(cInstallInfo vInstallInfo, cFile.nLocation veLocation, cUser vUser = null)
        {
            Save(vInstallInfo.File(veLocation, cFile.nType.Printer, vUser, true).Pth);
        }

        internal void Save(string vsPth)
        {
            cDataWriter dw = null;
            try
            {
                gIO.CreateDiryForPth(vsPth);
                dw = gM.Data.CreateDataWriter(vsPth, miREQ_VERSION, cData.nFormat.InferFromVersion, gM.nVersion.V6);
                dw.Write(mfMarginT_cm);
                dw.Write(mfMarginL_cm);
                dw.Write(mfMarginR_cm);
                dw.Write(mfMarginB_cm);
                dw.Write(mbPrintInColor);
            }
            catch (Exception ex)
            {
                gM.ErrorMsg(gM.nErrorLevel.High, ex, vsPth);
            }
            finally
            {
                cData.SecureClose(dw);
            }
        }

        /// <summary>
        /// A missing file gives the presets.
        /// </summary>
        internal void Load(cUI vUI, cInstallInfo vInstallInfo, bool vbSetPrefsIfNotFound, cUser vUser = null)
        {
            cFile file = vInstallInfo.File(cFile.nType.Printer, vUser);
            if (file.Found)
                Load(vInstallInfo.meVersion, vbSetPrefsIfNotFound, file, vUI);
            else
                SetPrefs();
        }

        /// <summary>
        /// Returns 0 when read, -1 on an error or a missing file.
        /// </summary>
        internal int Load(gM.nVersion veVersion, bool vbSetPrefsIfNotFound, cFile vFile, cUI vUI)
        {
            if (vbSetPrefsIfNotFound && !vFile.Found)
            {
                SetPrefs();
                return -1;
            }
            cDataReader dr = null;
            try
            {
                dr = gM.Data.CreateDataReader(vFile.Pth, veVersion, cData.nFormat.InferFromVersion);
                if (dr.VersionError(true, vUI))
                    return -1;
                mfMarginT_cm = dr.ReadSingle();
                mfMarginL_cm = dr.ReadSingle();
                mfMarginR_cm = dr.ReadSingle();
                mfMarginB_cm = dr.ReadSingle();
                mbPrintInColor = dr.ReadBool();
                return 0;
            }
            catch (Exception ex)
            {
                gM.ErrorMsg(gM.nErrorLevel.High, ex, vFile.Pth);
                return -1;
            }
            finally
            {
                cData.SecureClose(dr);
            }
        }

        /// <summary>
        /// Version 2 printer file: file version and format version, then the margins top, left,
        /// right, bottom and the colour flag.
        /// </summary>
        internal int LoadVT2(string vsPth)
        {
            Upgrade.cInput input = null;
            try
            {
                input = gM.OS.CreateInput(vsPth);
                input.ReadInt();
                input.ReadInt();
                ReadMargins(input);
                return 0;
            }
            catch (Exception ex)
            {
                gM.ErrorMsg(gM.nErrorLevel.High, ex, vsPth);
                return -1;
            }
            finally
            {
                Upgrade.cInput.Close(input);
            }
        }

        /// <summary>
        /// Version 1 printer file: the margins and the colour flag without a header.
        /// </summary>
        internal void LoadVT1(string vsPth)
        {
            Upgrade.cInput input = null;
            try
            {
                input = gM.OS.CreateInput(vsPth);
                ReadMargins(input);
            }
            catch (Exception ex)
            {
                gM.ErrorMsg(gM.nErrorLevel.High, ex, vsPth);
            }
            finally
            {
                Upgrade.cInput.Close(input);
            }
        }

        private void ReadMargins(Upgrade.cInput vInput)
        {
            mfMarginT_cm = vInput.ReadSng();
            mfMarginL_cm = vInput.ReadSng();
            mfMarginR_cm = vInput.ReadSng();
            mfMarginB_cm = vInput.ReadSng();
            mbPrintInColor = vInput.ReadBlnDirectly();
        }
    }
}
