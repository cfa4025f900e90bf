using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using Vok.Core.VF;
using Vok.Core.User;
using Vok.Core.Lang;
using Vok.Core.UI;
using Vok.Core.VEntry;
using Vok.Core.VEntry.Sty;

namespace Vok.Core.Upgrade
{
    // Common Interface of all --VFVT2-Classes:
    internal class cVFVT2
    {
        // Table names:
        private const string msDATA_SET_NAME = "Vokabeldatei";
        /// <summary>
        /// Name of the table with one row per vocabulary entry; ToVF loads it into tblVoc after the
        /// style and category tables.
        /// </summary>
        private const string msTABLE_VOC = "Voc";
        /// <summary>
        /// Used only to find the ID column of the style table; the SELECT in ToVF spells the table
        /// name literally, so renaming this constant alone does not change the query.
        /// </summary>
        private const string msTABLE_STY = "Style";
        // Column names:
        internal const string msCOL_USER_FILTER_VT2 = "Filter";
        internal const string msCOL_USER_SORT_VT2 = "Sort";
        /// <summary>
        /// Per-row change timestamp; ToVF reads it only when dates are not normalised and passes
        /// the file's creation time as both fallback values to ObjDtm.
        /// </summary>
        internal const string msCOL_DTM_EDITED_VT2 = "Edited";

        /// <summary>
        /// Replaced in ToVF after the OLD_VocEntry fields have been retyped, so the stored types
        /// for those two fields are VocEntry1 and VocEntry2 rather than the old type.
        /// </summary>
        internal cVFFieldTypes mFieldTypes = new cVFFieldTypes();

        internal cVFVT2(string vsVFPth)
        {
        }

        internal void Dispose()
        {
            // --> Class_Terminate
        }

        /// <summary>
        /// Maps an audio file path (folder, backslash, file name) to a word tag with a _v, _s, _a
        /// or _p suffix; ToVF hands it to DelMedType only when audio is being removed.
        /// </summary>
        private static Dictionary<string, string> mHomographs = InitHomographs();
        /// <summary>
        /// Train-file names whose entries get their Rig and Puz auto texts deleted on import.
        /// </summary>
        private static List<string> mKnownFiles = InitKnownTrainFiles();
        /// <summary>
        /// Train-file name to training-content string; the value is copied unchanged into
        /// msTrainCont.
        /// </summary>
        private static Dictionary<string, string> mTrainContOfTrainFile = InitTrainContOfTrainFile();
        private static Dictionary<string, string> mCopyrightOfTrainFile = InitCopyrightOfTrainFile();

        /// <summary>
        /// The static fields are set when the type initialises, so a duplicate key in any of these
        /// initialisers throws there and makes the whole class unusable.
        /// </summary>
        private static Dictionary<string, string> InitHomographs()
        {
            return new Dictionary<string, string>
            {
                { "02\\EN-0207-01.WAV", "wound_s" },
                { "03\\EN-0368-01.WAV", "wind_v" },
                { "03\\EN-0368-03.WAV", "wound_p" },
                { "03\\EN-0368-04.WAV", "wound_p" },
                { "04\\EN-0424-01.WAV", "read_v" },
                { "04\\EN-0424-03.WAV", "read_p" },
                { "04\\EN-0424-04.WAV", "read_p" },
                { "05\\EN-0527-01.WAV", "lead_v" },
                { "05\\EN-0555-01.WAV", "insult_v" },
                { "05\\EN-0556-01.WAV", "insult_s" },
                { "06\\EN-0650-01.WAV", "protest_v" },
                { "06\\EN-0651-01.WAV", "protest_s" },
                { "07\\EN-0750-01.WAV", "permit_v" },
                { "09\\EN-0977-01.WAV", "present_s" },
                { "09\\EN-0993-01.WAV", "bow_v" },
                { "10\\EN-1002-01.WAV", "separate_v" },
                { "12\\EN-1232-01.WAV", "bow_s" },
                { "13\\EN-1303-01.WAV", "import_v" },
                { "13\\EN-1304-01.WAV", "export_v" },
                { "16\\EN-1630-01.WAV", "record_s" },
                { "16\\EN-1673-01.WAV", "record_s" },
                { "20\\EN-2035-01.WAV", "wind_s" },
                { "21\\EN-2149-01.WAV", "lead_s" },
                { "25\\EN-2596-01.WAV", "present_s" },
                { "29\\EN-2973-01.WAV", "separate_a" },
                { "29\\EN-2974-01.WAV", "separate_v" },
                { "31\\EN-3191-01.WAV", "present_s" },
                { "03\\BU-0320-01.WAV", "transfer_s" },
                { "03\\BU-0321-01.WAV", "transfer_v" },
                { "06\\BU-0625-01.WAV", "transfer_v" },
                { "14\\BU-1453-01.WAV", "permit_s" },
                { "14\\BU-1498-01.WAV", "export_s" },
                { "14\\BU-1499-01.WAV", "export_v" },
                { "15\\BU-1505-01.WAV", "import_s" },
                { "15\\BU-1506-01.WAV", "import_v" },
                { "16\\BU-1608-01.WAV", "refund_s" },
                { "16\\BU-1609-01.WAV", "refund_v" },
                { "19\\BU-1961-01.WAV", "transfer_v" },
                { "24\\BU-2444-01.WAV", "duplicate_s" },
                { "28\\BU-2809-01.WAV", "read_v" },
                { "34\\BU-3427-01.WAV", "duplicate_s" },
                { "34\\BU-3429-01.WAV", "duplicate_v" },
                { "39\\BU-3943-01.WAV", "transfer_s" },
                { "39\\BU-3944-01.WAV", "transfer_v" },
                { "35\\BU-3581-01.WAV", "transfer_v" }
            };
        }

