using System;
using Microsoft.VisualBasic.CompilerServices;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace Vok.GUI.Win.Editing
{
	internal partial class wEdit : System.Windows.Forms.UserControl, IwEdit, Vok.GUI.Win.Frame.IwFrameChildEdit, Vok.GUI.Win.Frame.IwFrameChildTrainOrEdit, Vok.GUI.Win.Frame.IwFrameChild
	{
		[DebuggerStepThrough()]
		private void InitializeComponentPart4() {
            this.chkAdd0.CheckStateChanged += new System.EventHandler(this.ChkShow_CheckStateChanged);
            // 
            // chkMed0
            // 
            this.chkMed0.AutoSize = true;
            this.chkMed0.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkMed0.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkMed0.Location = new System.Drawing.Point(0, 98);
            this.chkMed0.Name = "chkMed0";
            this.chkMed0.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkMed0.Size = new System.Drawing.Size(96, 18);
            this.chkMed0.TabIndex = 7;
            this.chkMed0.Text = "Media§00618§";
            this.chkMed0.UseVisualStyleBackColor = false;
            this.chkMed0.CheckStateChanged += new System.EventHandler(this.ChkShow_CheckStateChanged);
            // 
            // chkSearch
            // 
            this.chkSearch.AutoSize = true;
            this.chkSearch.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkSearch.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSearch.Location = new System.Drawing.Point(0, 166);
            this.chkSearch.Name = "chkSearch";
            this.chkSearch.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkSearch.Size = new System.Drawing.Size(105, 18);
            this.chkSearch.TabIndex = 11;
            this.chkSearch.Text = "Suchen§00617§";
            this.chkSearch.UseVisualStyleBackColor = false;
            this.chkSearch.Visible = false;
            this.chkSearch.CheckStateChanged += new System.EventHandler(this.ChkShow_CheckStateChanged);
            // 
            // chkBlankLines
            // 
            this.chkBlankLines.AutoSize = true;
            this.chkBlankLines.Checked = true;
            this.chkBlankLines.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBlankLines.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkBlankLines.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBlankLines.Location = new System.Drawing.Point(0, 246);
            this.chkBlankLines.Name = "chkBlankLines";
            this.chkBlankLines.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkBlankLines.Size = new System.Drawing.Size(138, 18);
            this.chkBlankLines.TabIndex = 14;
            this.chkBlankLines.Text = "Eingabemodus§00625§";
            this.chkBlankLines.UseVisualStyleBackColor = false;
            this.chkBlankLines.Visible = false;
            this.chkBlankLines.CheckStateChanged += new System.EventHandler(this.chkBlankLines_CheckStateChanged);
            // 
            // chkPhr1
            // 
            this.chkPhr1.AutoSize = true;
            this.chkPhr1.Checked = true;
            this.chkPhr1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPhr1.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkPhr1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkPhr1.Location = new System.Drawing.Point(0, 54);
            this.chkPhr1.Name = "chkPhr1";
            this.chkPhr1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkPhr1.Size = new System.Drawing.Size(96, 18);
            this.chkPhr1.TabIndex = 3;
            this.chkPhr1.Text = "Sätze§08219§";
            this.chkPhr1.UseVisualStyleBackColor = false;
            this.chkPhr1.CheckStateChanged += new System.EventHandler(this.ChkShow_CheckStateChanged);
            // 
            // lblEntry
            // 
            this.lblEntry.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblEntry.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEntry.Location = new System.Drawing.Point(31, 63);
            this.lblEntry.Name = "lblEntry";
            this.lblEntry.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblEntry.Size = new System.Drawing.Size(miGRID_ID_COLUMN_WIDTH_PX, 14);
            this.lblEntry.TabIndex = 3;
            this.lblEntry.Text = "Eintrag§00614§";
            this.lblEntry.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblLine
            // 
            this.lblLine.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblLine.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLine.Location = new System.Drawing.Point(31, 88);
            this.lblLine.Name = "lblLine";
            this.lblLine.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblLine.Size = new System.Drawing.Size(miGRID_ID_COLUMN_WIDTH_PX, 14);
            this.lblLine.TabIndex = 6;
            this.lblLine.Text = "Zeile§00615§";
            this.lblLine.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblGap
            // 
            this.lblGap.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblGap.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGap.Location = new System.Drawing.Point(31, 113);
            this.lblGap.Name = "lblGap";
            this.lblGap.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblGap.Size = new System.Drawing.Size(miGRID_ID_COLUMN_WIDTH_PX, 14);
            this.lblGap.TabIndex = 9;
            this.lblGap.Text = "Lücke§00616§";
            this.lblGap.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblGap.Visible = false;
            this.mnsMain.BackColor = System.Drawing.SystemColors.Control;
            this.mnsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mmuStructure,
            this.mmuEditTable,
            this.mmuEditEntry,
            this.mmuInput,
            this.mmuCat,
            this.mmuSelStyle,
            this.mmuBook});
            this.mnsMain.Location = new System.Drawing.Point(0, 0);
            this.mnsMain.Name = "mnsMain";
            this.mnsMain.Size = new System.Drawing.Size(1016, 24);
            this.mnsMain.TabIndex = 180;
            this.mnsMain.Text = "MenuStrip1";
            this.mnsMain.Visible = false;
            // 
            // mmuStructure
            // 
            this.mmuStructure.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mmuView,
            this.mmuSort,
            this.mmuFilter,
            this.mmuSepChange,
            this.mmuChange,
            this.mmuTwins,
            this.mmuSepMove,
            this.mmuMoveToNum,
            this.mmuMoveToPos,
            this.mmuSepCancel,
            this.mmuCancel,
            this.mmuSepOK,
            this.mmuOK,
            this.mmuSepZHebrew,
            this.mmuZWav,
            this.mmuZConvertFonts,
            this.mmuSepZKeyInfo,
            this.mmuZKeyInfoRead,
            this.mmuZKeyInfoWrite,
            this.mmuZFreq,
            this.mmuSepZWords,
            this.mmuZWordsRead,
            this.mmuZWordsWrite,
            this.mmuSepZRigPuz,
            this.mmuZInsertEntry,
            this.mmuZReplace,
            this.mmuWikiTextToClipboard,
            this.mmuGapGuessing,
            this.mmuGapImport,
            this.mmuTrim,
            this.mmuSplitVLins,
            this.mmuRemoveOldAudPho});
            this.mmuStructure.Name = "mmuStructure";
            this.mmuStructure.Size = new System.Drawing.Size(109, 20);
            this.mmuStructure.Text = "V+&tabelle§00652§";
            // 
            // mmuView
            // 
            this.mmuView.Name = "mmuView";
            this.mmuView.Size = new System.Drawing.Size(345, 22);
            this.mmuView.Text = "&Ansicht ...§10560§";
            this.mmuView.Click += new System.EventHandler(this.mmuView_Click);
            // 
            // mmuSort
            // 
            this.mmuSort.Name = "mmuSort";
            this.mmuSort.Size = new System.Drawing.Size(345, 22);
            this.mmuSort.Text = "&Sortierung ...§10561§";
            this.mmuSort.Click += new System.EventHandler(this.mmuSort_Click);
            // 
            // mmuFilter
            // 
            this.mmuFilter.Name = "mmuFilter";
            this.mmuFilter.Size = new System.Drawing.Size(345, 22);
            this.mmuFilter.Text = "&Filter ...§10562§";
            this.mmuFilter.Click += new System.EventHandler(this.mmuFilter_Click);
            // 
            // mmuSepChange
            // 
            this.mmuSepChange.Name = "mmuSepChange";
            this.mmuSepChange.Size = new System.Drawing.Size(342, 6);
            // 
            // mmuChange
            // 
            this.mmuChange.Name = "mmuChange";
            this.mmuChange.Size = new System.Drawing.Size(345, 22);
            this.mmuChange.Text = "&Änderung ...§10563§";
            this.mmuChange.Click += new System.EventHandler(this.mmuChange_Click);
            // 
            // mmuTwins
            // 
            this.mmuTwins.Name = "mmuTwins";
            this.mmuTwins.Size = new System.Drawing.Size(345, 22);
            this.mmuTwins.Text = "&Doppelte suchen ...§10564§";
            // 
            // mmuSepMove
            // 
            this.mmuSepMove.Name = "mmuSepMove";
            this.mmuSepMove.Size = new System.Drawing.Size(342, 6);
            // 
            // mmuMoveToNum
            // 
            this.mmuMoveToNum.Name = "mmuMoveToNum";
            this.mmuMoveToNum.Size = new System.Drawing.Size(345, 22);
            this.mmuMoveToNum.Text = "&Gehe zu V+eintrag Nr. ...§09866§";
            this.mmuMoveToNum.Click += new System.EventHandler(this.mmuMoveToNum_Click);
            // 
            // mmuMoveToPos
            // 
            this.mmuMoveToPos.Name = "mmuMoveToPos";
            this.mmuMoveToPos.Size = new System.Drawing.Size(345, 22);
            this.mmuMoveToPos.Text = "Gehe zu &Position ...§09867§";
            this.mmuMoveToPos.Click += new System.EventHandler(this.mmuMoveToPos_Click);
            // 
            // mmuSepCancel
            // 
            this.mmuSepCancel.Name = "mmuSepCancel";
            this.mmuSepCancel.Size = new System.Drawing.Size(342, 6);
            this.mmuSepCancel.Visible = false;
            // 
            // mmuCancel
            // 
            this.mmuCancel.Name = "mmuCancel";
            this.mmuCancel.Size = new System.Drawing.Size(345, 22);
            this.mmuCancel.Text = "Alle Änderungen verwerfen§10108§";
            this.mmuCancel.Visible = false;
            this.mmuCancel.Click += new System.EventHandler(this.mmuCancel_Click);
            // 
            // mmuSepOK
            // 
            this.mmuSepOK.Name = "mmuSepOK";
            this.mmuSepOK.Size = new System.Drawing.Size(342, 6);
            // 
            // mmuOK
            // 
            this.mmuOK.Name = "mmuOK";
            this.mmuOK.Size = new System.Drawing.Size(345, 22);
            this.mmuOK.Text = "&OK§00659§";
            this.mmuOK.Click += new System.EventHandler(this.mmuOK_Click);
            // 
            // mmuSepZHebrew
            // 
            this.mmuSepZHebrew.Name = "mmuSepZHebrew";
            this.mmuSepZHebrew.Size = new System.Drawing.Size(342, 6);
            this.mmuSepZHebrew.Visible = false;
            // 
            // mmuZWav
            // 
            this.mmuZWav.Name = "mmuZWav";
            this.mmuZWav.Size = new System.Drawing.Size(345, 22);
            this.mmuZWav.Text = "Vertonungsnamen erstellen§00660§";
            this.mmuZWav.Visible = false;
            this.mmuZWav.Click += new System.EventHandler(this.mmuZWav_Click);
            // 
            // mmuZConvertFonts
            // 
            this.mmuZConvertFonts.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mmuConvertFontUnicodeFromBwGrkl,
            this.mmuConvertFontBwGrklFromGreek,
            this.mmuConvertFontUnicodeFromGreek,
            this.mmuConvertFontBwGrklFromSGreek,
            this.mmuConvertFontUnicodeFromSGreek,
            this.ToolStripMenuItem1,
            this.mmuConvertFontUnicodeFromBwHebb,
            this.mmuConvertFontBwHebbFromSHebrew,
            this.mmuConvertFontUnicodeFromSHebrew,
            this.mmuConvertFontUnicodeFromShalomOldStyle});
            this.mmuZConvertFonts.Name = "mmuZConvertFonts";
            this.mmuZConvertFonts.Size = new System.Drawing.Size(345, 22);
            this.mmuZConvertFonts.Text = "Fonts umwandeln§09696§";
            this.mmuZConvertFonts.Visible = false;
            // 
            // mmuConvertFontUnicodeFromBwGrkl
            // 
            this.mmuConvertFontUnicodeFromBwGrkl.Name = "mmuConvertFontUnicodeFromBwGrkl";
            this.mmuConvertFontUnicodeFromBwGrkl.Size = new System.Drawing.Size(267, 22);
            this.mmuConvertFontUnicodeFromBwGrkl.Text = "BwGrkl -> Unicode§09700§";
            this.mmuConvertFontUnicodeFromBwGrkl.Click += new System.EventHandler(this.mmuConvertFontUnicodeFromBwGrkl_Click);
            // 
            // mmuConvertFontBwGrklFromGreek
            // 
            this.mmuConvertFontBwGrklFromGreek.Name = "mmuConvertFontBwGrklFromGreek";
            this.mmuConvertFontBwGrklFromGreek.Size = new System.Drawing.Size(267, 22);
            this.mmuConvertFontBwGrklFromGreek.Text = "Greek -> BwGrkl§09699§";
            this.mmuConvertFontBwGrklFromGreek.Click += new System.EventHandler(this.mmuConvertFontBwGrklFromGreek_Click);
            // 
            // mmuConvertFontUnicodeFromGreek
            // 
            this.mmuConvertFontUnicodeFromGreek.Name = "mmuConvertFontUnicodeFromGreek";
            this.mmuConvertFontUnicodeFromGreek.Size = new System.Drawing.Size(267, 22);
            this.mmuConvertFontUnicodeFromGreek.Text = "Greek -> Unicode§09704§";
            this.mmuConvertFontUnicodeFromGreek.Click += new System.EventHandler(this.mmuConvertFontUnicodeFromGreek_Click);
            // 
            // mmuConvertFontBwGrklFromSGreek
            // 
            this.mmuConvertFontBwGrklFromSGreek.Name = "mmuConvertFontBwGrklFromSGreek";
            this.mmuConvertFontBwGrklFromSGreek.Size = new System.Drawing.Size(267, 22);
            this.mmuConvertFontBwGrklFromSGreek.Text = "SGreek -> BwGrkl§09698§";
            this.mmuConvertFontBwGrklFromSGreek.Click += new System.EventHandler(this.mmuConvertFontBwGrklFromSGreek_Click);
            // 
            // mmuConvertFontUnicodeFromSGreek
            // 
            this.mmuConvertFontUnicodeFromSGreek.Name = "mmuConvertFontUnicodeFromSGreek";
            this.mmuConvertFontUnicodeFromSGreek.Size = new System.Drawing.Size(267, 22);
            this.mmuConvertFontUnicodeFromSGreek.Text = "SGreek -> Unicode§09702§";
            this.mmuConvertFontUnicodeFromSGreek.Click += new System.EventHandler(this.mmuConvertFontUnicodeFromSGreek_Click);
            // 
            // ToolStripMenuItem1
            // 
            this.ToolStripMenuItem1.Name = "ToolStripMenuItem1";
            this.ToolStripMenuItem1.Size = new System.Drawing.Size(264, 6);
            // 
            // mmuConvertFontUnicodeFromBwHebb
            // 
            this.mmuConvertFontUnicodeFromBwHebb.Name = "mmuConvertFontUnicodeFromBwHebb";
            this.mmuConvertFontUnicodeFromBwHebb.Size = new System.Drawing.Size(267, 22);
            this.mmuConvertFontUnicodeFromBwHebb.Text = "BwHebb -> Unicode§09701§";
            this.mmuConvertFontUnicodeFromBwHebb.Click += new System.EventHandler(this.mmuConvertFontUnicodeFromBwHebb_Click);
            // 
            // mmuConvertFontBwHebbFromSHebrew
            // 
            this.mmuConvertFontBwHebbFromSHebrew.Name = "mmuConvertFontBwHebbFromSHebrew";
            this.mmuConvertFontBwHebbFromSHebrew.Size = new System.Drawing.Size(267, 22);
            this.mmuConvertFontBwHebbFromSHebrew.Text = "SHebrew -> BwHebb§09697§";
            this.mmuConvertFontBwHebbFromSHebrew.Visible = false;
            this.mmuConvertFontBwHebbFromSHebrew.Click += new System.EventHandler(this.mmuConvertFontBwHebbFromSHebrew_Click);
            // 
            // mmuConvertFontUnicodeFromSHebrew
            // 
            this.mmuConvertFontUnicodeFromSHebrew.Name = "mmuConvertFontUnicodeFromSHebrew";
            this.mmuConvertFontUnicodeFromSHebrew.Size = new System.Drawing.Size(267, 22);
            this.mmuConvertFontUnicodeFromSHebrew.Text = "SHebrew -> Unicode§09703§";
            this.mmuConvertFontUnicodeFromSHebrew.Click += new System.EventHandler(this.mmuConvertFontUnicodeFromSHebrew_Click);
            // 
            // mmuConvertFontUnicodeFromShalomOldStyle
            // 
            this.mmuConvertFontUnicodeFromShalomOldStyle.Name = "mmuConvertFontUnicodeFromShalomOldStyle";
            this.mmuConvertFontUnicodeFromShalomOldStyle.Size = new System.Drawing.Size(267, 22);
            this.mmuConvertFontUnicodeFromShalomOldStyle.Text = "Shalom Old Style -> Unicode§09705§";
            this.mmuConvertFontUnicodeFromShalomOldStyle.Click += new System.EventHandler(this.mmuConvertFontUnicodeFromShalomOldStyle_Click);
            // 
            // mmuSepZKeyInfo
            // 
            this.mmuSepZKeyInfo.Name = "mmuSepZKeyInfo";
            this.mmuSepZKeyInfo.Size = new System.Drawing.Size(342, 6);
            this.mmuSepZKeyInfo.Visible = false;
            // 
            // mmuZKeyInfoRead
            // 
            this.mmuZKeyInfoRead.Name = "mmuZKeyInfoRead";
            this.mmuZKeyInfoRead.Size = new System.Drawing.Size(345, 22);
            this.mmuZKeyInfoRead.Text = "Kapitel- und Wortschatztabelle einlesen§00663§";
            this.mmuZKeyInfoRead.Visible = false;
            this.mmuZKeyInfoRead.Click += new System.EventHandler(this.mmuZKeyInfoRead_Click);
            // 
            // mmuZKeyInfoWrite
            // 
            this.mmuZKeyInfoWrite.Name = "mmuZKeyInfoWrite";
            this.mmuZKeyInfoWrite.Size = new System.Drawing.Size(345, 22);
            this.mmuZKeyInfoWrite.Text = "Kapitel- und Wortschatztabelle auffüllen§00664§";
            this.mmuZKeyInfoWrite.Visible = false;
            this.mmuZKeyInfoWrite.Click += new System.EventHandler(this.mmuZKeyInfoWrite_Click);
            // 
            // mmuZFreq
            // 
            this.mmuZFreq.Name = "mmuZFreq";
            this.mmuZFreq.Size = new System.Drawing.Size(345, 22);
            this.mmuZFreq.Text = "Häufigkeitsspalte erstellen§00665§";
            this.mmuZFreq.Visible = false;
            this.mmuZFreq.Click += new System.EventHandler(this.mmuZFreq_Click);
            // 
            // mmuSepZWords
            // 
            this.mmuSepZWords.Name = "mmuSepZWords";
            this.mmuSepZWords.Size = new System.Drawing.Size(342, 6);
            this.mmuSepZWords.Visible = false;
            // 
            // mmuZWordsRead
            // 
            this.mmuZWordsRead.Name = "mmuZWordsRead";
            this.mmuZWordsRead.Size = new System.Drawing.Size(345, 22);
            this.mmuZWordsRead.Text = "Stichwörter einlesen§00666§";
            this.mmuZWordsRead.Visible = false;
            this.mmuZWordsRead.Click += new System.EventHandler(this.mmuZWordsRead_Click);
            // 
            // mmuZWordsWrite
            // 
            this.mmuZWordsWrite.Name = "mmuZWordsWrite";
            this.mmuZWordsWrite.Size = new System.Drawing.Size(345, 22);
            this.mmuZWordsWrite.Text = "Stichwörter auffüllen§00667§";
            this.mmuZWordsWrite.Visible = false;
            this.mmuZWordsWrite.Click += new System.EventHandler(this.mmuZWordsWrite_Click);
            // 
            // mmuSepZRigPuz
            // 
            this.mmuSepZRigPuz.Name = "mmuSepZRigPuz";
            this.mmuSepZRigPuz.Size = new System.Drawing.Size(342, 6);
            this.mmuSepZRigPuz.Visible = false;
            // 
            // mmuZInsertEntry
            // 
            this.mmuZInsertEntry.Name = "mmuZInsertEntry";
            this.mmuZInsertEntry.Size = new System.Drawing.Size(345, 22);
            this.mmuZInsertEntry.Text = "Eintrag einfügen§00668§";
            this.mmuZInsertEntry.Visible = false;
            this.mmuZInsertEntry.Click += new System.EventHandler(this.mmuZInsertEntry_Click);
            // 
            // mmuZReplace
            // 
            this.mmuZReplace.Name = "mmuZReplace";
            this.mmuZReplace.Size = new System.Drawing.Size(345, 22);
            this.mmuZReplace.Text = "Ersetzung durchführen§00669§";
            this.mmuZReplace.Visible = false;
            this.mmuZReplace.Click += new System.EventHandler(this.mmuZReplace_Click);
            // 
            // mmuWikiTextToClipboard
            // 
            this.mmuWikiTextToClipboard.Name = "mmuWikiTextToClipboard";
            this.mmuWikiTextToClipboard.Size = new System.Drawing.Size(345, 22);
            this.mmuWikiTextToClipboard.Text = "WikiText -> Clipboard§§§§";
            this.mmuWikiTextToClipboard.Visible = false;
            this.mmuWikiTextToClipboard.Click += new System.EventHandler(this.mmuWikiTextToClipboard_Click);
            // 
            // mmuGapGuessing
            // 
            this.mmuGapGuessing.Name = "mmuGapGuessing";
            this.mmuGapGuessing.Size = new System.Drawing.Size(345, 22);
            this.mmuGapGuessing.Text = "Lücken in Sätzen eintragen§§§§";
            this.mmuGapGuessing.Visible = false;
            this.mmuGapGuessing.Click += new System.EventHandler(this.mmuGapGuessing_Click);
            // 
            // mmuGapImport
            // 
            this.mmuGapImport.Name = "mmuGapImport";
            this.mmuGapImport.Size = new System.Drawing.Size(345, 22);
            this.mmuGapImport.Text = "Lücken aus Zwischenablage in Sätze übertragen§§§§";
            this.mmuGapImport.Visible = false;
            this.mmuGapImport.Click += new System.EventHandler(this.mmuGapImport_Click);
            // 
            // mmuTrim
            // 
            this.mmuTrim.Name = "mmuTrim";
            this.mmuTrim.Size = new System.Drawing.Size(345, 22);
            this.mmuTrim.Text = "Trim durchführen§§§§";
            this.mmuTrim.Click += new System.EventHandler(this.mmuTrim_Click);
            // 
            // mmuSplitVLins
            // 
            this.mmuSplitVLins.Name = "mmuSplitVLins";
            this.mmuSplitVLins.Size = new System.Drawing.Size(345, 22);
            this.mmuSplitVLins.Text = "Eingabezeilen aufteilen§§§§";
            this.mmuSplitVLins.Click += new System.EventHandler(this.mmuSplitVLins_Click);
            // 
            // mmuRemoveOldAudPho
            // 
            this.mmuRemoveOldAudPho.Name = "mmuRemoveOldAudPho";
            this.mmuRemoveOldAudPho.Size = new System.Drawing.Size(345, 22);
            this.mmuRemoveOldAudPho.Text = "Überflüssige explizite Media-Verweise entfernen§§§§";
            this.mmuRemoveOldAudPho.Visible = false;
            this.mmuRemoveOldAudPho.Click += new System.EventHandler(this.mmuRemoveOldAudPho_Click);
            // 
            // mmuEditTable
            // 
            this.mmuEditTable.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mmuEditTableFillUp,
            this.mmuEditTableFillDown,
            this.mmuSepEditTable1,
            this.mmuEditTableMoveEntriesUp,
            this.mmuEditTableMoveTo,
            this.mmuEditTableMoveEntriesDown,
            this.mmuSepEditTable2,
            this.mmuEditTableSetBaseSort});
            this.mmuEditTable.Name = "mmuEditTable";
            this.mmuEditTable.Size = new System.Drawing.Size(115, 20);
            this.mmuEditTable.Text = "&Bearbeiten§08038§";
            // 
            // mmuEditTableFillUp
            // 
            this.mmuEditTableFillUp.Name = "mmuEditTableFillUp";
            this.mmuEditTableFillUp.Size = new System.Drawing.Size(349, 22);
            this.mmuEditTableFillUp.Text = "Spalte nach &oben ausfüllen§10565§";
            this.mmuEditTableFillUp.Click += new System.EventHandler(this.mmuEditTableFillup_Click);
            // 
            // mmuEditTableFillDown
            // 
            this.mmuEditTableFillDown.Name = "mmuEditTableFillDown";
            this.mmuEditTableFillDown.Size = new System.Drawing.Size(349, 22);
            this.mmuEditTableFillDown.Text = "Spalte nach &unten ausfüllen§10566§";
            this.mmuEditTableFillDown.Click += new System.EventHandler(this.mmuEditTableFillDown_Click);
            // 
            // mmuSepEditTable1
            // 
            this.mmuSepEditTable1.Name = "mmuSepEditTable1";
            this.mmuSepEditTable1.Size = new System.Drawing.Size(346, 6);
            // 
            // mmuEditTableMoveEntriesUp
            // 
            this.mmuEditTableMoveEntriesUp.Name = "mmuEditTableMoveEntriesUp";
            this.mmuEditTableMoveEntriesUp.Size = new System.Drawing.Size(349, 22);
            this.mmuEditTableMoveEntriesUp.Text = "V+einträge nach o&ben verschieben um ...§10567§";
            this.mmuEditTableMoveEntriesUp.Click += new System.EventHandler(this.mmuEditTableMoveEntriesUp_Click);
            // 
            // mmuEditTableMoveTo
            // 
            this.mmuEditTableMoveTo.Name = "mmuEditTableMoveTo";
            this.mmuEditTableMoveTo.Size = new System.Drawing.Size(349, 22);
            this.mmuEditTableMoveTo.Text = "V+einträge verschieben an &Position ...§10568§";
            this.mmuEditTableMoveTo.Click += new System.EventHandler(this.mmuEditTableMoveTo_Click);
            // 
            // mmuEditTableMoveEntriesDown
            // 
            this.mmuEditTableMoveEntriesDown.Name = "mmuEditTableMoveEntriesDown";
            this.mmuEditTableMoveEntriesDown.Size = new System.Drawing.Size(349, 22);
            this.mmuEditTableMoveEntriesDown.Text = "V+einträge nach u&nten verschieben um ...§10569§";
            this.mmuEditTableMoveEntriesDown.Click += new System.EventHandler(this.mmuEditTableMoveEntriesDown_Click);
            // 
            // mmuSepEditTable2
            // 
            this.mmuSepEditTable2.Name = "mmuSepEditTable2";
            this.mmuSepEditTable2.Size = new System.Drawing.Size(346, 6);
            // 
            // mmuEditTableSetBaseSort
            // 
            this.mmuEditTableSetBaseSort.Name = "mmuEditTableSetBaseSort";
            this.mmuEditTableSetBaseSort.Size = new System.Drawing.Size(349, 22);
            this.mmuEditTableSetBaseSort.Text = "Aktuelle Sortierung als Grundreihenfolge festlegen§10570§";
            this.mmuEditTableSetBaseSort.Click += new System.EventHandler(this.mmuEditTableSetBaseSort_Click);
            // 
            // mmuEditEntry
            // 
            this.mmuEditEntry.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mmuEditCut,
            this.mmuEditCopy,
            this.mmuEditPaste,
            this.mmuEditPasteNoFormat,
            this.mmuSepEditLine,
            this.mmuEditAddLine,
            this.mmuEditRemoveLine,
            this.mmuSepEditGap,
            this.mmuEditAddGap,
            this.mmuEditRemoveGap,
            this.mmuSepEditEntry,
            this.mmuEditAddEntry,
            this.mmuEditInsertEntry,
            this.mmuEditAddCopy,
            this.mmuEditInsertCopy,
            this.mmuSepEditDelete,
            this.mmuEditDeleteEntry,
            this.mmuSepEditInsertTable,
            this.mmuEditMedia,
            this.mmuEditInsertTable});
            this.mmuEditEntry.Name = "mmuEditEntry";
            this.mmuEditEntry.Size = new System.Drawing.Size(115, 20);
            this.mmuEditEntry.Text = "&Bearbeiten§00670§";
            // 
            // mmuEditCut
            // 
            this.mmuEditCut.Name = "mmuEditCut";
            this.mmuEditCut.Size = new System.Drawing.Size(354, 22);
            this.mmuEditCut.Text = "&Ausschneiden§00671§";
            this.mmuEditCut.Click += new System.EventHandler(this.mmuEditCut_Click);
            // 
            // mmuEditCopy
            // 
            this.mmuEditCopy.Name = "mmuEditCopy";
            this.mmuEditCopy.Size = new System.Drawing.Size(354, 22);
            this.mmuEditCopy.Text = "&Kopieren§00672§";
            this.mmuEditCopy.Click += new System.EventHandler(this.mmuEditCopy_Click);
            // 
            // mmuEditPaste
            // 
            this.mmuEditPaste.Name = "mmuEditPaste";
            this.mmuEditPaste.Size = new System.Drawing.Size(354, 22);
            this.mmuEditPaste.Text = "&Einfügen§00673§";
            this.mmuEditPaste.Click += new System.EventHandler(this.mmuEditPaste_Click);
            // 
            // mmuEditPasteNoFormat
            // 
            this.mmuEditPasteNoFormat.Name = "mmuEditPasteNoFormat";
            this.mmuEditPasteNoFormat.Size = new System.Drawing.Size(354, 22);
            this.mmuEditPasteNoFormat.Text = "E&infügen ohne Formatierung§00674§";
            this.mmuEditPasteNoFormat.Click += new System.EventHandler(this.mmuEditPasteNoFormat_Click);
            // 
            // mmuSepEditLine
            // 
            this.mmuSepEditLine.Name = "mmuSepEditLine";
            this.mmuSepEditLine.Size = new System.Drawing.Size(351, 6);
            // 
            // mmuEditAddLine
            // 
            this.mmuEditAddLine.Name = "mmuEditAddLine";
            this.mmuEditAddLine.Size = new System.Drawing.Size(354, 22);
            this.mmuEditAddLine.Text = "&Zeile einfügen§00677§";
            this.mmuEditAddLine.Click += new System.EventHandler(this.mmuEditAddLine_Click);
            // 
            // mmuEditRemoveLine
            // 
            this.mmuEditRemoveLine.Name = "mmuEditRemoveLine";
            this.mmuEditRemoveLine.Size = new System.Drawing.Size(354, 22);
            this.mmuEditRemoveLine.Text = "Zeile l&öschen§00678§";
            this.mmuEditRemoveLine.Click += new System.EventHandler(this.mmuEditRemoveLine_Click);
            // 
            // mmuSepEditGap
            // 
            this.mmuSepEditGap.Name = "mmuSepEditGap";
            this.mmuSepEditGap.Size = new System.Drawing.Size(351, 6);
            // 
            // mmuEditAddGap
            // 
            this.mmuEditAddGap.Name = "mmuEditAddGap";
            this.mmuEditAddGap.Size = new System.Drawing.Size(354, 22);
            this.mmuEditAddGap.Text = "&Lücke festlegen§00679§";
            this.mmuEditAddGap.Click += new System.EventHandler(this.mmuEditAddGap_Click);
            // 
            // mmuEditRemoveGap
            // 
            this.mmuEditRemoveGap.Name = "mmuEditRemoveGap";
            this.mmuEditRemoveGap.Size = new System.Drawing.Size(354, 22);
            this.mmuEditRemoveGap.Text = "L&ücke entfernen§00680§";
            this.mmuEditRemoveGap.Click += new System.EventHandler(this.mmuEditRemoveGap_Click);
            // 
            // mmuSepEditEntry
            // 
            this.mmuSepEditEntry.Name = "mmuSepEditEntry";
            this.mmuSepEditEntry.Size = new System.Drawing.Size(351, 6);
            // 
            // mmuEditAddEntry
            // 
            this.mmuEditAddEntry.Name = "mmuEditAddEntry";
            this.mmuEditAddEntry.Size = new System.Drawing.Size(354, 22);
            this.mmuEditAddEntry.Text = "&Neuen Eintrag am Ende anfügen (= Strg + Enter)§10571§";
            this.mmuEditAddEntry.Click += new System.EventHandler(this.mmuEditAddEntry_Click);
            // 
            // mmuEditInsertEntry
            // 
            this.mmuEditInsertEntry.Name = "mmuEditInsertEntry";
            this.mmuEditInsertEntry.Size = new System.Drawing.Size(354, 22);
            this.mmuEditInsertEntry.Text = "Ne&uen Eintrag hier einfügen (= Shift + Strg + Enter)§10572§";
            this.mmuEditInsertEntry.Click += new System.EventHandler(this.mmuEditInsertEntry_Click);
            // 
            // mmuEditAddCopy
            // 
            this.mmuEditAddCopy.Name = "mmuEditAddCopy";
            this.mmuEditAddCopy.Size = new System.Drawing.Size(354, 22);
            this.mmuEditAddCopy.Text = "&Duplikat des aktuellen Eintrags am Ende anfügen§10573§";
            this.mmuEditAddCopy.Click += new System.EventHandler(this.mmuEditAddCopy_Click);
            // 
            // mmuEditInsertCopy
            // 
            this.mmuEditInsertCopy.Name = "mmuEditInsertCopy";
            this.mmuEditInsertCopy.Size = new System.Drawing.Size(354, 22);
            this.mmuEditInsertCopy.Text = "Duplikat des aktuellen Eintrags hier einfügen§10574§";
            this.mmuEditInsertCopy.Click += new System.EventHandler(this.mmuEditInsertCopy_Click);
            // 
            // mmuSepEditDelete
            // 
            this.mmuSepEditDelete.Name = "mmuSepEditDelete";
            this.mmuSepEditDelete.Size = new System.Drawing.Size(351, 6);
            // 
            // mmuEditDeleteEntry
            // 
            this.mmuEditDeleteEntry.Name = "mmuEditDeleteEntry";
            this.mmuEditDeleteEntry.Size = new System.Drawing.Size(354, 22);
            this.mmuEditDeleteEntry.Text = "Eintrag lösc&hen§00676§";
            this.mmuEditDeleteEntry.Click += new System.EventHandler(this.mmuEditDeleteEntry_Click);
            // 
            // mmuSepEditInsertTable
            // 
            this.mmuSepEditInsertTable.Name = "mmuSepEditInsertTable";
            this.mmuSepEditInsertTable.Size = new System.Drawing.Size(351, 6);
            this.mmuSepEditInsertTable.Visible = false;
            // 
            // mmuEditMedia
            // 
            this.mmuEditMedia.Name = "mmuEditMedia";
            this.mmuEditMedia.Size = new System.Drawing.Size(354, 22);
            this.mmuEditMedia.Text = "&Media-Dateien ...§09972§";
            this.mmuEditMedia.Click += new System.EventHandler(this.mmuEditMedia_Click);
            // 
            // mmuEditInsertTable
            // 
            this.mmuEditInsertTable.Name = "mmuEditInsertTable";
            this.mmuEditInsertTable.Size = new System.Drawing.Size(354, 22);
            this.mmuEditInsertTable.Text = "&Tabelle einfügen ...§08221§";
            this.mmuEditInsertTable.Visible = false;
            this.mmuEditInsertTable.Click += new System.EventHandler(this.mmuEditInsertTable_Click);
            // 
            // mmuInput
            // 
            this.mmuInput.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mmuInputEmpty,
            this.mmuInputAutoComma,
            this.mmuSepInput1,
            this.mmuInputHeight,
            this.mmuInputDisplay,
            this.mmuInputShowSep});
            this.mmuInput.Name = "mmuInput";
            this.mmuInput.Size = new System.Drawing.Size(101, 20);
            this.mmuInput.Text = "Ein&gabe§08636§";
            // 
            // mmuInputEmpty
            // 
            this.mmuInputEmpty.CheckOnClick = true;
            this.mmuInputEmpty.Name = "mmuInputEmpty";
            this.mmuInputEmpty.Size = new System.Drawing.Size(384, 22);
            this.mmuInputEmpty.Text = "&Leere Eingabezeilen anfügen (Eingabemodus)§08637§";
            this.mmuInputEmpty.CheckedChanged += new System.EventHandler(this.mmuInputEmpty_CheckedChanged);
            // 
            // mmuInputAutoComma
            // 
            this.mmuInputAutoComma.CheckOnClick = true;
            this.mmuInputAutoComma.Name = "mmuInputAutoComma";
            this.mmuInputAutoComma.Size = new System.Drawing.Size(384, 22);
            this.mmuInputAutoComma.Text = "&Bei Komma und Semikolon aufteilen (x,y;z trennen)§08638§";
            this.mmuInputAutoComma.CheckedChanged += new System.EventHandler(this.mmuInputAutoComma_CheckedChanged);
            // 
            // mmuSepInput1
            // 
            this.mmuSepInput1.Name = "mmuSepInput1";
            this.mmuSepInput1.Size = new System.Drawing.Size(381, 6);
            // 
            // mmuInputHeight
            // 
            this.mmuInputHeight.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mmuInputHeightSmaller,
            this.mmuInputHeightStandard,
            this.mmuInputHeightLarger});
            this.mmuInputHeight.Name = "mmuInputHeight";
            this.mmuInputHeight.Size = new System.Drawing.Size(384, 22);
            this.mmuInputHeight.Text = "&Höhe der Eingabezeilen§08639§";
            // 
            // mmuInputHeightSmaller
            // 
            this.mmuInputHeightSmaller.Name = "mmuInputHeightSmaller";
            this.mmuInputHeightSmaller.Size = new System.Drawing.Size(188, 22);
            this.mmuInputHeightSmaller.Text = "&Vermindern§08640§";
            this.mmuInputHeightSmaller.Click += new System.EventHandler(this.cmdHeightSmaller_Click);
            // 
            // mmuInputHeightStandard
            // 
            this.mmuInputHeightStandard.Name = "mmuInputHeightStandard";
            this.mmuInputHeightStandard.Size = new System.Drawing.Size(188, 22);
            this.mmuInputHeightStandard.Text = "&Standardhöhe§08641§";
            this.mmuInputHeightStandard.Click += new System.EventHandler(this.cmdHeightNormal_Click);
            // 
            // mmuInputHeightLarger
            // 
            this.mmuInputHeightLarger.Name = "mmuInputHeightLarger";
            this.mmuInputHeightLarger.Size = new System.Drawing.Size(188, 22);
            this.mmuInputHeightLarger.Text = "&Erhöhen§08642§";
            this.mmuInputHeightLarger.Click += new System.EventHandler(this.cmdHeightLarger_Click);
            // 
            // mmuInputDisplay
            // 
            this.mmuInputDisplay.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mmuInputDisplaySmaller,
            this.mmuInputDisplayStandard,
            this.mmuInputDisplayLarger});
            this.mmuInputDisplay.Name = "mmuInputDisplay";
            this.mmuInputDisplay.Size = new System.Drawing.Size(384, 22);
            this.mmuInputDisplay.Text = "&Schriftgröße in Eingabezeilen§08643§";
            // 
            // mmuInputDisplaySmaller
            // 
            this.mmuInputDisplaySmaller.Name = "mmuInputDisplaySmaller";
            this.mmuInputDisplaySmaller.Size = new System.Drawing.Size(192, 22);
            this.mmuInputDisplaySmaller.Text = "&Vermindern§08644§";
            this.mmuInputDisplaySmaller.Click += new System.EventHandler(this.cmdDisplaySmaller_Click);
            // 
            // mmuInputDisplayStandard
            // 
            this.mmuInputDisplayStandard.Name = "mmuInputDisplayStandard";
            this.mmuInputDisplayStandard.Size = new System.Drawing.Size(192, 22);
            this.mmuInputDisplayStandard.Text = "&Standardgröße§08645§";
            this.mmuInputDisplayStandard.Click += new System.EventHandler(this.cmdDisplayNormal_Click);
            // 
            // mmuInputDisplayLarger
            // 
            this.mmuInputDisplayLarger.Name = "mmuInputDisplayLarger";
            this.mmuInputDisplayLarger.Size = new System.Drawing.Size(192, 22);
            this.mmuInputDisplayLarger.Text = "&Erhöhen§08646§";
            this.mmuInputDisplayLarger.Click += new System.EventHandler(this.cmdDisplayLarger_Click);
            // 
            // mmuInputShowSep
            // 
            this.mmuInputShowSep.CheckOnClick = true;
            this.mmuInputShowSep.Name = "mmuInputShowSep";
            this.mmuInputShowSep.Size = new System.Drawing.Size(384, 22);
            this.mmuInputShowSep.Text = "&Trenntext-Eingabefelder anzeigen§08647§";
            this.mmuInputShowSep.CheckedChanged += new System.EventHandler(this.mmuInputShowSep_CheckedChanged);
            // 
            // mmuCat
            // 
            this.mmuCat.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mmuCatCreate,
            this.mmuCatEdit});
            this.mmuCat.Name = "mmuCat";
            this.mmuCat.Size = new System.Drawing.Size(149, 20);
            this.mmuCat.Text = "&Zusatzkategorien§00681§";
            // 
            // mmuCatCreate
            // 
            this.mmuCatCreate.Name = "mmuCatCreate";
            this.mmuCatCreate.Size = new System.Drawing.Size(213, 22);
            this.mmuCatCreate.Text = "&Erstellen / Löschen§00682§";
            this.mmuCatCreate.Click += new System.EventHandler(this.mmuTables_Click);
            // 
            // mmuCatEdit
            // 
            this.mmuCatEdit.Name = "mmuCatEdit";
            this.mmuCatEdit.Size = new System.Drawing.Size(213, 22);
            this.mmuCatEdit.Text = "&Bearbeiten§00683§";
            this.mmuCatEdit.Click += new System.EventHandler(this.mmuCatEdit_Click);
            // 
            // mmuSelStyle
            // 
            this.mmuSelStyle.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mmuStyleEdit,
            this.mmuSepStyleEdit,
            this.mmuStyle_0});
            this.mmuSelStyle.Name = "mmuSelStyle";
            this.mmuSelStyle.Size = new System.Drawing.Size(108, 20);
            this.mmuSelStyle.Text = "&Schriftstil§00684§";
            // 
            // mmuStyleEdit
            // 
            this.mmuStyleEdit.Name = "mmuStyleEdit";
            this.mmuStyleEdit.Size = new System.Drawing.Size(178, 22);
            this.mmuStyleEdit.Text = "Bearbeiten§00685§";
            this.mmuStyleEdit.Click += new System.EventHandler(this.mmuStyleEdit_Click);
            // 
            // mmuSepStyleEdit
            // 
            this.mmuSepStyleEdit.Name = "mmuSepStyleEdit";
            this.mmuSepStyleEdit.Size = new System.Drawing.Size(175, 6);
            // 
            // mmuStyle_0
            // 
            this.mmuStyle_0.Name = "mmuStyle_0";
            this.mmuStyle_0.Size = new System.Drawing.Size(178, 22);
            this.mmuStyle_0.Text = "&0 - Standard§00686§";
            this.mmuStyle_0.Click += new System.EventHandler(this.mmuStyle_Click);
            // 
            // mmuBook
            // 
            this.mmuBook.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mmuBookSet,
            this.mmuBookClear,
            this.mmuSepBook,
            this.mmuBookPrev,
            this.mmuBookNext});
            this.mmuBook.Name = "mmuBook";
            this.mmuBook.Size = new System.Drawing.Size(122, 20);
            this.mmuBook.Text = "&Lesezeichen§00687§";
            // 
            // mmuBookSet
            // 
            this.mmuBookSet.Name = "mmuBookSet";
            this.mmuBookSet.Size = new System.Drawing.Size(408, 22);
            this.mmuBookSet.Text = "{{Lesezeichen}} &Setzen§00688§";
            this.mmuBookSet.Click += new System.EventHandler(this.mmuBookSet_Click);
            // 
            // mmuBookClear
            // 
            this.mmuBookClear.Name = "mmuBookClear";
            this.mmuBookClear.Size = new System.Drawing.Size(408, 22);
            this.mmuBookClear.Text = "{{Lesezeichen}} &Löschen§00689§";
            this.mmuBookClear.Click += new System.EventHandler(this.mmuBookClear_Click);
            // 
            // mmuSepBook
            // 
            this.mmuSepBook.Name = "mmuSepBook";
            this.mmuSepBook.Size = new System.Drawing.Size(405, 6);
            // 
            // mmuBookPrev
            // 
            this.mmuBookPrev.Name = "mmuBookPrev";
            this.mmuBookPrev.Size = new System.Drawing.Size(408, 22);
            this.mmuBookPrev.Text = "Zum &vorigen {{Lesezeichen}} springen (= Alt + Bild auf)§10478§";
            this.mmuBookPrev.Click += new System.EventHandler(this.mmuBookPrev_Click);
            // 
            // mmuBookNext
            // 
            this.mmuBookNext.Name = "mmuBookNext";
            this.mmuBookNext.Size = new System.Drawing.Size(408, 22);
            this.mmuBookNext.Text = "Zum &nächsten {{Lesezeichen}} springen (= Alt + Bild ab)§10479§";
            this.mmuBookNext.Click += new System.EventHandler(this.mmuBookNext_Click);
            // 
            // cmdSettings
            // 
            this.cmdSettings.BackColor = System.Drawing.SystemColors.Control;
            this.cmdSettings.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdSettings.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdSettings.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdSettings.Location = new System.Drawing.Point(828, 710);
            this.cmdSettings.Name = "cmdSettings";
            this.cmdSettings.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdSettings.Size = new System.Drawing.Size(96, 21);
            this.cmdSettings.TabIndex = 6;
            this.cmdSettings.Text = "&Einstellungen§00699§";
            this.cmdSettings.UseVisualStyleBackColor = false;
            this.cmdSettings.Click += new System.EventHandler(this.cmdSettings_Click);
            // 
            // cmdOK
            // 
            this.cmdOK.BackColor = System.Drawing.SystemColors.Control;
            this.cmdOK.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdOK.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.cmdOK.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdOK.Location = new System.Drawing.Point(920, 710);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdOK.Size = new System.Drawing.Size(88, 21);
            this.cmdOK.TabIndex = 182;
            this.cmdOK.Text = "OK§10347§";
            this.cmdOK.UseVisualStyleBackColor = false;
            this.cmdOK.Visible = false;
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // tmrAutoSave
            // 
            this.tmrAutoSave.Interval = 5000;
            this.tmrAutoSave.Tick += new System.EventHandler(this.tmrAutoSave_Tick);
            // 
            // chkNotes
            // 
            this.chkNotes.AutoSize = true;
            this.chkNotes.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkNotes.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkNotes.Location = new System.Drawing.Point(0, 188);
            this.chkNotes.Name = "chkNotes";
            this.chkNotes.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkNotes.Size = new System.Drawing.Size(74, 18);
            this.chkNotes.TabIndex = 16;
            this.chkNotes.Text = "Notizen§10575§";
            this.chkNotes.UseVisualStyleBackColor = false;
            this.chkNotes.Visible = false;
            this.chkNotes.CheckedChanged += new System.EventHandler(this.chkNotes_CheckedChanged);
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdSettings);
            this.Controls.Add(this.cmdChange);
            this.Controls.Add(this.cmdFilter);
            this.Controls.Add(this.cmdSort);
            this.Controls.Add(this.cmdView);
            this.Controls.Add(this.chkApplyFilter);
            this.Controls.Add(this.tabEdit);
            this.Controls.Add(this.mnsMain);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Location = new System.Drawing.Point(3, 41);
            this.Name = "wEdit";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Size = new System.Drawing.Size(1016, 734);
            this.Load += new System.EventHandler(this.Form_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Form_KeyPress);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Form_KeyUp);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.Form_Layout);
            this.tabEdit.ResumeLayout(false);
            this.tpgTable.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvVoc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCat_0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCat_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCat_2)).EndInit();
            this.tpgEntry.ResumeLayout(false);
            this.pnlPhr1.ResumeLayout(false);
            this.pnlPhr1.PerformLayout();
            this.pnlPhr0.ResumeLayout(false);
            this.pnlPhr0.PerformLayout();
            this.pnlStudio0.ResumeLayout(false);
            this.pnlStudio0.PerformLayout();
            this.pnlStudio1.ResumeLayout(false);
            this.pnlStudio1.PerformLayout();
            this.pnlEdit.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picSpecialChar)).EndInit();
            this.pnlWrd1.ResumeLayout(false);
            this.pnlWrd1.PerformLayout();
            this.pnlWrd0.ResumeLayout(false);
            this.pnlWrd0.PerformLayout();
            this.pnlAdd0.ResumeLayout(false);
            this.pnlAdd0.PerformLayout();
            this.pnlAdd1.ResumeLayout(false);
            this.pnlAdd1.PerformLayout();
            this.pnlMed0.ResumeLayout(false);
            this.pnlMed0.PerformLayout();
            this.pnlMed1.ResumeLayout(false);
            this.pnlMed1.PerformLayout();
            this.pnlView0.ResumeLayout(false);
            this.pnlView0.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picView0)).EndInit();
            this.pnlView1.ResumeLayout(false);
            this.pnlView1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picView1)).EndInit();
            this.pnlTab.ResumeLayout(false);
            this.pnlTab.PerformLayout();
            this.pnlSearch.ResumeLayout(false);
            this.pnlSearch.PerformLayout();
            this.pnlSearchOpt.ResumeLayout(false);
            this.pnlSearchOpt.PerformLayout();
            this.pnlVis.ResumeLayout(false);
            this.pnlHeightDisplay.ResumeLayout(false);
            this.pnlHeightDisplay.PerformLayout();
            this.pnlChk.ResumeLayout(false);
            this.pnlChk.PerformLayout();
            this.mnsMain.ResumeLayout(false);
            this.mnsMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
	}
}
