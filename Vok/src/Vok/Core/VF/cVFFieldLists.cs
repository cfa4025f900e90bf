namespace Vok.Core.VF
{

    /// <summary> combines all ..List in VF </summary>
    public class cVFFieldLists
    {
        /// <summary>
        /// Allow holds what the file permits and Set_ holds the user's current choice. Only Allow
        /// lists get CatName fields added to their sort lists.
        /// </summary>
        internal enum nType { Allow, Set_ }

        //contains all currently supported lists

        public cVFFieldList mSort = new cVFFieldList();

        public cVFFieldList mSortTut = new cVFFieldList();
        public cVFTableList mToc = new cVFTableList();
        public cVFFieldList mEditVoc = new cVFFieldList();
        public cVFTableList mEditAdd = new cVFTableList();
        public cVFTableList mEditCat = new cVFTableList();

        private nType meType;
        internal cVFFieldLists(nType veType)
        {
            meType = veType;
        }

        internal void CopyFrom(cVFFieldLists vModel)
        {
            mSort.CopyFrom(vModel.mSort);
            mSortTut.CopyFrom(vModel.mSortTut);
            mToc.CopyFrom(vModel.mToc);
            mEditVoc.CopyFrom(vModel.mEditVoc);
            mEditAdd.CopyFrom(vModel.mEditAdd);
            mEditCat.CopyFrom(vModel.mEditCat);
        }

        /// <remarks>
        /// This function does not need to convert vFileVersion; the uses supply cVFInstance.FileVersion
        ///   and are guaranteed to load only up-to-date VFs.
        /// </remarks>
        internal void FromString(string vsSort, string vsSortTut, string vsToc, string vsEditVoc, string vsEditAdd, string vsEditCat, int viFileVersion)
        {
            // The literal equals cVFFieldList.miREQ_VERSION_NEW_FORMAT, and the two must stay in
            // step.
            gM.AssertTrue(viFileVersion >= 40102);
            mSort = new cVFFieldList(vsSort, viFileVersion);
            mSortTut = new cVFFieldList(vsSortTut, viFileVersion);
            mToc = new cVFTableList(vsToc, viFileVersion);
            mEditVoc = new cVFFieldList(vsEditVoc, viFileVersion);
            mEditAdd = new cVFTableList(vsEditAdd, viFileVersion);
            mEditCat = new cVFTableList(vsEditCat, viFileVersion);
        }

        /// <param name="vsColsKnown">needed to decide whether CatNames or CatRefs in FieldLists are used for sorting</param>
        internal void FromStringVT4(string vsSort, string vsSortTut, string vsToc, string vsEditVoc, string vsEditAdd, string vsEditCat, int viFileVersion, string vsColsKnown)
        {
            gM.AssertTrue(viFileVersion < 40102);
            mSort = new cVFFieldList(vsSort, vsColsKnown, false, viFileVersion);
            mSortTut = new cVFFieldList(vsSortTut, vsColsKnown, false, viFileVersion);
            mToc = new cVFTableList(vsToc, vsColsKnown, viFileVersion);
            mEditVoc = new cVFFieldList(vsEditVoc, vsColsKnown, false, viFileVersion);
            mEditAdd = new cVFTableList(vsEditAdd, vsColsKnown, viFileVersion);
            mEditCat = new cVFTableList(vsEditCat, vsColsKnown, viFileVersion);
            // CatName fields are added to the allowed sort lists so that old files, which sorted
            // by CatRef, can also sort by name.
            if (meType == nType.Allow)
            {
                mSort.AddMissingCatNameFields();
                mSortTut.AddMissingCatNameFields();
            }
            mEditVoc.AddMissingCatNameFields();
        }

        internal void Add(cVFField vField, bool vbToSort, bool vbToSortTut, bool vbToToc, bool vbToEditVoc, bool vbToEditAdd, bool vbToEditCat)
        {
            if (vbToSort)
                mSort.Add(new cVFField(vField));
            if (vbToSortTut)
                mSortTut.Add(new cVFField(vField));
            // Table lists store only the category table name, so the field type is dropped for
            // these lists.
            if (vbToToc)
                mToc.Add(vField.CatTableName);
            if (vbToEditVoc)
                mEditVoc.Add(new cVFField(vField));
            if (vbToEditAdd)
                mEditAdd.Add(vField.CatTableName);
            if (vbToEditCat)
                mEditCat.Add(vField.CatTableName);
        }

        /// <summary> Remove from all lists </summary>
        internal void Remove(gM.nFT veFT, string vsCatTableName = "")
        {
            mSort.Remove(veFT, vsCatTableName);
            mSortTut.Remove(veFT, vsCatTableName);
            // Table lists are matched only by table name, so removing a non-category field passes
            // "" to them.
            mToc.Remove(vsCatTableName);
            mEditVoc.Remove(veFT, vsCatTableName);
            mEditAdd.Remove(vsCatTableName);
            mEditCat.Remove(vsCatTableName);
        }

        /// <summary> refresh view lists and set View menu, from new VF file </summary>
        internal void Refresh(cVFUserOpt vVFUserOpt, cVF vVF)
        {
            //this procedure DIFFERS FROM New BY the fact that no new fields are added to file (but only to Toc)

            cVFFieldList leKnown = vVFUserOpt.mFieldsKnown;
            cVFFieldLists leAllowed = vVF.mFieldListsAllow;
            cVFFieldList leKnownInVF = vVF.mFieldsKnown;

            // Refresh is meant only for a user's Set_ lists; an Allow instance only raises
            // UnexpectedCase and is refreshed anyway.
            if (meType != nType.Set_)
                gM.UnexpectedCase("");

            // Stale entries are removed first, before new fields are added, so newly added fields
            // are never dropped by this pass.
            mSort.RemoveOldFields(leAllowed.mSort, leKnownInVF);
            mSortTut.RemoveOldFields(leAllowed.mSortTut, leKnownInVF);
            mToc.RemoveInvalidCats(leAllowed.mToc, vVF);
            mEditVoc.RemoveOldFields(leAllowed.mEditVoc, leKnownInVF);
            mEditAdd.RemoveInvalidCats(leAllowed.mEditAdd, vVF);
            mEditCat.RemoveInvalidCats(leAllowed.mEditCat, vVF);

            //Add new known fields and categories into known list and possibly into current sort
            foreach (cVFField lField in leKnownInVF.mFields)
            {
                // Only fields new to the user's known list are offered for editing, so fields the
                // user removed earlier are not added back.
                if (leKnown.Contains(lField) == false)
                {
                    leKnown.Add(new cVFField(lField));
                    mEditVoc.AddIfAllowed(lField, leAllowed.mEditVoc);
                }
            }

            // Every category of the file is offered to the edit lists, and AddIfAllowed prevents
            // duplicates.
            foreach (cCat lCat in vVF.Cats)
            {
                mEditAdd.AddIfAllowed(lCat.msName, leAllowed.mEditAdd);
                mEditCat.AddIfAllowed(lCat.msName, leAllowed.mEditCat);
            }

            //if file did not contain table of content positions, set default to 20
            if (mToc.IsEmpty)
                mToc.GroupSize = 20;
        }

    }

}