        private static List<string> InitKnownTrainFiles()
        {
            var lstKnown = new List<string>();
            // Matching uses List.Contains, so every character must equal msTrainFile exactly,
            // including case and the trailing space in the "Eng-WF " name.
            lstKnown.AddRange(new string[]
            {
                "Eng-Der-20020202-020202-LKG",
                "Eng-Bus-20020202-020202-LKG",
                "Eng-Bus-20020202-020202-LKG-Demo",
                "Eng-Gru-20020202-020202-LKG",
                "Eng-Gru-20020202-020202-LKG-Demo",
                "Fra-Der-20020202-020202-LKG",
                "Fra-Gru-20020202-020202-LKG",
                "Fra-Gru-20020202-020202-LKG-Demo",
                "Ita-Der-20020202-020202-LKG",
                "Ita-Gru-20020202-020202-LKG",
                "Ita-Gru-20020202-020202-LKG-Demo",
                "Spa-Der-20020202-020202-LKG",
                "Spa-Gru-20020202-020202-LKG",
                "Spa-Gru-20020202-020202-LKG-Demo",
                "Gri-Reh-20050315-120000-VR",
                "Gri-Reh-20050315-120000-VR-Demo",
                "Heb-Stä-20050315-120000-VR",
                "Heb-Stä-20050315-120000-VR-Demo",
                "Lat-Com-20050315-120000-VR",
                "Lat-Com-20050315-120000-VR-Demo",
                "Ara-Leb-20041026-120000-1b968b4b",
                "Ara-All-20041026-120000-25b2d7b3",
                "Ara-Woi-20041026-120000-eaa737dd",
                "Ara-Bib-20050912-120000-00cbb396",
                "Bre-Anf-20041026-120000-22eeafee",
                "Chi-Eff-20041026-120000-257436ef",
                "Chi-Div-20041026-120000-bca7436f",
                "Chi-Gru-20041026-120000-d54c5a06",
                "Chi-Han-20041026-120000-6c0ff641",
                "Dän-AML-20030701-233129-ea0b9739",
                "Eng-Fus-20050912-120000-5cca8ae4",
                "Eng-Fah-20021111-184822-bc464bb6",
                "Eng-Sch-20021113-145614-24b883aa",
                "Eng-Sch-20021113-142855-6f280c03",
                "Eng-Mat-20021101-122401-c030128c",
                "Eng-Ges-20050912-120000-33240c04",
                "Eng-Ver-20020611-101416-87f0c62d",
                "Eng-Sch-20021113-123524-59dd60e2",
                "Eng-Sch-20021113-110511-f5f22d38",
                "Eng-Int-20050912-120000-ff4dcdd7",
                "Eng-Fot-20021111-174548-d833798c",
                "Eng-Bes-20050912-120000-ac0e31ba",
                "Eng-Bau-20021113-092443-c6b4408f",
                "Eng-Bau-20021109-000743-105a01a6",
                "Eng-WF -20021104-160211-ac5669ec",
                "Eng-AML-20030701-230638-a7aee993",
                "Eng-umf-20050912-120000-0d139dbf",
                "Esp-KEK-20021207-115903-538eeb56",
                "Esp-Gru-20021207-125341-41c4b60f",
                "Fra-Fah-20021111-200338-bd8a8399",
                "Fra-Jur-20041026-120000-f2d1d884",
                "Fra-AML-20030701-231841-8fc2f35e",
                "Geo-Hau-20020611-155243-12186d48",
                "Heb-Lei-20021207-120852-95911d28",
                "Heb-Kra-20050912-120000-b7026137",
                "Ita-AML-20030701-231230-2af4b775",
                "Jap-Kyo-20041026-120000-8b878693",
                "Kha-All-20050912-120000-b37f9ea2",
                "Kom-Mor-20020611-161006-2b2d0cf6",
                "Hol-Wel-20021112-091143-9cabb6eb",
                "Öst-W2-20021104-182322-758fcbe6",
                "Pol-AML-20030701-232534-9d173622",
                "Por-AML-20030701-232350-e9a2f1fe",
                "Spa-AML-20030701-232217-1c93b943",
                "Tsc-All-20040925-214226-0d844fca",
                "Tür-Eve-20041026-120000-4bc52834"
            });
            return lstKnown;
        }

