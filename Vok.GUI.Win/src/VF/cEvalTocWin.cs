/*
 * Windows view of an evaluation list, drawn into a PictureBox with a vertical scrollbar and
 * clickable header labels, on top of the item list, sort order, style and filter options of
 * cEvalToc. Every Paint runs Show, which lays out the columns, finds the first row from the
 * scrollbar value and draws the rows that fit. Show also refills mIcons with the rows it drew, and
 * the mouse handlers hit-test only against that list. Header clicks sort and repaint, pointer
 * moves draw a row underline and a tooltip, and clicks in the bookmark column toggle a bookmark.
 * mbChangingVsc and mbShowBusy keep the code's own scrollbar changes from triggering extra
 * repaints.
 */
using System.Windows.Forms;
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using Vok.Core;
using Vok.Core.UI;
using Vok.Core.VF;

namespace Vok.GUI.Win.VF {
	internal class cEvalTocWin : cEvalToc {
		private PictureBox mpicToc;
		private VScrollBar mvscToc;
		private ToolTip mToolTip1;
		private Label mlblVocID;
		private Label mlblBook;
		/// <summary>
		/// Indexed by language number 1 or 2; slot 0 stays null.
		/// </summary>
		private Label[] mlblLang = new Label[3];
		/// <summary>
		/// Index is the statistics column number, which LblColumn_Click also casts to a sort
		/// criterion.
		/// </summary>
		private Label[] mlblColumn = new Label[6];

		#region " private members "

		/// <summary>
		/// True while this class itself changes the scrollbar, so Vsc_ValueChanged ignores those
		/// changes.
		/// </summary>
		private bool mbChangingVsc;
		private int miLastLineX_Px;
		/// <summary>
		/// Position of the current mouse underline; a Y of 0 means no line is shown.
		/// </summary>
		private int miLastLineY_Px;
		/// <summary>
		/// Column layout from the last non-empty Show; the mouse handlers do nothing while it is
		/// null.
		/// </summary>
		private cEvalTocColsPos mColsPos;

		#endregion

		#region " Constructor "

		internal cEvalTocWin(PictureBox vpicToc, VScrollBar vvscToc, ToolTip vToolTip1, Label vlblVocID, Label vlblBook,
		                     Label vlblLang_1, Label vlblLang_2,
		                     Label vlblColumn_0, Label vlblColumn_1, Label vlblColumn_2,
		                     Label vlblColumn_3, Label vlblColumn_4, Label vlblColumn_5) {
			mpicToc = vpicToc;
			mvscToc = vvscToc;
			mToolTip1 = vToolTip1;
			mlblVocID = vlblVocID;
			mlblBook = vlblBook;
			mlblLang[1] = vlblLang_1;
			mlblLang[2] = vlblLang_2;
			mlblColumn[0] = vlblColumn_0;
			mlblColumn[1] = vlblColumn_1;
			mlblColumn[2] = vlblColumn_2;
			mlblColumn[3] = vlblColumn_3;
			mlblColumn[4] = vlblColumn_4;
			mlblColumn[5] = vlblColumn_5;

			mpicToc.Paint += new PaintEventHandler(Pic_Paint);
			mpicToc.MouseDown += new MouseEventHandler(Pic_MouseDown);
			mpicToc.MouseMove += new MouseEventHandler(Pic_MouseMove);
			mvscToc.ValueChanged += new EventHandler(Vsc_ValueChanged);
			mlblVocID.Click += new EventHandler(LblVocID_Click);
			mlblBook.Click += new EventHandler(LblBook_Click);
			mlblLang[1].Click += new EventHandler(LblLang_Click);
			mlblLang[2].Click += new EventHandler(LblLang_Click);
			// All six column labels share one handler, which finds the clicked label by comparing
			// the sender.
			for (int i = 0; i < 6; i++)
				mlblColumn[i].Click += new EventHandler(LblColumn_Click);
		}

		#endregion


		#region " public get "
		protected override string TimeColumnToolTip {
			set { mToolTip1.SetToolTip(mlblColumn[1], value); }
		}

		#endregion

