/*
 * Prepares and applies the column-visibility settings of a vocabulary table. PrepareShow splits
 * the fields the file allows into those currently set visible, in the options' order, and the
 * rest; the two lists feed the properties the dialog reads. OK2 stores the column-width flag,
 * rejects an empty selection, then rebuilds the visible field list plus the add and category table
 * lists, writing them to both the act options and the file.
 */
using System;
using System.Collections.Generic;
using Vok;
using Vok.Core;
using Vok.Core.VEntry;
using Vok.Core.VF;
using Vok.Core.Settings;
using Vok.Core.UI;

namespace Vok.Core.Editing
{
	public class uEditView
	{
		private cSession mSession;
		private cUI mUI;
		private cAct mAct;
		private cVF mVF;
		private List<cVFFieldUI> mInitiallyVisible;
		private List<cVFFieldUI> mInitiallyInvisible;

		public uEditView(cSession vSession)
		{
			mSession = vSession;
			mUI = mSession.mUI;
		}  // New


		public void New2()
		{
		}  // New2


		public void PrepareShow(cShowArgs vArgs)
		{
			mAct = vArgs.mAct;
			mVF = vArgs.mAct.mVF;
			// Starts from a new list built from the allowed fields; matched visible fields are
			// removed from it, so what remains becomes the invisible group.
			cVFFieldList xFieldsInvisible = new cVFFieldList( mVF.mFieldListsAllow.mEditVoc );
			cVFFieldList xFieldsVisible = mAct.mOpt.mFieldListsSet.mEditVoc;
			mInitiallyVisible = new List<cVFFieldUI>();
			// Visible fields that the file does not allow are dropped.
			foreach ( cVFField lField in xFieldsVisible.mFields )
				if ( xFieldsInvisible.Contains( lField ) ) {
					mInitiallyVisible.Add( new cVFFieldUI( lField, cVFFieldUI.nContext.Edit, mUI, mVF ) );
					xFieldsInvisible.Remove( lField );
				}
			mInitiallyInvisible = new List<cVFFieldUI>();
			foreach ( cVFField lField in xFieldsInvisible.mFields )
				mInitiallyInvisible.Add( new cVFFieldUI( lField, cVFFieldUI.nContext.Edit, mUI, mVF ) );
		}  // PrepareShow


		public cVFFieldUI[] InitiallyVisibleFields { get { return mInitiallyVisible.ToArray(); } }


		public cVFFieldUI[] InitiallyInvisibleFields { get { return mInitiallyInvisible.ToArray(); } }


		public bool AdaptColWidth { get { return mAct.mOpt.mbAdaptColWidth; } }


		public void OK2(bool vbAdaptColWidth, cVFField[] xFieldsVisible)
		{
			// The width flag is stored even when the selection is then rejected.
			mAct.mOpt.mbAdaptColWidth = vbAdaptColWidth;
			// A null or empty selection shows a message and returns with the field lists
			// unchanged.
			if ( xFieldsVisible == null  || xFieldsVisible.Length == 0) {
				mUI.MsgBoxWithProgramTitle( mUI.Res( 899, "Mindestens eine Spalte muss sichtbar sein!" ), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1 );
				return;
			}
			cVFFieldList lFieldsVisibleNew = new cVFFieldList();
			cVFTableList lTablesAddNew = new cVFTableList();
			cVFTableList lTablesCatNew = new cVFTableList();
			// Each selected field is copied, and its category table goes into the add and category
			// lists only where the file allows it; one table can land in both.
			foreach ( cVFField lField in xFieldsVisible ) {
				lFieldsVisibleNew.Add( new cVFField( lField ) );
				if ( mVF.mFieldListsAllow.mEditAdd.Contains( lField.CatTableName ) )
					lTablesAddNew.Add( lField.CatTableName );
				if ( mVF.mFieldListsAllow.mEditCat.Contains( lField.CatTableName ) )
					lTablesCatNew.Add( lField.CatTableName );
			}
			// The options receive the built lists, and the file gets new lists constructed from
			// them, so the two sets are separate objects.
			mAct.mOpt.mFieldListsSet.mEditVoc = lFieldsVisibleNew;
			mAct.mOpt.mFieldListsSet.mEditAdd = lTablesAddNew;
			mAct.mOpt.mFieldListsSet.mEditCat = lTablesCatNew;
			mVF.mFieldListsSet.mEditVoc = new cVFFieldList( lFieldsVisibleNew );
			mVF.mFieldListsSet.mEditAdd = new cVFTableList( lTablesAddNew );
			mVF.mFieldListsSet.mEditCat = new cVFTableList( lTablesCatNew );
		}  // OK2


		public class cShowArgs
		{
			internal cAct mAct { get; private set; }


			public cShowArgs(cAct vAct)
			{
				mAct = vAct;
			}  // New
		}  // cShowArgs
	}  // uEditView

}  // Vok.Core.Editing