        private static Dictionary<string, string> InitTrainContOfTrainFile()
        {
            // Only these fourteen names change msTrainCont; any other train file keeps whatever
            // value the options import set.
            return new Dictionary<string, string>
            {
                { "Eng-Bus-20020202-020202-LKG", "30313030" },
                { "Eng-Bus-20020202-020202-LKG-Demo", "30313030" },
                { "Eng-Gru-20020202-020202-LKG", "31313130" },
                { "Eng-Gru-20020202-020202-LKG-Demo", "31313130" },
                { "Fra-Gru-20020202-020202-LKG", "31313130" },
                { "Fra-Gru-20020202-020202-LKG-Demo", "31313130" },
                { "Ita-Gru-20020202-020202-LKG", "31313130" },
                { "Ita-Gru-20020202-020202-LKG-Demo", "31313130" },
                { "Spa-Gru-20020202-020202-LKG", "31313130" },
                { "Spa-Gru-20020202-020202-LKG-Demo", "31313130" },
                { "Eng-Der-20020202-020202-LKG", "30333000" },
                { "Fra-Der-20020202-020202-LKG", "30333000" },
                { "Ita-Der-20020202-020202-LKG", "30333000" },
                { "Spa-Der-20020202-020202-LKG", "30333000" }
            };
        }

        private static Dictionary<string, string> InitCopyrightOfTrainFile()
        {
            // The Bus and Gru files share one text, and each Der file gets its own
            // language-specific text; Add throws if a name is entered twice.
            var dicCopyright = new Dictionary<string, string>();
            string strCommon = "(c) 2007 Example Publishing GmbH, Musterstr. 1, 00000 Musterstadt";
            dicCopyright.Add("Eng-Bus-20020202-020202-LKG", strCommon);
            dicCopyright.Add("Eng-Bus-20020202-020202-LKG-Demo", strCommon);
            dicCopyright.Add("Eng-Gru-20020202-020202-LKG", strCommon);
            dicCopyright.Add("Eng-Gru-20020202-020202-LKG-Demo", strCommon);
            dicCopyright.Add("Fra-Gru-20020202-020202-LKG", strCommon);
            dicCopyright.Add("Fra-Gru-20020202-020202-LKG-Demo", strCommon);
            dicCopyright.Add("Ita-Gru-20020202-020202-LKG", strCommon);
            dicCopyright.Add("Ita-Gru-20020202-020202-LKG-Demo", strCommon);
            dicCopyright.Add("Spa-Gru-20020202-020202-LKG", strCommon);
            dicCopyright.Add("Spa-Gru-20020202-020202-LKG-Demo", strCommon);
            dicCopyright.Add("Eng-Der-20020202-020202-LKG", "Sample Der English-Kurs © 2005, 2007 Example Publishing GmbH, Musterstr. 1, 00000 Musterstadt");
            dicCopyright.Add("Fra-Der-20020202-020202-LKG", "Sample Der Französisch-Kurs © 2005, 2007 Example Publishing GmbH, Musterstr. 1, 00000 Musterstadt");
            dicCopyright.Add("Ita-Der-20020202-020202-LKG", "Sample Der Italienisch-Kurs © 2005, 2007 Example Publishing GmbH, Musterstr. 1, 00000 Musterstadt");
            dicCopyright.Add("Spa-Der-20020202-020202-LKG", "Sample Der Spanisch-Kurs © 2005, 2007 Example Publishing GmbH, Musterstr. 1, 00000 Musterstadt");
            return dicCopyright;
        }