		protected override void RefreshScrollBar() {
			// Rows whose top is above this bound can still start the view. Example: total 500 px,
			// client 200 px, row 20 px gives 320, so visible rows at tops 0, 20, …, 300 give 16
			// scroll positions.
			int iMaxTop_px = miTotalHeight_Px - mpicToc.ClientRectangle.Height + mTocStyle.miHeight;
			int iVisLeft = 0;
			for (int is_ = 0; is_ < mItems.Count; is_++) {
				cEvalTocItem os_ = mItems[mjSortedItemInd[is_]];
				if ((os_.mbVisib) && (os_.miTop < iMaxTop_px))
					iVisLeft += 1;
			}

			//VSC if needed, and init it
			if ((iVisLeft <= 1) && (mvscToc.Value == 1)) {
				mvscToc.Visible = false;
				return;
			}
			mbChangingVsc = true;
			if (iVisLeft == 0)
				iVisLeft = 1;

			if (!mvscToc.Visible)
				mvscToc.Visible = true;
			// Value is lowered first so it is still in range once Maximum shrinks.
			if (mvscToc.Value > iVisLeft)
				mvscToc.Value = iVisLeft;
			// In WinForms the largest reachable Value is Maximum − LargeChange + 1; with 16
			// positions and LargeChange 10, Maximum becomes 25.
			if (mvscToc.Maximum - mvscToc.LargeChange + 1 != iVisLeft)
				mvscToc.Maximum = iVisLeft + mvscToc.LargeChange - 1;

			mvscToc.Refresh();
			mbChangingVsc = false;
		}

		#region " Show, Layout "

		private bool mbShowBusy;
		private void Show(Graphics g) {
			try {
				// Guards against a nested paint while a Show is running.
				if (mbShowBusy)
					return;
				mbShowBusy = true;

				if (IsEmpty) {
					g.Clear(mColors.Col(cColors.nType.SystemWindow));
					for (int msi = 0; msi < 6; msi++)
						mlblColumn[msi].Visible = false;
					mbShowBusy = false;
					return;
				}
				mlblLang[1].Text = mVF.Lang(1).Caption;
				mlblLang[2].Text = mVF.Lang(2).Caption;

				// Suffix drawn after captions that are cut to fit the caption column.
				string sDots = " " + mUI.Res(1192, "...");
				int iVisStatColsLeft = VisibleColsCount;
				cEvalTocColsPos oColsPos = Show2(iVisStatColsLeft, mTocStyle.miInset, mbShowStatCol);
				// Cached widths are rebuilt on the first layout or when the direction column width
				// changes.
				if ((null == mColsPos) || (oColsPos.miDirWidth_Px != mColsPos.miDirWidth_Px))
					this.InvalidateWidths();
				mColsPos = oColsPos;


				// Finds the sorted index of the Value-th visible row. Example: Value 3 with
				// visibility [yes, no, yes, yes] stops with jFirstVis 3. A Value of 0 or less
				// keeps index 0.
				int jScrollFirstVis = 0;
				int jFirstVis = 0; //first vis item is returned by sorting to first index.
				for (int is_ = 0; is_ < mItems.Count; is_++) {
					if (jScrollFirstVis >= mvscToc.Value)
						break;
					if (mItems[mjSortedItemInd[is_]].mbVisib) {
						jScrollFirstVis++;
						jFirstVis = is_;
					}
				}
				int iYFirst_px = mItems[mjSortedItemInd[jFirstVis]].miTop;
				// Rows are placed relative to the first shown row, and drawing stops after one
				// client height below it.
				int iMaxTop_px = iYFirst_px + mpicToc.ClientRectangle.Height;
				int iVisLeft = 0;

				// Only rows drawn in this pass go into mIcons, so hit-tests match the current
				// picture.
				mIcons.Clear();
				g.Clear(mColors.Col(cColors.nType.SystemWindow));
				for (int is_ = jFirstVis; is_ < mItems.Count; is_++) {
					int iu = mjSortedItemInd[is_];
					cEvalTocItem ou = mItems[iu];
					if (ou.miTop > iMaxTop_px)
						break;
				
					if (ou.mbVisib) {
						iVisLeft++;
						mTextRenderer.Font = mTocStyle.mfntText;
						ou.miCurX = mColsPos.Lang1Left_px();
						ou.miCurY = ou.miTop - iYFirst_px + mTocStyle.TopMarginAndPadding;
				
						//Cap1, Cap2
						Color oFontColor = mColors.Col (cColors.nType.SystemWindowText);
						for (int jls = 1; jls <= 2; jls++) {
							cEvalTocCapt oCapt = ou.mCapt [jls];
							oCapt.CalcCutLen(mTextRenderer, mColsPos.miCaptWidth_Px, sDots);
							int x = mColsPos.LangLeft_px(jls);
							int iTop = ou.miCurY;
							string sText=oCapt.Text (sDots); //also calculates Len
							// For a mirrored language, the caption is right-aligned by shifting it
							// by the unused caption width.
							if (mVF.mbAlignMirror[jls])
								x += mColsPos.miCaptWidth_Px - mTextRenderer.Width(sText);
							mTextRenderer.DrawText(g, sText, x, iTop, oFontColor);
						}
						mIcons.Add(new cEvalToc.cIcon(iu));

						mTextRenderer.Font = gV.NewSecureFont(mTocStyle.mfntText, FontStyle.Regular);
						string s;
						s = gV.CultStr(ou.miVocBaseSort1);
						int x1 = mTextRenderer.Width(s);
					
						// Right-aligns the ID: with a 40 px column and 25 px of text it starts 15
						// px in; wider text starts at the column's left edge.
						int x2 = mColsPos.miVocIDLeft_Px + Math.Max(mColsPos.miVocIDWidth_Px - x1, 0);
						int y = ou.miCurY;
						mTextRenderer.DrawText(g, s, x2, y, mColors.Col(cColors.nType.SystemWindowText));
				
						//Bookmark
						if (ou.mbBookmark) {
							s = "x";
							x1 = mTextRenderer.Width(s);
							// Centres the bookmark mark in its column.
							x2 = mColsPos.miBookLeft_Px + gV.HalfFloor(mColsPos.miBookWidth_Px - x1);
							y = ou.miCurY;
							mTextRenderer.DrawText(g, s, x2, y, mColors.Col(cColors.nType.SystemWindowText));
						}
				
						//normale Formatierung
						mTextRenderer.Font = gV.NewSecureFont(mTocStyle.mfntText, mTocStyle.mfntText.Style);


						//Words in all cols
						if (iVisStatColsLeft != 0) {
							// Each shown statistics column advances x by one column width, so
							// hidden columns leave no gap.
							int x3 = mColsPos.miColsLeft_Px;
							for (int jq = 0; jq < 6; jq++) {
								if (mbShowStatCol[jq]) {
									cEvalToc.cTextAndCol oTAC = this.TextAndColorOfItem(ou, (cEvalToc.nStatCol)jq, "--", "%");
									s = oTAC.msText;

									Color oStatBackCol = default (Color);
									// Setting 4 of the type array chooses the style. Unless it is
									// Text, the cell is filled with the item's colour, one pixel
									// taller unless the mode is TextAndColor.
									if (mFilterOpt.meStatColType[4] != cToc.nStatColType.Text) {
										g.FillRectangle(new SolidBrush(oTAC.moColor), 
										   											x3 + 2, 
										  											ou.miCurY - 2,
										   											mColsPos.miColWidth_Px - 5,
										   											mTocStyle.miHeight - mTocStyle.miPaddingBottom + ((mFilterOpt.meStatColType[4] == cToc.nStatColType.TextAndColor) ? 0 : 1));
										oStatBackCol = mColors.Col(cColors.nType.SystemWindowText);
									} else {
										oStatBackCol = oFontColor;
									}
									
									// In TextAndColor mode a cell that has a colour shows only the
									// colour; its text is drawn only when the colour is the
									// default.
									if ((mFilterOpt.meStatColType[4] != cToc.nStatColType.TextAndColor) || (oTAC.moColor == default(Color))) {
										int x;
										// Column 5 is centred; the others are left-padded with 10
										// − 2·length spaces, clamped to 0–10, so "7%" gets 6
										// spaces.
										if (jq == 5)
											x = x3 + gV.HalfFloor(mColsPos.miColWidth_Px - mTextRenderer.Width(s))  + cOS.Pix(1); //centered
										else {
											s = new string(' ', gV.MinMaxInt(10 - 2 * s.Length, 0, 10)) + s;
											x = x3;
										}
										
										y = ou.miCurY;
										mTextRenderer.DrawText(g, s, x, y, oStatBackCol);
									}
							
									x3 += mColsPos.miColWidth_Px;
								}
							}
						}
					}
				}
				// The full clear above erased the underline, so it is redrawn at its stored place.
				if (miLastLineY_Px != cOS.Pix( 0))
					DrawLine(g, mColors.Col(cColors.nType.TocMouseLine), miLastLineX_Px, miLastLineY_Px, mFilterOpt.mbStatsLeft);
				// The page step follows the number of rows that fit on screen.
				VscSetLargeChange(iVisLeft);
				mbShowBusy = false;
			}
			catch {
				// Resets the guard so a failed paint does not block all later ones.
				mbShowBusy = false;
			}
		}