        internal gM.nVFOpenError ToVF(cVF vVFDest, string vsVFPth, string vsTempDiry, cFile.nLocation veVFLocation, cUser vUser, cUI vUI, cLangInfos vLangInfos, bool vbShowErrorMsg, cProgressUI vProgress = null, gV.nTriState vtriRemoveAudAndPho = gV.nTriState.UseDefault)
        {
            if (!gM.AssertTrue(true))
                return gM.nVFOpenError.Other;

            // LoadVT2 gets both the source path and this temp path; a negative result aborts
            // before the destination is touched.
            string sPthVT2 = gIO.PthCombine(vsTempDiry, "clsVF.LoadVT2File.tmp");
            var propVT2 = new cVFVT2Props();
            if (propVT2.LoadVT2(vsVFPth, sPthVT2, vUI) < 0)
                return gM.nVFOpenError.Other;

            // Clearing happens only once the properties have loaded, so a property failure leaves
            // vVFDest as it was, while the option-parse failure below returns after it has been
            // cleared.
            vVFDest.ClearVocsAndCats(null);
            // Maps each category table name to the field type that refers to it; ToVF uses it to
            // skip any table no field points at.
            var dicTableFields = new Dictionary<string, gM.nFT>();
            foreach (var fld in propVT2.mFields)
            {
                switch (fld.meType)
                {
                    case gM.nFT.OLD_SelRef:
                        // For reference fields the stored name is a column name, so it is
                        // converted to the table name it refers to; the other selection types
                        // already use the table name as the field name. Any other field type is
                        // not added.
                        dicTableFields.Add(cVFVT4.TableOfIDRefColumn(fld.msName), fld.meType);
                        break;
                    case gM.nFT.OLD_SelNum:
                    case gM.nFT.OLD_SelText:
                    case gM.nFT.OLD_SelAttr:
                        dicTableFields.Add(fld.msName, fld.meType);
                        break;
                }
            }


            // One-element array reused as the primary-key definition for every table; it is
            // refilled with that table's ID column before each assignment.
            var columns = new DataColumn[1];

            var opt = new cVFOptVT2();
            // Parses the option sequence stored in the file's properties; on failure an error is
            // shown and NoRead is returned.
            if (opt.FromStringVT2(propVT2.msPropSeq, vUI) < 0)
            {
                gM.ErrorMsg(gM.nErrorLevel.High, new ApplicationException(vUI.Res(5792, "Fehler{{error}} beim Importieren der V+datei")), vsVFPth, "");
                return gM.nVFOpenError.NoRead;
            }
            // Must run before the loop below, which compares field names against opt.msLang[1] and
            // [2].
            opt.ToVF(vVFDest, vsVFPth, veVFLocation, vUser, vUI, vLangInfos);

            if (vProgress != null)
            {
                vProgress.Value = 5;
            }

            // VT2-Version < 4660: Langs not explicitly specified, just using fields:
            foreach (var fld in propVT2.mFields)
            {
                if (fld.meType == gM.nFT.OLD_VocEntry)
                {
                    // A field whose name equals the first language becomes VocEntry1, one that
                    // equals the second becomes VocEntry2; index 0 of msLang is not consulted.
                    if (fld.msName == opt.msLang[1])
                    {
                        fld.meType = gM.nFT.VocEntry1;
                    }
                    else if (fld.msName == opt.msLang[2])
                    {
                        fld.meType = gM.nFT.VocEntry2;
                    }
                    else
                    {
                        // A field matching neither language keeps OLD_VocEntry and is only
                        // reported.
                        gM.UnexpectedCase("");
                    }
                }
            }

            var csbVT2 = new OleDbConnectionStringBuilder();
            // The VT2 file is read as a Jet database through OLE DB, with the file path as the
            // data source.
            csbVT2.Provider = "Microsoft.JET.OLEDB.4.0";
            csbVT2.DataSource = vsVFPth;
            var connVT2 = new OleDbConnection(csbVT2.ConnectionString);
            connVT2.Open();

            var tblSty = new DataTable("Style");
            var adpSty = new OleDbDataAdapter(new OleDbCommand("SELECT * FROM Style", connVT2));
            adpSty.Fill(tblSty);
            // The style table's ID column becomes the unique primary key before the table is
            // handed to the style set.
            columns[0] = tblSty.Columns[cVFVT4.IDColumn(msTABLE_STY)];
            columns[0].Unique = true;
            tblSty.PrimaryKey = columns;
            // Clearing first makes the common styles come only from this file; user styles are
            // then dropped entirely.
            vVFDest.StysCommon.Clear();
            vVFDest.StysCommon.LoadVT2(tblSty, propVT2.miPropNSty, propVT2.miPropStyAdd1, propVT2.msPropParaFact,
                    vUser, vUI);

            vVFDest.StysUser = null;
            if (vProgress != null)
            {
                vProgress.Value = 10;
            }

            foreach (string strTable in propVT2.mTables)
            {
                var tblCat = new DataTable(strTable);
                // Any ] in a table name is doubled so the bracketed name stays valid, e.g. A]B
                // becomes [A]]B].
                var adpCat = new OleDbDataAdapter(new OleDbCommand("SELECT * FROM [" + strTable.Replace("]", "]]") + "]", connVT2));
                adpCat.Fill(tblCat);
                columns[0] = tblCat.Columns[cVFVT4.IDColumn(strTable)];
                columns[0].Unique = true;
                tblCat.PrimaryKey = columns;

                // A table with no matching field is filled but then skipped, and no category is
                // created for it.
                if (!(dicTableFields.ContainsKey(strTable)))
                {
                    gM.UnexpectedCase("");
                    continue;
                }
                gM.nFT eTable2FT = dicTableFields[strTable];

                // The field type chosen for this table decides what kind of category CreateNewCat
                // builds from its rows.
                cUpgradeCat oCatNew = cVFVT4.CreateNewCat(tblCat, eTable2FT);
                vVFDest.AddCatInternal(oCatNew);
            }

            if (vProgress != null)
            {
                vProgress.Value = 15;
            }

            var tblVoc = new DataTable(msTABLE_VOC);
            var adpVok = new OleDbDataAdapter(new OleDbCommand("SELECT * FROM Voc", connVT2));
            adpVok.Fill(tblVoc);
            columns[0] = tblVoc.Columns[cVFVT4.IDColumn(msTABLE_VOC)];
            columns[0].Unique = true;
            // The Voc row number column is keyed the same way as the style and category tables.
            tblVoc.PrimaryKey = columns;

            if (vProgress != null)
            {
                vProgress.Value = 25;
            }
            // All three reads are done, so the connection closes here and everything below works
            // only on the in-memory tables.
            connVT2.Close();

            // Store information about all fields, to know real DataTypes of columns and restore
            // VF-fieldtypes when saving:
            mFieldTypes = new cVFFieldTypes();
            foreach (var fld in propVT2.mFields)
            {
                //Store information about all fields in mFieldTypes:
                mFieldTypes.Add(fld.msName, fld.meType);
            }
            if (vProgress != null)
            {
                vProgress.Value = 26;
            }

            // Adds the created and changed date fields with the same six visibility settings each,
            // MayShow in the first, second and fourth and Hide in the rest.
            vVFDest.FieldListsAdd(new cVFField(gM.nFT.VocCreated, false), cVF.nCatVis.MayShow, cVF.nCatVis.MayShow, cVF.nCatVis.Hide,
                        cVF.nCatVis.MayShow, cVF.nCatVis.Hide, cVF.nCatVis.Hide, null);
            vVFDest.FieldListsAdd(new cVFField(gM.nFT.VocChanged, false), cVF.nCatVis.MayShow, cVF.nCatVis.MayShow, cVF.nCatVis.Hide,
                        cVF.nCatVis.MayShow, cVF.nCatVis.Hide, cVF.nCatVis.Hide, null);

            if (vProgress != null)
            {
                vProgress.Value = 27;
            }

            // The ISO language of each auto-text set is taken from the destination's languages
            // before LoadVT2FileAutoText configures the rules.
            vVFDest.AutoTexts(1).IsoLang = vVFDest.Lang(1).IsoLang;
            vVFDest.AutoTexts(2).IsoLang = vVFDest.Lang(2).IsoLang;
            LoadVT2FileAutoText(vVFDest);

            // Computed once here and used for every row in the loop below.
            bool blnTrainFileKnown = mKnownFiles.Contains(vVFDest.msTrainFile);
            vVFDest.mUnitOptOnce.IsActive = false;
            // Switches off the one-off unit option and all twenty per-unit options, indexed 0 to 9
            // by unit and 0 to 1 by language.
            for (int iLang01 = 0; iLang01 <= 1; iLang01++)
            {
                for (int iVoc = 0; iVoc <= 9; iVoc++)
                {
                    vVFDest.mUnitOptEach[iVoc, iLang01].IsActive = false;
                }
            }

            if (mTrainContOfTrainFile.ContainsKey(vVFDest.msTrainFile))
            {
                vVFDest.msTrainCont = mTrainContOfTrainFile[vVFDest.msTrainFile];
            }
            bool blnNormaliseDates = false;
            bool blnRemoveAudAndPho = false;
            if (gV.Confirm(false) && mCopyrightOfTrainFile.ContainsKey(vVFDest.msTrainFile))
            {
                vVFDest.msCopyright = mCopyrightOfTrainFile[vVFDest.msTrainFile];
                blnNormaliseDates = true;
                blnRemoveAudAndPho = true;
                vVFDest.mtDateTimeCreated = cVF.mtREAD_VOC_VT3_DATE;
                vVFDest.mtDateTimeChanged = cVF.mtREAD_VOC_VT3_DATE;
                vVFDest.mtDateTimeChangedIndex = cVF.mtREAD_VOC_VT3_DATE;
                // False keeps the media, True removes them, and UseDefault asks the user, where
                // any answer other than Yes keeps them.
                switch (vtriRemoveAudAndPho)
                {
                    case gV.nTriState.False:
                        blnRemoveAudAndPho = false;
                        break;
                    case gV.nTriState.True:
                        blnRemoveAudAndPho = true;
                        break;
                    case gV.nTriState.UseDefault:
                        if (cUI.MsgBoxNoTitle(gV.Tx(cUI.NoRes("Vertonungen entfernen für ~1?"), new string[] { vVFDest.msTrainFile }), cOS.MessageBoxButtons.YesNo, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1) != cOS.DialogResult.Yes)
                        {
                            blnRemoveAudAndPho = false;
                        }
                        break;
                }
            }

            // The divisor is at least 1, so an empty Voc table cannot cause a division by zero in
            // the progress formula.
            int i1 = System.Math.Max(tblVoc.Rows.Count, 1);
            int i2 = 0;
            foreach (DataRow rowVoc in tblVoc.Rows)
            {
                // A missing or unconvertible Nr is read as 0.
                int iVocNr = gV.ObjInt(rowVoc["Nr"], 0, 0);
                var voc = new cVoc(vVFDest, iVocNr, vVFDest.CatCount);
                // With normalisation both dates become the fixed date; otherwise created is the
                // file's creation time and changed comes from the Edited column.
                voc.mtCreated = blnNormaliseDates ? cVF.mtREAD_VOC_VT3_DATE : vVFDest.mtDateTimeCreated;
                voc.mtChanged = blnNormaliseDates ? cVF.mtREAD_VOC_VT3_DATE : gV.ObjDtm(rowVoc[msCOL_DTM_EDITED_VT2], vVFDest.mtDateTimeCreated, vVFDest.mtDateTimeCreated);

                // Sized 3 so that indexes 1 and 2 match the language numbers; index 0 is never
                // used.
                string[] strContent = new string[3];
                for (int iLang01 = 1; iLang01 <= 2; iLang01++)
                {
                    // Do not use VocEntry1/VocEntry2-Fields, as there may be Cat-Fields named just like these Fields!
                    var ve = cVDataVT2.ConvertToVT7(iLang01, gV.ObjStr(rowVoc[vVFDest.Lang(iLang01).Caption], "", ""));

                    // For known train files the Rig and Puz auto texts are removed from each
                    // entry, using that language's auto-text set and the common styles.
                    if (blnTrainFileKnown)
                    {
                        ve.DelAutoText(vVFDest.AutoTexts(iLang01), cAutoText.nAutoType.Rig, vVFDest.StysCommon);
                        ve.DelAutoText(vVFDest.AutoTexts(iLang01), cAutoText.nAutoType.Puz, vVFDest.StysCommon);
                    }
                    // Audio deletion gets the homograph table; photo deletion gets null.
                    if (blnRemoveAudAndPho)
                    {
                        ve.DelMedType(gM.nMT.Aud, mHomographs);
                        ve.DelMedType(gM.nMT.Pho, null);
                    }
                    // The entry is serialised before Dispose, and only the string is kept for
                    // SetVEntries.
                    strContent[iLang01] = ve.ToStringV(false);
                    ve.Dispose();
                }
                voc.SetVEntries(strContent[1], strContent[2]);

                // Each category table listed in the properties is looked up by name on the
                // destination and linked to this vocabulary from the row's data.
                foreach (var strTable in propVT2.mTables)
                {
                    var Cat = vVFDest.Cat(strTable);
                    cVFVT4.SetRef(rowVoc, (cUpgradeCat)Cat, voc);
                }
                // The entry is added only after its texts and category references are set.
                vVFDest.AddVoc(voc, -1);
                i2 = i2 + 1;
                if (vProgress != null)
                {
                    // Rows fill the range 30 to 100; with 200 rows, after the 50th row the value
                    // is 30 + 70 × 50/200 = 47.5.
                    vProgress.Value = 30 + 70 * ((double)i2 / i1);
                }

                // Yields to the UI once per row so a long import stays responsive and can see a
                // cancel request.
                gM.OS.DoEvents(cOS.nDoEventsReason.LongLoopGetCancel);
            }

            // Runs once after all entries are in, using the file version read from the options.
            cVFVT4.UpdateToV40028(vVFDest, opt.miFileVersion);

            // Finishes the load once categories, styles and all vocabulary entries are in place.
            vVFDest.LoadEnd(vUI);

            if (vProgress != null)
            {
                vProgress.Value = 100;
            }
            return gM.nVFOpenError.None;
        }