		protected override void Layout() {
			if (!mbIsValid)
				return;
			RefreshScrollBar();
			Invalidate();
		}

		private void NoLine() {
			mToolTip1.SetToolTip(mpicToc, "");
			if (miLastLineY_Px != 0) {
				// The line is erased by drawing it in the window colour.
				DrawOrInvalidateLine(mColors.Col(cColors.nType.SystemWindow), miLastLineX_Px, miLastLineY_Px, mFilterOpt.mbStatsLeft);
			}
			miLastLineX_Px = 0;
			miLastLineY_Px = 0;
		}

		#endregion


		protected override void MoveScrollBarToTop() {
			mvscToc.Value = mvscToc.Minimum;
			Invalidate();
		}

		#region " show columns "
		/// <summary>
		/// Builds the layout for the current width and moves the header labels to match. Shown
		/// column labels take consecutive slots, and hidden ones are made invisible.
		/// </summary>
		private cEvalTocColsPos Show2(int viNCols, int viInset_px, bool[] vbShowStatCol) {
			cEvalTocColsPos oColsPos = new cEvalTocColsPos(viNCols, viInset_px, mpicToc.ClientRectangle.Width, mFilterOpt);

			//headers
			mlblVocID.Left = mpicToc.Left + oColsPos.miVocIDLeft_Px;
			mlblBook.Left = mpicToc.Left + oColsPos.miBookLeft_Px;
			mlblLang[1].Left = mpicToc.Left + oColsPos.Lang1Left_px();
			mlblLang[2].Left = mpicToc.Left + oColsPos.Lang2Left_px();

			int iColi = -1;
			for (int i = 0; i < 6; i++) {
				if (vbShowStatCol[i]) {
					iColi += 1;
					mlblColumn[i].Left = mpicToc.Left + oColsPos.ColumnLeft_px(iColi, mlblColumn[i].Width);
					mlblColumn[i].Visible = true;
				} else
					mlblColumn[i].Visible = false;
			}
			return oColsPos;
		}
		
		
		#endregion


		#region " vsc "
		

		private void VscSetLargeChange(int viLChange) {
			// A page of one row or less leaves the current page step unchanged; otherwise the step
			// is one less than the row count.
			if (viLChange <= 1)
				return;
			
			mbChangingVsc = true;
			gF.ScrollBarLarge(mvscToc, viLChange - 1);
			mbChangingVsc = false;
		}
		#endregion

		#region " helpers "

		protected override void Invalidate() {
			mpicToc.Invalidate();
		}

		
		#endregion

		#region " handlers "

		private void Pic_MouseDown(object sender, MouseEventArgs e) {
			if (this.IsEmpty)
				return;
			if (mIcons.Count == 0)
				return;
			if (null == mColsPos)
				return;

			foreach (cEvalToc.cIcon p in mIcons) {
				int is_ = p.mjItem;
				cEvalTocItem os_ = mItems[is_];
				int iy_px = e.Y - os_.miCurY;
				// A row is hit when the pointer's offset from the row's y lies between
				// −TopMarginAndPadding and the row height, both ends excluded.
				if (iy_px + mTocStyle.TopMarginAndPadding > 0 && (iy_px < mTocStyle.miHeight)) {
					int xLeft = mColsPos.miBookLeft_Px;
					// The bookmark hit area is the bookmark column widened by 5 px on each side.
					if ((e.X > xLeft - 5) && (e.X < xLeft + mColsPos.miBookWidth_Px + 5)) {
						this.ToggleBookmark(os_);
						this.Invalidate();
					}
				}
			}
		}