        /// <summary>
        /// Sets up auto-text rules for a fixed set of train-file names. The if-chain picks at most
        /// one branch, which either sets brackets and article prefixes on the Rig rules or changes
        /// auto-text flags on named styles, and sets the copy flags. The copy loops at the end then
        /// spread those rules to other media kinds. A name that matches no branch skips straight to
        /// the copy loops, where only the Pic copy runs.
        /// </summary>
        private static void LoadVT2FileAutoText(cVF vVFDest)
        {
            bool blnUseNamesOfLang = false;
            bool blnGenRigFromRigAndPuz = false;
            bool blnGenRigFromRigAndPho = false;
            // Always true here, so every file gets the Pic rules copied from Puz.
            bool blnGenRigFromRigAndAud = true;
            string strTrainFile = vVFDest.msTrainFile;
            var atLang1 = vVFDest.AutoTexts(1);
            var atLang2 = vVFDest.AutoTexts(2);
            var stySet = vVFDest.StysCommon;
            // The Bus, Der and Gru English branches are identical: round brackets on both
            // languages' word Rig rules, plus the phrase copy and the Puz copy.
            if (strTrainFile == "Eng-Bus-20020202-020202-LKG" || strTrainFile == "Eng-Bus-20020202-020202-LKG-Demo")
            {
                atLang1.mAutoWrdRig.SetBracks(true, "(...)");
                atLang2.mAutoWrdRig.SetBracks(true, "(...)");
                blnUseNamesOfLang = true;
                blnGenRigFromRigAndPuz = true;
            }
            else if (strTrainFile == "Eng-Der-20020202-020202-LKG")
            {
                atLang1.mAutoWrdRig.SetBracks(true, "(...)");
                atLang2.mAutoWrdRig.SetBracks(true, "(...)");
                blnUseNamesOfLang = true;
                blnGenRigFromRigAndPuz = true;
            }
            else if (strTrainFile == "Eng-Gru-20020202-020202-LKG" || strTrainFile == "Eng-Gru-20020202-020202-LKG-Demo")
            {
                atLang1.mAutoWrdRig.SetBracks(true, "(...)");
                atLang2.mAutoWrdRig.SetBracks(true, "(...)");
                blnUseNamesOfLang = true;
                blnGenRigFromRigAndPuz = true;
            }
            else if (strTrainFile == "Fra-Gru-20020202-020202-LKG" || strTrainFile == "Fra-Gru-20020202-020202-LKG-Demo")
            {
                // The word rule passes true and the phrase rule passes false as the first
                // argument, with the same article list; only the first language gets a prefix.
                atLang1.mAutoWrdRig.SetPrefix(true, "le, la, l', les, le/la");
                atLang1.mAutoWrdRig.SetBracks(true, "(...)");
                atLang2.mAutoWrdRig.SetBracks(true, "(...)");
                atLang1.mAutoPhrRig.SetPrefix(false, "le, la, l', les, le/la");
                atLang1.mAutoPhrRig.SetBracks(true, "(...)");
                atLang2.mAutoPhrRig.SetBracks(true, "(...)");
                blnGenRigFromRigAndPuz = true;
            }
            else if (strTrainFile == "Fra-Der-20020202-020202-LKG")
            {
                // Unlike the Gru files, the second language here also gets an article prefix list
                // on both its word and phrase Rig rules.
                atLang1.mAutoWrdRig.SetPrefix(true, "le, la, l', les");
                atLang1.mAutoWrdRig.SetBracks(true, "(...)");
                atLang2.mAutoWrdRig.SetPrefix(true, "der, die, das");
                atLang2.mAutoWrdRig.SetBracks(true, "(...)");
                atLang1.mAutoPhrRig.SetPrefix(false, "le, la, l', les");
                atLang1.mAutoPhrRig.SetBracks(true, "(...)");
                atLang2.mAutoPhrRig.SetPrefix(false, "der, die, das");
                atLang2.mAutoPhrRig.SetBracks(true, "(...)");
                blnGenRigFromRigAndPuz = true;
            }
            else if (strTrainFile == "Ita-Gru-20020202-020202-LKG" || strTrainFile == "Ita-Gru-20020202-020202-LKG-Demo")
            {
                atLang1.mAutoWrdRig.SetPrefix(true, "il, la, l', lo");
                atLang1.mAutoWrdRig.SetBracks(true, "(...)");
                atLang2.mAutoWrdRig.SetBracks(true, "(...)");
                atLang1.mAutoPhrRig.SetPrefix(false, "il, la, l', lo");
                atLang1.mAutoPhrRig.SetBracks(true, "(...)");
                atLang2.mAutoPhrRig.SetBracks(true, "(...)");
                blnGenRigFromRigAndPuz = true;
            }
            else if (strTrainFile == "Ita-Der-20020202-020202-LKG")
            {
                atLang1.mAutoWrdRig.SetPrefix(true, "il, la, l', lo");
                atLang1.mAutoWrdRig.SetBracks(true, "(...)");
                atLang2.mAutoWrdRig.SetBracks(true, "(...)");
                atLang1.mAutoPhrRig.SetPrefix(false, "il, la, l', lo");
                atLang1.mAutoPhrRig.SetBracks(true, "(...)");
                atLang2.mAutoPhrRig.SetBracks(true, "(...)");
                blnGenRigFromRigAndPuz = true;
            }
            else if (strTrainFile == "Spa-Gru-20020202-020202-LKG" || strTrainFile == "Spa-Gru-20020202-020202-LKG-Demo")
            {
                atLang1.mAutoWrdRig.SetPrefix(true, "el, la, los, las");
                atLang1.mAutoWrdRig.SetBracks(true, "(...)");
                atLang2.mAutoWrdRig.SetBracks(true, "(...)");
                atLang1.mAutoPhrRig.SetPrefix(false, "el, la, los, las");
                atLang1.mAutoPhrRig.SetBracks(true, "(...)");
                atLang2.mAutoPhrRig.SetBracks(true, "(...)");
                blnGenRigFromRigAndPuz = true;
            }
            else if (strTrainFile == "Spa-Der-20020202-020202-LKG")
            {
                atLang1.mAutoWrdRig.SetPrefix(true, "el, la, los, las, (el), (la), (los), (las)");
                atLang1.mAutoWrdRig.SetBracks(true, "(...)");
                atLang2.mAutoWrdRig.SetBracks(true, "(...)");
                atLang1.mAutoPhrRig.SetPrefix(false, "el, la, los, las, (el), (la), (los), (las)");
                atLang1.mAutoPhrRig.SetBracks(true, "(...)");
                atLang2.mAutoPhrRig.SetBracks(true, "(...)");
                blnGenRigFromRigAndPuz = true;
            }
            else if (strTrainFile == "Gri-Reh-20050315-120000-VR" || strTrainFile == "Gri-Reh-20050315-120000-VR-Demo")
            {
                // These branches set no copy flags except the always-on Pic copy; they only change
                // the auto-text flags of the named styles in the common style set.
                stySet.SetAutoText("k", false, false, false, false);
                stySet.SetAutoText("l", false, false, false, false);
            }
            else if (strTrainFile == "Heb-Stä-20050315-120000-VR" || strTrainFile == "Heb-Stä-20050315-120000-VR-Demo")
            {
                stySet.SetAutoText("k", false, false, false, false);
                stySet.SetAutoText("l", false, false, false, false);
            }
            else if (strTrainFile == "Deu-Rec-20020611-101401-6826af1b")
            {
                stySet.SetAutoText("0", true, true, true, true);
            }
            else if (strTrainFile == "Eng-Bes-20050912-120000-ac0e31ba" || strTrainFile == "Eng-Com-20050912-120000-4bde3df1" || strTrainFile == "Eng-Ges-20050912-120000-33240c04" || strTrainFile == "Eng-Int-20050912-120000-ff4dcdd7")
            {
                stySet.SetAutoText("k", false, false, false, false);
            }
            else if (strTrainFile == "Eng-NT-20020611-101414-e7f4800c")
            {
                // Square brackets go on the word Rig rules, and the word Aud rules are copied from
                // them; the phrase and Pho copies below then pass these on. This name is not in
                // the known-files list, so its Rig and Puz texts are not deleted during import.
                atLang1.mAutoWrdRig.SetBracks(true, "[]");
                atLang1.mAutoWrdAud.CopyFrom(atLang1.mAutoWrdRig);
                atLang2.mAutoWrdRig.SetBracks(true, "[]");
                atLang2.mAutoWrdAud.CopyFrom(atLang2.mAutoWrdRig);
                blnUseNamesOfLang = true;
                blnGenRigFromRigAndPuz = true;
                blnGenRigFromRigAndPho = true;
            }
            else if (strTrainFile == "Geo-Län-20020611-101423-36188be8")
            {
                // Only the second language's word Rig brackets change, using a comma-separated
                // list of markers instead of a bracket pair.
                atLang2.mAutoWrdRig.SetBracks(true, "Auto:, Internet:");
            }
            else if (strTrainFile == "Kla-Myt-20020611-163430-22d35739")
            {
                stySet.SetAutoText("k", false, false, false, false);
            }
            else if (strTrainFile == "Kom-ABC-20020611-101356-b21ee486")
            {
                stySet.SetAutoText("s", false, false, false, false);
            }
            else if (strTrainFile == "Phy-Ein-20020611-164508-0dfef080")
            {
                stySet.SetAutoText("k", false, false, false, false);
                stySet.SetAutoText("t", false, false, false, false);
                stySet.SetAutoText("g", false, false, false, false);
            }
            else if (strTrainFile == "The-Per-20020611-101424-7e835482")
            {
                stySet.SetAutoText("t", true, true, true, true);
            }

            // Only the Bus, Der and Gru English files and the NT file get the phrase copy below.
            // Every other file skips it and goes on to the puzzle and picture copies.
            for (int iLang01 = 1; blnUseNamesOfLang && iLang01 <= 2; iLang01++)
            {
                var atLang = vVFDest.AutoTexts(iLang01);
                atLang.mAutoPhrRig.CopyFrom(atLang.mAutoWrdRig);
                atLang.mAutoPhrAud.CopyFrom(atLang.mAutoWrdAud);
            }

            // Order matters: Puz is copied from Rig before Pic is copied from Puz, and Pho reads
            // Aud after the phrase copy above. For example, Fra-Gru sets the word Rig prefix and
            // brackets, Puz then takes them, and Pic takes them from Puz in the same pass.
            for (int iLang01 = 1; iLang01 <= 2; iLang01++)
            {
                var atLang = vVFDest.AutoTexts(iLang01);
                if (blnGenRigFromRigAndPuz)
                {
                    atLang.mAutoWrdPuz.CopyFrom(atLang.mAutoWrdRig);
                    atLang.mAutoPhrPuz.CopyFrom(atLang.mAutoPhrRig);
                }
                if (blnGenRigFromRigAndPho)
                {
                    atLang.mAutoWrdPho.CopyFrom(atLang.mAutoWrdAud);
                    atLang.mAutoPhrPho.CopyFrom(atLang.mAutoPhrAud);
                }
                if (blnGenRigFromRigAndAud)
                {
                    // If no Puz copy ran, Pic receives whatever Puz already held.
                    atLang.mAutoWrdPic.CopyFrom(atLang.mAutoWrdPuz);
                    atLang.mAutoPhrPic.CopyFrom(atLang.mAutoPhrPuz);
                }
            }
        }
    }
}