		private void Pic_MouseMove(object sender, MouseEventArgs e) {
			if (this.IsEmpty)
				return;
			if (!mFilterOpt.mbChapUnderline) {
				NoLine();
				return;
			}
			if (mIcons.Count == 0)
				return;
			if (null == mColsPos)
				return;

			foreach (cEvalToc.cIcon p in mIcons) {
				cEvalTocItem os_ = mItems[p.mjItem];
				int iy_px = e.Y - os_.miCurY;
				if (iy_px + mTocStyle.TopMarginAndPadding > 0 && (iy_px < mTocStyle.miHeight)) {
					string sToolTip = "";
					int xLeft = os_.miCurX;
					// The second caption's hit range starts 10 px after the end of the first
					// caption.
					if ((e.X > xLeft) && (e.X < xLeft + mColsPos.miCaptWidth_Px)) //Cap1
						sToolTip = os_.mCapt[1].ToolTipText();
					else if ((e.X > xLeft + mColsPos.miCaptWidth_Px + 10) && (e.X < xLeft + 2*mColsPos.miCaptWidth_Px + 10))
						//Cap2
						sToolTip = os_.mCapt[2].ToolTipText();

					int x_px =  0; //immer linksbündig
					// The underline sits on the row's bottom edge, above its bottom padding; it is
					// redrawn only when the pointer moves to another row.
					int y_px = os_.miCurY + mTocStyle.miHeight - mTocStyle.miPaddingBottom - 1;
					if (y_px != miLastLineY_Px) {
						if (miLastLineY_Px != 0)
							DrawOrInvalidateLine(mColors.Col(cColors.nType.SystemWindow), miLastLineX_Px, miLastLineY_Px, mFilterOpt.mbStatsLeft);
						DrawOrInvalidateLine(mColors.Col(cColors.nType.TocMouseLine), x_px, y_px, mFilterOpt.mbStatsLeft);
						miLastLineX_Px = x_px;
						miLastLineY_Px = y_px;
					}
					mToolTip1.SetToolTip(mpicToc, sToolTip);
					return;
				}
			}
			// Reached when no drawn row is under the pointer.
			NoLine();
		}



		private void Pic_Paint(object sender, PaintEventArgs e) {
			Show(e.Graphics);
		}


		private void Vsc_ValueChanged(object sender, EventArgs e) {
			if (mbShowBusy || mbChangingVsc)
				return;
			// The next full repaint drops the old underline, so its position is forgotten.
			miLastLineX_Px = 0;
			miLastLineY_Px = 0;
			Invalidate();
		}

		private void LblVocID_Click(object sender, System.EventArgs e) {
			Sort(cEvalToc.nSortCrit.ByVocID);
			Invalidate();
		}

		private void LblBook_Click(object sender, System.EventArgs e) {
			Sort(cEvalToc.nSortCrit.ByBook);
			Invalidate();
		}

		private void LblColumn_Click(object sender, System.EventArgs e) {
			for (int ks = 0; ks < mlblColumn.Length; ks++) {
				if (sender == mlblColumn[ks]) {
					Sort((cEvalToc.nSortCrit)ks);
					Invalidate();
				}
			}
		}

		private void LblLang_Click(object sender, System.EventArgs e) {
			if (sender == mlblLang[1]) {
				Sort(cEvalToc.nSortCrit.ByLang1);
			} else {
				Sort(cEvalToc.nSortCrit.ByLang2);
			}
			Invalidate();
		}
		#endregion

		#region " helpers from UIsupport "
		private void DrawOrInvalidateLine(Color voColor, int viX_px, int viY_px, bool vbStatsLeft) {
			// On this path only a 1 px strip is invalidated, and the colour is not used. The next
			// Show draws a line only if miLastLineY_Px is then non-zero, so it erases or draws
			// according to that state.
			if (cMonoProblem.CreateGraphicsProblem) {
				if (vbStatsLeft) {
					mpicToc.Invalidate(new System.Drawing.Rectangle(0, viY_px, mpicToc.ClientRectangle.Width, 1));
				} else {
					mpicToc.Invalidate(new System.Drawing.Rectangle(viX_px, viY_px, mpicToc.ClientRectangle.Width - viX_px + 1, 1));
				}
			} else {
				DrawLine(mpicToc.CreateGraphics(), voColor, viX_px, viY_px, vbStatsLeft);
			}
		}

		internal void DrawLine(Graphics g, Color voColor, int viX_px, int viY_px, bool vbStatsLeft) {
			Pen p = new Pen(voColor);
			// With statistics on the left, the line also runs from the left edge to x; it always
			// runs from x to the right edge.
			if (vbStatsLeft)
				g.DrawLine(p, 0, viY_px, viX_px, viY_px);
			g.DrawLine(p, viX_px, viY_px, mpicToc.ClientRectangle.Width, viY_px);
			p.Dispose();
		}

		#endregion

	}

}
