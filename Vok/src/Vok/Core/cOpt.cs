/*
 * Keeps a subclass's option values in thirteen 1-based typed arrays plus nested cOpt sub-objects.
 * It moves them to and from a separator-delimited string, a cDataReader/cDataWriter file, and two
 * older layouts, one read through cOptStringReader in V2 mode and one through cInput. Subclasses
 * bridge their own state through two hooks: WriteToArrays before anything is written, compared or
 * copied, and ReadFromArrays after the arrays are filled; SetObjects runs before mOpt is walked.
 * The current-format readers prepare the arrays by load mode, read type-tagged groups until a 0 or
 * 255 tag, then recurse into sub-objects. Each public load ends in LoadDone, which upgrades on
 * success and resets on error.
 */
using System;
using System.Drawing;
using System.Text;
using Vok.Core.UI;
using Vok.Core.Upgrade;

namespace Vok.Core
{
    public abstract class cOpt
    {//Optionsvariablen für class cUsr Form (optionales) Objekten
        /// <summary>
        /// Version written first into every string and file. For file versions at or above it the
        /// fields use the common 0x01 separator. Below it, the string and data-file readers first
        /// read a type count and then that many untagged groups in nVarType order.
        /// </summary>
        private const int miREQ_VERSION = 40102;

        /// <summary>
        /// Separator between fields for data at or above miREQ_VERSION. It has the same code as
        /// maGroupSep1_OLD, so IOText's escaping covers it as well.
        /// </summary>
        private const char maCommonGroupSep = (char)0x01;

        /// <summary>
        /// Escape lead character: IOText writes it before a one-character code in place of each
        /// reserved character, and IOTextRestore turns each such pair back.
        /// </summary>
        private const char maESC = (char)0x04;

        /// <summary>
        /// Separators for older data. The constructor picks one of them per instance from its
        /// nSepLevel_OLD, and GroupSep returns it for file versions below miREQ_VERSION.
        /// </summary>
        private const char maGroupSep0_OLD = (char)0;
        private const char maGroupSep1_OLD = (char)0x01;
        private const char maGroupSep2_OLD = (char)0x02;
        private const char maGroupSep3_OLD = (char)0x03;
        private const int miGroupSepCharMax = 3;

        internal const int miREQ_VERSION_OBJECTS = 40102;
        /// <summary>
        /// Return values of LoadDone: -1 after a failed or absent load, 0 after a completed one.
        /// Passing -1 into LoadDone also selects its reset branch.
        /// </summary>
        private const int miLOAD_DONE_ERROR = -1;
        private const int miLOAD_DONE_INACTIVE = 0;

        /// <summary>
        /// Chooses how PrepareLoad, and the tail clearing in the two V2 readers, treat array slots
        /// before data is read.
        /// </summary>
        private nLoadPreparation meLoadPreparation;
        /// <summary>
        /// Lowest gM.nVersion accepted by FromStringV_ and Load(version, path). A lower version
        /// fails an assertion and ends as a load error.
        /// </summary>
        private gM.nVersion meMinVersion;
        /// <summary>
        /// Separator expected in this instance's data below miREQ_VERSION, set once by the
        /// constructor from the separator level.
        /// </summary>
        private char maGroupSep_OLD;
        /// <summary>
        /// Set false by an empty string load, by a false flag in a current data file, or through
        /// IsActive. An inactive object serializes to an empty string or a single false flag, and
        /// it skips UpgradeFrom in LoadDone.
        /// </summary>
        private bool mbIsActive;
        /// <summary>
        /// Typed value arrays, each allocated one longer than its count. Slots 1..n are used, and
        /// this class never reads or writes slot 0 through the counts.
        /// </summary>
        protected bool[] mbX;
        protected byte[] myX;
        protected short[] mhX;
        protected int[] miX;
        protected Color[] moX;
        protected long[] mlX;
        protected float[] mfX;
        protected double[] mdX;
        protected DateTime[] mtX;
        protected decimal[] mdecX;
        protected char[] maX;
        protected string[] msX;
        protected Font[] mfntX;
        /// <summary>
        /// Sub-objects occupy slots 1..miNOpt. A null slot is written as a false presence flag, and
        /// stored data for it is skipped on load.
        /// </summary>
        protected cOpt[] mOpt;//optionale Sub-Objects
        private int miNOpt;
        /// <summary>
        /// Slot count per value kind, indexed by the nVarType number 1..13. Index 0 is unused,
        /// hence 14 entries.
        /// </summary>
        private int[] miNValue = new int[14];
        /// <summary>
        /// Highest nVarType number of a value kind. Loops run from 1 to 13 in nVarType numeric
        /// order, which is also the order in which groups appear in stored data.
        /// </summary>
        private const int miN_VAR_TYPE = 13;

        /// <summary>
        /// Hooks called by the base class. SetObjects runs before mOpt is read or walked,
        /// ReadFromArrays after the arrays are filled, and WriteToArrays before the arrays are
        /// written out, compared or copied. UpgradeFrom runs after a successful load of an active
        /// object, and SetPrefs runs in the SetPrefs load mode, on load errors and after a failed
        /// save.
        /// </summary>
        protected abstract void SetObjects();
        public abstract void SetPrefs();
        protected abstract void ReadFromArrays(gM.nVersion veVersion, int viFileVersion);
        protected abstract void WriteToArrays();
        protected abstract void UpgradeFrom(int viFileVersion);

        /// <summary>
        /// Parameterless construction is closed off, so every subclass passes its counts through
        /// the protected constructor.
        /// </summary>
        private cOpt()
        {//Konstruktor
        }

        /// <summary>
        /// Each count gives the number of usable slots for one kind. For example, viNInt = 3 stores
        /// 3 in miNValue[3] (Int is 3) and allocates miX with length 4. The counts fix the stored
        /// layout: saving writes exactly these counts, and loading keeps at most this many values
        /// of each group.
        /// </summary>
        protected cOpt(
            nSepLevel_OLD veSepLevel_OLD,
            int viNBln = 0, int viNByt = 0, int viNSho = 0, int viNInt = 0, int viNCol = 0,
            int viNLng = 0, int viNSng = 0, int viNDbl = 0, int viNDtm = 0, int viNDec = 0,
            int viNChr = 0, int viNStr = 0, int viNFnt = 0, int viNOpt = 0,
            nLoadPreparation veLoadPreparation = nLoadPreparation.SetPrefs,
            gM.nVersion veMinVersion = gM.nVersion.V3, bool vbIsActive = true)
        {//Konstruktor
            meLoadPreparation = veLoadPreparation;
            meMinVersion = veMinVersion;
            mbIsActive = vbIsActive;
            // Picks the separator for older data. An unknown level is reported and leaves the
            // separator at char 0.
            switch (veSepLevel_OLD)
            {
                case nSepLevel_OLD.L0_DEPRECATED:
                    maGroupSep_OLD = maGroupSep0_OLD;
                    break;
                case nSepLevel_OLD.L1:
                    maGroupSep_OLD = maGroupSep1_OLD;
                    break;
                case nSepLevel_OLD.L2:
                    maGroupSep_OLD = maGroupSep2_OLD;
                    break;
                case nSepLevel_OLD.L3:
                    maGroupSep_OLD = maGroupSep3_OLD;
                    break;
                default:
                    gM.UnexpectedCase("");
                    break;
            }
            miNValue[(int)nVarType.Bln] = viNBln;
            mbX = new bool[viNBln + 1];
            miNValue[(int)nVarType.Byt] = viNByt;
            myX = new byte[viNByt + 1];
            miNValue[(int)nVarType.Sho] = viNSho;
            mhX = new short[viNSho + 1];
            miNValue[(int)nVarType.Int] = viNInt;
            miX = new int[viNInt + 1];
            miNValue[(int)nVarType.Col] = viNCol;
            moX = new Color[viNCol + 1];
            miNValue[(int)nVarType.Lng] = viNLng;
            mlX = new long[viNLng + 1];
            miNValue[(int)nVarType.Sng] = viNSng;
            mfX = new float[viNSng + 1];
            miNValue[(int)nVarType.Dbl] = viNDbl;
            mdX = new double[viNDbl + 1];
            miNValue[(int)nVarType.Dtm] = viNDtm;
            mtX = new DateTime[viNDtm + 1];
            miNValue[(int)nVarType.Dec] = viNDec;
            mdecX = new decimal[viNDec + 1];
            miNValue[(int)nVarType.Chr] = viNChr;
            maX = new char[viNChr + 1];
            miNValue[(int)nVarType.Str] = viNStr;
            msX = new string[viNStr + 1];
            miNValue[(int)nVarType.Fnt] = viNFnt;
            mfntX = new Font[viNFnt + 1];
            // Sub-object slots start null until mOpt entries are assigned.
            miNOpt = viNOpt;
            mOpt = new cOpt[viNOpt + 1];
        }

        /// <summary>
        /// Disposes the fonts and, recursively, the sub-objects, then drops every array reference.
        /// Afterwards any method that indexes these arrays throws a NullReferenceException.
        /// </summary>
        internal virtual void Dispose()
        {
            mbX = null;
            myX = null;
            mhX = null;
            miX = null;
            moX = null;
            mlX = null;
            mfX = null;
            mdX = null;
            mtX = null;
            mdecX = null;
            maX = null;
            msX = null;
            if (mfntX != null)
            {
                for (int i = 0; i < mfntX.Length; i++)
                {
                    if (mfntX[i] != null)
                    {
                        mfntX[i].Dispose();
                        mfntX[i] = null;
                    }
                }
            }
            mfntX = null;
            if (mOpt != null)
            {
                for (int i = 0; i < mOpt.Length; i++)
                {
                    if (mOpt[i] != null)
                    {
                        mOpt[i].Dispose();
                        mOpt[i] = null;
                    }
                }
            }
            mOpt = null;
        }
        /// <summary>
        /// Resets slots 1..n of each kind to its empty value through ClearArrayRange. Kinds with no
        /// slots are skipped, so a range of 1..0 is never requested. Exceptions are reported
        /// through gM.ErrorMsgDev rather than rethrown.
        /// </summary>
        protected virtual void ClearArrays()
        {
            try
            {
                for (int i = 1; i <= miN_VAR_TYPE; i++)
                {
                    nVarType eIVarType = (nVarType)i;
					int viClearTo = miNValue[i];
                    if(viClearTo>0) { ClearArrayRange(eIVarType, 1, viClearTo); }
                }
            }
            catch (Exception excep)
            {
                gM.ErrorMsgDev(excep);
            }
        }
        internal virtual void Clear()
        {
            // Resets to empty values, lets the subclass take them over through ReadFromArrays with
            // V6 and 40143 as the version pair, then clears each non-null sub-object recursively.
            // LoadDone relies on this for every error.
            ClearArrays(); ReadFromArrays(gM.nVersion.V6, 40143); SetObjects();
            for (int i = 1; i <= miNOpt; i++) {
                if(mOpt[i]!=null) { mOpt[i].Clear(); }
            }
        }
        /// <summary>
        /// Picks the separator expected for a file version. For example, 40102 or higher gives
        /// 0x01, while 40101 gives this instance's old separator. FromStringV_ and FromStringVT2_
        /// check the separator found in the data against it.
        /// </summary>
        internal char GroupSep(int viFileVersion)
        {
            if (viFileVersion >= cOpt.miREQ_VERSION) { return cOpt.maCommonGroupSep; }
            return maGroupSep_OLD;
        }
        /// <summary>
        /// Changing it decides whether ToStringV and Save(cDataWriter) write anything beyond the
        /// empty result or the false flag.
        /// </summary>
        public bool IsActive
        {
            get { return mbIsActive; }
            set { mbIsActive = value; }
        }

        /// <summary>
        /// Decides what the slots not covered by the incoming data will hold. Clear leaves empty
        /// values, and Keep leaves the current array contents. SetPrefs clears, calls SetPrefs and
        /// then WriteToArrays, so with a stored Int group of 2 values for 4 slots, slots 3 and 4
        /// keep what WriteToArrays put there.
        /// </summary>
        private void PrepareLoad()
        {
            switch (meLoadPreparation)
            {
                case nLoadPreparation.Clear:
                    ClearArrays();
                    return;
                case nLoadPreparation.SetPrefs:
                    ClearArrays(); SetPrefs(); WriteToArrays();
                    return;
                case nLoadPreparation.Keep:
                    return;
                default:
                    return;
            }
        }

        /// <summary>
        /// Final step of each public load. With -1, which is also the default, it resets through
        /// Clear, adds SetPrefs in the SetPrefs mode, and returns -1. With any other version it
        /// runs UpgradeFrom only when active and returns 0, so callers get 0 on success, not the
        /// file version.
        /// </summary>
        private int LoadDone(int viFileVersion = miLOAD_DONE_ERROR)
        {
            if (viFileVersion == miLOAD_DONE_ERROR)
            {
                Clear();
                if (meLoadPreparation == nLoadPreparation.SetPrefs) SetPrefs();
                return miLOAD_DONE_ERROR;
            }
            else
            {
                if (mbIsActive) UpgradeFrom(viFileVersion);
                return miLOAD_DONE_INACTIVE;
            }
        }

        /// <summary>
        /// Produces the string form: a two-field header, then the body written by the private
        /// overload. An inactive object yields an empty string, which FromStringV reads back as
        /// inactive. An exception is reported and also gives an empty string.
        /// </summary>
        internal virtual string ToStringV()
        {
            char aGroupSep = maCommonGroupSep;
            if (!IsActive) return "";
            cOptStringWriter vWriter = new cOptStringWriter(aGroupSep);
            string sRet = null;
            try
            {
                // The header holds miREQ_VERSION as the required version and 40143 as the file
                // version. On reading, FromStringV_ rejects a required version above 40143 and
                // checks the separator against the file version.
                vWriter.Write(miREQ_VERSION);
                vWriter.Write(40143);
                ToStringV(vWriter, aGroupSep);
                sRet = vWriter.Result;
            }
            catch (Exception excep)
            {
                gM.ErrorMsgDev(excep);
                sRet = "";
            }
            return sRet;
        }
        /// <summary>
        /// Writes each kind that has at least one slot as a tag byte, a count and the values, in
        /// nVarType number order. It then writes either tag 255, the sub-object count and, per
        /// slot, a one-character presence flag followed by that sub-object's body, or a lone 0 tag
        /// that ends the body. Nested bodies carry no version header and no active flag.
        /// </summary>
        private void ToStringV(cOptStringWriter vWriter, char vaGroupSep)
        {
            // The subclass's current values must be in the arrays before they are written.
            WriteToArrays();
            for (int i = 1; i <= miN_VAR_TYPE; i++)
            {
                int viArrayDim = miNValue[i];
                if (viArrayDim > 0)
                {
                    nVarType eIVarType = (nVarType)i;
                    // The tag byte is the nVarType number, for example 5 for a Str group.
                    vWriter.Write((byte)i);
                    vWriter.Write(viArrayDim);
                    if (viArrayDim > 0)
                    {
                        switch (eIVarType)
                        {
                            case nVarType.Bln:
                                for (int i2 = 1; i2 <= viArrayDim; i2++) vWriter.Write(mbX[i2]);
                                break;
                            case nVarType.Byt:
                                for (int i2 = 1; i2 <= viArrayDim; i2++) vWriter.Write(myX[i2]);
                                break;
                            case nVarType.Sho:
                                for (int i2 = 1; i2 <= viArrayDim; i2++) vWriter.Write(mhX[i2]);
                                break;
                            case nVarType.Int:
                                for (int i2 = 1; i2 <= viArrayDim; i2++) vWriter.Write(miX[i2]);
                                break;
                            case nVarType.Col:
                                for (int i2 = 1; i2 <= viArrayDim; i2++) vWriter.Write(moX[i2]);
                                break;
                            case nVarType.Lng:
                                for (int i2 = 1; i2 <= viArrayDim; i2++) vWriter.Write(mlX[i2]);
                                break;
                            case nVarType.Sng:
                                for (int i2 = 1; i2 <= viArrayDim; i2++) vWriter.Write(mfX[i2]);
                                break;
                            case nVarType.Dbl:
                                for (int i2 = 1; i2 <= viArrayDim; i2++) vWriter.Write(mdX[i2]);
                                break;
                            case nVarType.Dtm:
                                for (int i2 = 1; i2 <= viArrayDim; i2++) vWriter.Write(mtX[i2]);
                                break;
                            case nVarType.Dec:
                                for (int i2 = 1; i2 <= viArrayDim; i2++) vWriter.Write(mdecX[i2]);
                                break;
                            case nVarType.Chr:
                                for (int i2 = 1; i2 <= viArrayDim; i2++) vWriter.Write(maX[i2]);
                                break;
                            case nVarType.Str:
                                for (int i2 = 1; i2 <= viArrayDim; i2++) vWriter.Write(msX[i2]);
                                break;
                            case nVarType.Fnt:
                                for (int i2 = 1; i2 <= viArrayDim; i2++) vWriter.Write(mfntX[i2]);
                                break;
                            default:
                                gM.UnexpectedCase("");
                                break;
                        }
                    }
                }
            }
            if (miNOpt > 0)
            {
                // SetObjects runs here so that mOpt holds its current entries before they are
                // flagged and written.
                SetObjects();
                vWriter.Write((byte)nVarType.Objects);
                vWriter.Write(miNOpt);
                for (int i = 1; i <= miNOpt; i++)
                {
                    cOpt pObj = mOpt[i];
                    bool pbObjExist = pObj != null;
                    vWriter.Write(pbObjExist);
                    if (pbObjExist) pObj.ToStringV(vWriter, vaGroupSep);
                }
            }
            else
            {
                // A 0 tag is read back as None, which ends the reader's tag loop.
                vWriter.Write((byte)0);
            }
        }
        /// <summary>
        /// Entry point for string data, and V2 strings go to FromStringVT2. An empty string marks
        /// the object inactive and goes through LoadDone's reset branch, returning -1. Otherwise
        /// the object becomes active, and the file version from the string, or -1 on failure,
        /// decides LoadDone's branch.
        /// </summary>
        internal virtual int FromStringV(gM.nVersion veVersion, string vsGS, cUI vUI)
        {
            if (veVersion == gM.nVersion.V2) return FromStringVT2(vsGS, vUI);
            if (string.IsNullOrEmpty(vsGS))
            {
                mbIsActive = false;
                return LoadDone();
            }
            else
            {
                mbIsActive = true;
                int viFileVersion=FromStringV_(veVersion, vsGS, vUI);
                return LoadDone(viFileVersion);
            }
        }

        /// <summary>
        /// Parses the header with cOptStringReader; for non-V2 input the first field is the
        /// required version and the second the file version. A required version above 40143, for
        /// example 40200, is reported through the UI (cUI.FallbackUI when none is given) and yields
        /// -1 without touching the arrays. Exceptions during parsing also yield -1.
        /// </summary>
        private int FromStringV_(gM.nVersion veVersion, string vsGS, cUI vUI)
        {
            if (!gM.AssertTrue(veVersion >= meMinVersion)) return miLOAD_DONE_ERROR;
            if (string.IsNullOrEmpty(vsGS)) return cOpt.miLOAD_DONE_INACTIVE;
            cOptStringReader vReader;
            int viFileVersion = miLOAD_DONE_ERROR;
            try
            {
                vReader = new cOptStringReader(veVersion, vsGS);
                int viReqVersion = gV.DataInt(vReader.ReqVersion);
                viFileVersion = gV.DataInt(vReader.FileVersion);
                // The separator found after the header is checked by assertion against GroupSep
                // for that file version, and parsing goes on either way.
                gM.AssertTrue(vReader.GroupSep == GroupSep(viFileVersion));
                if (40143 < viReqVersion)
                {
                    if (vUI == null) { vUI = cUI.FallbackUI; }
                    vUI.VersionError(GetType().ToString(), viReqVersion); return miLOAD_DONE_ERROR;
                }
                FromStringV(veVersion, vsGS, vReader, viFileVersion);
            }
            catch (Exception excep)
            {
                gM.ErrorMsgDev(excep);
                viFileVersion = miLOAD_DONE_ERROR;
            }
            return viFileVersion;
        }
        /// <summary>
        /// Reads one body from the reader's position after PrepareLoad. Data below miREQ_VERSION
        /// starts with a type count and that many untagged groups in nVarType order. All data then
        /// continues with tagged groups until a 0 or 255 tag. ReadFromArrays follows, then
        /// SetObjects, then any sub-objects.
        /// </summary>
        private void FromStringV(gM.nVersion veVersion, string vsSum, cOptStringReader vReader, int viFileVersion)
        {
            PrepareLoad();
            if (viFileVersion < miREQ_VERSION)
            {
                int viVarTypeCount = vReader.ReadInt32();
                gM.AssertTrue(miN_VAR_TYPE >= viVarTypeCount);
                // A count above 13 is asserted and capped, so this untagged part reads only known
                // kinds.
                viVarTypeCount = Math.Min(viVarTypeCount, miN_VAR_TYPE);
                for (int i = 1; i <= viVarTypeCount; i++)
                {
                    nVarType eIVarType = (nVarType)i;
                    FromStringVVarType(eIVarType, vReader,viFileVersion);
                }
                ReadFromArrays(veVersion, viFileVersion);
            }
            nVarType eIVarTypeOrEnd = nVarType.None;
            while (true)
            {
                // Each tagged group starts with its tag byte. Tag 0 or 255 ends the loop, and 255
                // leaves the sub-object part to be read.
                byte zbyVarTypeOrEND = vReader.ReadByte();
                try { eIVarTypeOrEnd = (nVarType)zbyVarTypeOrEND; }
                catch { gM.UnexpectedCase(""); eIVarTypeOrEnd = nVarType.Error; break; }
                switch (eIVarTypeOrEnd)
                {
                    case nVarType.None:
                    case nVarType.Objects:
                        goto EndDo;
                }
                FromStringVVarType(eIVarTypeOrEnd, vReader,viFileVersion);
            }
        EndDo:
            ReadFromArrays(veVersion, viFileVersion);
            SetObjects();
            if (eIVarTypeOrEnd == nVarType.Objects)
            {
                // The stored sub-object count may differ from miNOpt. Flagged entries beyond
                // miNOpt, or for a null slot, are consumed by SkipStringV so the reader stays
                // aligned; for example, 3 stored entries for 2 slots skip the third.
                int viOptCount = vReader.ReadInt32();
                for (int i = 1; i <= viOptCount; i++)
                {
                    if (vReader.ReadBool())
                    {//das Opt-Objekt exisitert
                        cOpt pObj = i <= miNOpt ? mOpt[i] : null;
                        if (pObj == null)
                            SkipStringV(veVersion, vsSum, vReader, viFileVersion);
                        else
                            pObj.FromStringV(veVersion, vsSum, vReader, viFileVersion);
                    }
                }
            }
        }
        /// <summary>
        /// Reads one group: its count, then min(count, slots) values into slots 1..n, with the rest
        /// read and discarded. For example, 5 stored ints for 3 slots fill miX[1..3] and read two
        /// more to keep the position. Conversely, 2 stored for 3 slots leave miX[3] as PrepareLoad
        /// left it. A count of 0 or less reads nothing more.
        /// </summary>
        private void FromStringVVarType(nVarType eIVarType, cOptStringReader vReader, int viFileVersion)
        {
            int viValues = vReader.ReadInt32();
            if (viValues <= 0) { return; }
            int viRead = Math.Min(viValues, miNValue[(int)eIVarType]);
            switch (eIVarType)
            {
                case nVarType.Bln:
                    for (int i2 = 1; i2 <= viRead; i2++) mbX[i2] = vReader.ReadBool();
                    for (int i2 = viRead + 1; i2 <= viValues; i2++) vReader.ReadBool();
                    // Bool arrays below miREQ_VERSION end with one extra character, which is
                    // skipped here.
                    if (viFileVersion < cOpt.miREQ_VERSION) { vReader.ReadEndOfBoolArray_OLD(); }
                    break;
                case nVarType.Byt:
                    for (int i2 = 1; i2 <= viRead; i2++) myX[i2] = vReader.ReadByte();
                    for (int i2 = viRead + 1; i2 <= viValues; i2++) vReader.ReadByte();
                    break;
                case nVarType.Sho:
                    for (int i2 = 1; i2 <= viRead; i2++) mhX[i2] = vReader.ReadInt16();
                    for (int i2 = viRead + 1; i2 <= viValues; i2++) vReader.ReadInt16();
                    break;
                case nVarType.Int:
                    for (int i2 = 1; i2 <= viRead; i2++) miX[i2] = vReader.ReadInt32();
                    for (int i2 = viRead + 1; i2 <= viValues; i2++) vReader.ReadInt32();
                    break;
                case nVarType.Col:
                    for (int i2 = 1; i2 <= viRead; i2++) moX[i2] = vReader.ReadColor();
                    for (int i2 = viRead + 1; i2 <= viValues; i2++) vReader.ReadColor();
                    break;
                case nVarType.Lng:
                    for (int i2 = 1; i2 <= viRead; i2++) mlX[i2] = vReader.ReadInt64();
                    for (int i2 = viRead + 1; i2 <= viValues; i2++) vReader.ReadInt64();
                    break;
                case nVarType.Sng:
                    for (int i2 = 1; i2 <= viRead; i2++) mfX[i2] = vReader.ReadSingle();
                    for (int i2 = viRead + 1; i2 <= viValues; i2++) vReader.ReadSingle();
                    break;
                case nVarType.Dbl:
                    for (int i2 = 1; i2 <= viRead; i2++) mdX[i2] = vReader.ReadDouble();
                    for (int i2 = viRead + 1; i2 <= viValues; i2++) vReader.ReadDouble();
                    break;
                case nVarType.Dtm:
                    for (int i2 = 1; i2 <= viRead; i2++) mtX[i2] = vReader.ReadDateTime();
                    for (int i2 = viRead + 1; i2 <= viValues; i2++) vReader.ReadDateTime();
                    break;
                case nVarType.Dec:
                    for (int i2 = 1; i2 <= viRead; i2++) mdecX[i2] = vReader.ReadDecimal();
                    for (int i2 = viRead + 1; i2 <= viValues; i2++) vReader.ReadDecimal();
                    break;
                case nVarType.Chr:
                    for (int i2 = 1; i2 <= viRead; i2++) maX[i2] = vReader.ReadChar();
                    for (int i2 = viRead + 1; i2 <= viValues; i2++) vReader.ReadChar();
                    break;
                case nVarType.Str:
                    for (int i2 = 1; i2 <= viRead; i2++) msX[i2] = vReader.ReadString();
                    for (int i2 = viRead + 1; i2 <= viValues; i2++) vReader.ReadString();
                    break;
                case nVarType.Fnt:
                    for (int i2 = 1; i2 <= viRead; i2++) mfntX[i2] = vReader.ReadFont(viFileVersion);
                    for (int i2 = viRead + 1; i2 <= viValues; i2++) vReader.ReadFont(viFileVersion);
                    break;
                default:
                    gM.UnexpectedCase("");
                    break;
            }
        }

        /// <summary>
        /// Consumes one body without storing it, following FromStringV's tagged part including
        /// nested sub-objects, so the reader ends up positioned after that body.
        /// </summary>
        private static void SkipStringV(gM.nVersion veVersion, string vsSum, cOptStringReader vReader, int viFileVersion)
        {
            nVarType eIVarType = nVarType.None;
            while (true)
            {
                byte zbyVarTypeOrEND = vReader.ReadByte();
                try { eIVarType = (nVarType)zbyVarTypeOrEND; }
                catch { gM.UnexpectedCase(""); eIVarType = nVarType.Error; break; }
                switch (eIVarType)
                {
                    case nVarType.None:
                    case nVarType.Objects:
                        goto EndDo;
                }
                SkipStringVVarType(eIVarType, vReader, viFileVersion);
            }
            EndDo:
            if (eIVarType == nVarType.Objects)
            {
                int viOptCount = vReader.ReadInt32();
                for (int i = 1; i <= viOptCount; i++)
                {
                    if (vReader.ReadBool()) SkipStringV(veVersion, vsSum, vReader, viFileVersion);
                }
            }
        }
        /// <summary>
        /// Same group layout as FromStringVVarType, with every value read and dropped.
        /// </summary>
        private static void SkipStringVVarType(nVarType eIVarType, cOptStringReader vReader,int viFileVersion)
        {
            int viValues = vReader.ReadInt32();
            if (viValues <= 0) { return; }
            switch (eIVarType)
            {
                case nVarType.Bln:
                    for (int i2 = 1; i2 <= viValues; i2++) vReader.ReadBool();
                    break;
                case nVarType.Byt:
                    for (int i2 = 1; i2 <= viValues; i2++) vReader.ReadByte();
                    break;
                case nVarType.Sho:
                    for (int i2 = 1; i2 <= viValues; i2++) vReader.ReadInt16();
                    break;
                case nVarType.Int:
                    for (int i2 = 1; i2 <= viValues; i2++) vReader.ReadInt32();
                    break;
                case nVarType.Col:
                    for (int i2 = 1; i2 <= viValues; i2++) vReader.ReadColor();
                    break;
                case nVarType.Lng:
                    for (int i2 = 1; i2 <= viValues; i2++) vReader.ReadInt64();
                    break;
                case nVarType.Sng:
                    for (int i2 = 1; i2 <= viValues; i2++) vReader.ReadSingle();
                    break;
                case nVarType.Dbl:
                    for (int i2 = 1; i2 <= viValues; i2++) vReader.ReadDouble();
                    break;
                case nVarType.Dtm:
                    for (int i2 = 1; i2 <= viValues; i2++) vReader.ReadDateTime();
                    break;
                case nVarType.Dec:
                    for (int i2 = 1; i2 <= viValues; i2++) vReader.ReadDecimal();
                    break;
                case nVarType.Chr:
                    for (int i2 = 1; i2 <= viValues; i2++) vReader.ReadChar();
                    break;
                case nVarType.Str:
                    for (int i2 = 1; i2 <= viValues; i2++) vReader.ReadString();
                    break;
                case nVarType.Fnt:
                    for (int i2 = 1; i2 <= viValues; i2++) vReader.ReadFont(viFileVersion);
                    break;
                default:
                    gM.UnexpectedCase("");
                    break;
            }
        }

        /// <summary>
        /// V2 string entry point. Unlike FromStringV, an empty string goes to LoadDone(0), so the
        /// object becomes inactive without a reset and the result is 0.
        /// </summary>
        internal virtual int FromStringVT2(string vsGS, cUI vUI)
        {
            if (string.IsNullOrEmpty(vsGS))
            {
                mbIsActive = false;
                return LoadDone(0);
            }
            else
            {
                mbIsActive = true;
                int viFileVersion=FromStringVT2_(vsGS, vUI);
                return LoadDone(viFileVersion);
            }
        }
        /// <summary>
        /// Parses the V2 layout: one version field serving as both required and file version, then
        /// a type count capped at 13. For each kind in nVarType order it reads a count and that
        /// many values, converted by gV2 helpers. PrepareLoad is not called here, so slots past the
        /// stored count are cleared only in Clear mode and otherwise keep their contents.
        /// </summary>
        private int FromStringVT2_(string vsGS, cUI vUI)
        {
            int viFileVersion = 0;
            try
            {
                cOptStringReader vReader = new cOptStringReader(gM.nVersion.V2, vsGS);
                int viReqVersion = gV2.ValIntVT2(vReader.ReqVersion);
				viFileVersion = viReqVersion;
                gM.AssertTrue(vReader.GroupSep == GroupSep(viFileVersion));
                // Versions newer than 40143 are refused with a UI message and -1.
                if (40143 < viReqVersion)
                {
                    (vUI ?? cUI.FallbackUI).VersionError(GetType().ToString(), viReqVersion); return miLOAD_DONE_ERROR;
                }
                char zbyGroupSepOpt = GroupSep(viFileVersion);
                int viTypes = gV2.ValIntVT2(vReader.NextString());
                viTypes = Math.Min(viTypes, miN_VAR_TYPE);
				if(viTypes>0) {
					for(int i=1;i<=viTypes;i++) {
						nVarType eIVarType=(nVarType)i;
						int viArrayDim=miNValue[i];
						int viValues=gV2.ValIntVT2(vReader.NextString());
						int viRead=Math.Min(viValues,viArrayDim);
						if(viValues>0)
						{
							// All stored values are consumed even when only viRead of them fit, so
							// the following groups stay aligned.
							for(int j=1;j<=viValues;j++)
							{
								string zsReadValue=null;
								// A bool is a single character read by NextBool; every other kind
								// is a separator-delimited field.
								if(eIVarType!=nVarType.Bln) {
									zsReadValue=vReader.NextString();
								} else {
									zsReadValue=vReader.NextBool();
								}
								if(j<=viRead)
								{
									switch(eIVarType)
									{
									case nVarType.Bln:
										// A bool is stored as integer text, and any non-zero value
										// counts as true.
										mbX[j]=gV2.ValIntVT2(zsReadValue)!=0;
										break;
									case nVarType.Byt:
										myX[j]=gV2.ValBytVT2(zsReadValue);
										break;
									case nVarType.Sho:
										mhX[j]=gV2.ValShoVT2(zsReadValue);
										break;
									case nVarType.Int:
										miX[j]=gV2.ValIntVT2(zsReadValue);
										break;
									case nVarType.Col:
										moX[j]=gV2.ColOfIntVT2(gV2.ValIntVT2(zsReadValue));
										break;
									case nVarType.Lng:
										mlX[j]=gV2.ValLngVT2(zsReadValue);
										break;
									case nVarType.Sng:
										mfX[j]=gV2.ValSngVT2(zsReadValue);
										break;
									case nVarType.Dbl:
										mdX[j]=gV2.ValDblVT2(zsReadValue);
										break;
									case nVarType.Dtm:
										// Dates are stored as a double and converted by
										// gV.DtmOfDbl; chars are stored as their integer code and
										// cast back.
										mtX[j]=gV.DtmOfDbl(gV2.ValDblVT2(zsReadValue));
										break;
									case nVarType.Dec:
										mdecX[j]=gV2.ValDecVT2(zsReadValue);
										break;
									case nVarType.Chr:
										maX[j]=(char)gV2.ValIntVT2(zsReadValue);
										break;
									case nVarType.Str:
										msX[j]=zsReadValue;
										break;
									case nVarType.Fnt:
										mfntX[j]=gV.DataFnt(zsReadValue, viFileVersion);
										break;
									default:
										gM.UnexpectedCase("");
										break;
									}
								}
							}
							// Each V2 bool array is followed by one character, which is skipped.
							if(eIVarType==nVarType.Bln) { vReader.SkipChar(); }
						}
                        // For example, 2 stored values for 5 slots in Clear mode clear slots 3..5.
                        if(meLoadPreparation==nLoadPreparation.Clear && viValues<viArrayDim) {
							ClearArrayRange(eIVarType, viValues+1, viArrayDim);
                        }
					}
				}
                ReadFromArrays(gM.nVersion.V2, viFileVersion);
				return viFileVersion;
			}
            catch (Exception excep)
            {
                gM.ErrorMsgDev(excep);
                return miLOAD_DONE_ERROR;
            }
        }

        /// <summary>
        /// Loads the binary V2 file at vsPth and hands its version, or -1 on failure, to LoadDone.
        /// mbIsActive is not changed here.
        /// </summary>
        internal virtual int LoadVT2(string vsPth, cUI vUI)
        {
            int iFileVersion = LoadVT2Stream(vsPth, vUI);
            return LoadDone(iFileVersion);
        }
        /// <summary>
        /// Reads through cInput a required version, a file version and a type count capped at 13,
        /// then per kind a count and its values. Each value is read into a scratch variable first
        /// and stored only if its index fits the slots, so extra values are consumed without being
        /// kept.
        /// </summary>
        private int LoadVT2Stream(string vsPth, cUI vUI)
        {
            if (!gM.AssertTrue(true)) return miLOAD_DONE_ERROR;
            int iFileVersion = 0;
            cInput vInpStrm = null;
            try
            {
                vInpStrm = gM.OS.CreateInput(vsPth);
                int iReqVersion = vInpStrm.ReadInt();
                iFileVersion = vInpStrm.ReadInt();
                int viTypes = vInpStrm.ReadInt();
                viTypes = Math.Min(viTypes, miN_VAR_TYPE);
                for (int i = 1; i <= viTypes; i++)
                {
                    nVarType eIVarType = (nVarType)i;
                    int viArrayDim = miNValue[i];
                    int iValues = vInpStrm.ReadInt();
                    int viRead = Math.Min(iValues, viArrayDim);
                    if (iValues > 0)
                    {
                        bool bValue = false;
                        short hValue = 0;
                        int iValue = 0;
                        long lValue = 0;
                        float fValue = 0;
                        double dValue = 0;
                        decimal ecValue = 0;
                        string sValue = "";
                        for (int j = 1; j <= iValues; j++)
                        {
                            switch (eIVarType)
                            {
                                case nVarType.Bln:
                                    bValue = vInpStrm.ReadBlnOfSho();
                                    break;
                                // Byte values are stored as 16-bit shorts in this layout and
                                // narrowed with a byte cast when assigned.
                                case nVarType.Byt:
                                    hValue = vInpStrm.ReadSho();
                                    break;
                                case nVarType.Sho:
                                    hValue = vInpStrm.ReadSho();
                                    break;
                                case nVarType.Int:
                                    iValue = vInpStrm.ReadInt();
                                    break;
                                // Colors are stored as an int and converted by gV2.ColOfIntVT2;
                                // dates are stored as a double and converted by gV.DtmOfDbl.
                                case nVarType.Col:
                                    iValue = vInpStrm.ReadInt();
                                    break;
                                case nVarType.Lng:
                                    lValue = vInpStrm.ReadLng();
                                    break;
                                case nVarType.Sng:
                                    fValue = vInpStrm.ReadSng();
                                    break;
                                case nVarType.Dbl:
                                    dValue = vInpStrm.ReadDbl();
                                    break;
                                case nVarType.Dtm:
                                    dValue = vInpStrm.ReadDbl();
                                    break;
                                case nVarType.Dec:
                                    ecValue = vInpStrm.ReadDec();
                                    break;
                                case nVarType.Chr:
                                    iValue = vInpStrm.ReadInt();
                                    break;
                                case nVarType.Str:
                                    // Strings and font descriptions are read with
                                    // ReadStrAndRestore, and fonts are rebuilt by gV.DataFnt with
                                    // the file version.
                                    sValue = vInpStrm.ReadStrAndRestore();
                                    break;
                                case nVarType.Fnt:
                                    sValue = vInpStrm.ReadStrAndRestore();
                                    break;
                            }
                            if (j <= viRead)
                            {
                                switch (eIVarType)
                                {
                                    case nVarType.Bln:
                                        mbX[j] = bValue;
                                        break;
                                    case nVarType.Byt:
                                        myX[j] = (byte)hValue;
                                        break;
                                    case nVarType.Sho:
                                        mhX[j] = hValue;
                                        break;
                                    case nVarType.Int:
                                        miX[j] = iValue;
                                        break;
                                    case nVarType.Col:
                                        moX[j] = gV2.ColOfIntVT2(iValue);
                                        break;
                                    case nVarType.Lng:
                                        mlX[j] = lValue;
                                        break;
                                    case nVarType.Sng:
                                        mfX[j] = fValue;
                                        break;
                                    case nVarType.Dbl:
                                        mdX[j] = dValue;
                                        break;
                                    case nVarType.Dtm:
                                        mtX[j] = gV.DtmOfDbl(dValue);
                                        break;
                                    case nVarType.Dec:
                                        mdecX[j] = ecValue;
                                        break;
                                    case nVarType.Chr:
                                        maX[j] = (char)iValue;
                                        break;
                                    case nVarType.Str:
                                        msX[j] = sValue;
                                        break;
                                    case nVarType.Fnt:
                                        mfntX[j] = gV.DataFnt(sValue, iFileVersion);
                                        break;
                                    default:
                                        gM.UnexpectedCase("");
                                        break;
                                }
                            }
                        }
                    }
                    // In Clear mode, slots beyond the stored count are emptied; the other modes
                    // leave them as they are.
                    if (meLoadPreparation == nLoadPreparation.Clear && iValues < viArrayDim) ClearArrayRange(eIVarType, iValues + 1, viArrayDim);
                }
                ReadFromArrays(gM.nVersion.V2, iFileVersion);
            }
            catch (Exception excep)
            {
                // Errors are reported with the path at high level and give -1. The finally block
                // closes the input on both outcomes.
                gM.ErrorMsg(gM.nErrorLevel.High, excep, vsPth);
                return miLOAD_DONE_ERROR;
            }
            finally
            {
                cInput.Close(vInpStrm);
            }
            return iFileVersion;
        }

        internal int Save(cFile vFile, cUI vUI)
        {
            // Saves to the file's path.
            return Save(vFile.Pth, vUI);
        }

        /// <summary>
        /// Writes through cSecureSave: the data writer targets vSecureSave.SavePth with
        /// miREQ_VERSION as its version and format chosen from V6. Returns 0 on success and -1 on
        /// failure; on failure the exception goes to vSecureSave and SetPrefs runs. The writer is
        /// closed in finally before FinishAndDispose, which runs on both outcomes.
        /// </summary>
        public virtual int Save(string vsPth, cUI vUI)
        {
            int iRet = -1;
            cSecureSave vSecureSave = new cSecureSave(vsPth);
            cDataWriter vDwr = null;
            try
            {
                vDwr = gM.Data.CreateDataWriter(vSecureSave.SavePth, miREQ_VERSION, cData.nFormat.InferFromVersion, gM.nVersion.V6);
                Save(vDwr);
                iRet = 0;
            }
            catch (Exception excep)
            {
                vSecureSave.Exception(excep);
                SetPrefs();
            }
            finally
            {
                cData.SecureClose(vDwr);
            }
            vSecureSave.FinishAndDispose(vUI, false);
            return iRet;
        }

        internal int Load(gM.nVersion veVersion, cFile vFile, cUI vUI)
        {
            // A file that was not found ends in LoadDone's reset branch and returns -1.
            if (vFile.Found) return Load(veVersion, vFile.Pth, vUI);
            else return LoadDone(miLOAD_DONE_ERROR);
        }

        public int Load(string vsPth, cUI vUI) {
            // The public load uses the V6 reader version.
            return Load(gM.nVersion.V6, vsPth, vUI);
        }
        /// <summary>
        /// Opens a cDataReader for an existing path and loads one body. Empty or missing paths, a
        /// failed version check and exceptions all return through LoadDone(-1), that is a reset and
        /// -1. The reader is closed in finally, even on early returns inside try. On success,
        /// LoadDone with the file version runs UpgradeFrom when active and returns 0.
        /// </summary>
        internal virtual int Load(gM.nVersion veVersion, string vsPth, cUI vUI)
        {
            if (!gM.AssertTrue(veVersion >= meMinVersion)) return LoadDone(miLOAD_DONE_ERROR);
            cDataReader vDrd=null;
            int viFileVersion = miLOAD_DONE_ERROR;
            try
            {
                if (string.IsNullOrEmpty(vsPth) || !gIO.FileExists(vsPth)) return LoadDone(miLOAD_DONE_ERROR);
                
                vDrd = gM.Data.CreateDataReader(vsPth, veVersion, cData.nFormat.InferFromVersion);
                viFileVersion = vDrd.FileVersion;

                if(vDrd.VersionError(true, vUI)) return LoadDone(miLOAD_DONE_ERROR);

                Load(vDrd);
            }
            catch (Exception excep)
            {
                gM.ErrorMsg(gM.nErrorLevel.High, excep, vsPth);
                return LoadDone(miLOAD_DONE_ERROR);
            }
            finally
            {
                cData.SecureClose(vDrd);
            }
            return LoadDone(viFileVersion);
        }
        /// <summary>
        /// Reads one body from the reader after PrepareLoad. Files below miREQ_VERSION hold a type
        /// count and untagged groups in nVarType order. Newer files start with an active flag; when
        /// it is false the method returns without ReadFromArrays, and the arrays stay as
        /// PrepareLoad left them. Otherwise tagged groups follow until 0 or 255, and tag 255
        /// introduces sub-objects, each read by its own Load.
        /// </summary>
        internal virtual void Load(cDataReader vDrd) {
            PrepareLoad();
            if (vDrd.FileVersion < cOpt.miREQ_VERSION) {
                int viVarTypeCount=vDrd.ReadInt32();
                gM.AssertTrue(miN_VAR_TYPE>=viVarTypeCount);
                viVarTypeCount = Math.Min(viVarTypeCount, miN_VAR_TYPE);
                for (int i = 1; i <= viVarTypeCount; i++) {
                    LoadVarType((nVarType)i, vDrd);
                }
                ReadFromArrays(vDrd.SourceVersion, vDrd.FileVersion);
            } else {
                mbIsActive = vDrd.ReadBool();
				if (!mbIsActive) { return; }
                nVarType eIVarType = nVarType.None;
                while (true) {
                    byte zbyVarTypeOrEND=vDrd.ReadByte();
                    try { eIVarType = (nVarType)zbyVarTypeOrEND; }
                    catch { gM.UnexpectedCase(""); eIVarType = nVarType.Error; break; }
                    switch (eIVarType) {
                    case nVarType.None:
                    case nVarType.Objects:
                        goto EndDo;
                    }
                    LoadVarType(eIVarType, vDrd);
                }
            EndDo:
                ReadFromArrays(vDrd.SourceVersion, vDrd.FileVersion);
                SetObjects();
                if (eIVarType == nVarType.Objects) {
                    int viOptCount = vDrd.ReadInt32();
                    for (int i = 1; i <= viOptCount;i++) {
                        if (vDrd.ReadBool()) {//das Opt-Objekt exisitert
							// Entries beyond miNOpt, or whose slot is null, go to Skip so that the
							// next entry starts at the right place.
							cOpt pObj=i<=miNOpt ? mOpt[i] : null;
							if (pObj == null) {
                                Skip(vDrd);
							} else {
								pObj.Load(vDrd);
							}
                        }
                    }
                }
            }
        }
        /// <summary>
        /// File counterpart of FromStringVVarType: reads the count, keeps at most the slot count
        /// and reads the surplus to stay aligned. Fonts are stored as strings and rebuilt by
        /// gV.DataFnt with the file version, while surplus font strings are read as plain strings.
        /// </summary>
        private void LoadVarType(nVarType eIVarType, cDataReader vDrd) {
            int viValues=vDrd.ReadInt32();
            if(viValues<=0) { return; }
            int viRead=Math.Min(viValues, miNValue[(int)eIVarType]);
            switch(eIVarType) {
            case nVarType.Bln:
                for(int i2=1;i2<=viRead;i2++) { mbX[i2]=vDrd.ReadBool(); }
                for(int i2=viRead+1;i2<=viValues;i2++) { vDrd.ReadBool(); }
                break;
            case nVarType.Byt:
                for(int i2=1;i2<=viRead;i2++) { myX[i2]=vDrd.ReadByte(); }
                for(int i2=viRead+1;i2<=viValues;i2++) { vDrd.ReadByte(); }
                break;
            case nVarType.Sho:
                for(int i2=1;i2<=viRead;i2++) { mhX[i2]=vDrd.ReadInt16(); }
                for(int i2=viRead+1;i2<=viValues;i2++) { vDrd.ReadInt16(); }
                break;
            case nVarType.Int:
                for(int i2=1;i2<=viRead;i2++) { miX[i2]=vDrd.ReadInt32(); }
                for(int i2=viRead+1;i2<=viValues;i2++) { vDrd.ReadInt32(); }
                break;
            case nVarType.Col:
                for(int i2=1;i2<=viRead;i2++) { moX[i2]=vDrd.ReadColor(); }
                for(int i2=viRead+1;i2<=viValues;i2++) { vDrd.ReadColor(); }
                break;
            case nVarType.Lng:
                for(int i2=1;i2<=viRead;i2++) { mlX[i2]=vDrd.ReadInt64(); }
                for(int i2=viRead+1;i2<=viValues;i2++) { vDrd.ReadInt64(); }
                break;
            case nVarType.Sng:
                for(int i2=1;i2<=viRead;i2++) { mfX[i2]=vDrd.ReadSingle(); }
                for(int i2=viRead+1;i2<=viValues;i2++) { vDrd.ReadSingle(); }
                break;
            case nVarType.Dbl:
                for(int i2=1;i2<=viRead;i2++) { mdX[i2]=vDrd.ReadDouble(); }
                for(int i2=viRead+1;i2<=viValues;i2++) { vDrd.ReadDouble(); }
                break;
            case nVarType.Dtm:
                for(int i2=1;i2<=viRead;i2++) { mtX[i2]=vDrd.ReadDtm(); }
                for(int i2=viRead+1;i2<=viValues;i2++) { vDrd.ReadDtm(); }
                break;
            case nVarType.Dec:
                for(int i2=1;i2<=viRead;i2++) { mdecX[i2]=vDrd.ReadDecimal(); }
                for(int i2=viRead+1;i2<=viValues;i2++) { vDrd.ReadDecimal(); }
                break;
            case nVarType.Chr:
                for(int i2=1;i2<=viRead;i2++) { maX[i2]=vDrd.ReadChar(); }
                for(int i2=viRead+1;i2<=viValues;i2++) { vDrd.ReadChar(); }
                break;
            case nVarType.Str:
                for(int i2=1;i2<=viRead;i2++) { msX[i2]=vDrd.ReadString(); }
                for(int i2=viRead+1;i2<=viValues;i2++) { vDrd.ReadString(); }
                break;
            case nVarType.Fnt:
                for(int i2=1;i2<=viRead;i2++) { mfntX[i2]=gV.DataFnt(vDrd.ReadString(), vDrd.FileVersion); }
                for(int i2=viRead+1;i2<=viValues;i2++) { vDrd.ReadString(); }
                break;
            default:
                gM.UnexpectedCase("");
                break;
            }
        }
        /// <summary>
        /// Writes the layout Load(cDataReader) reads for current versions. That is the active flag,
        /// then for an active object the tagged groups of kinds with at least one slot, in nVarType
        /// order. After them comes either tag 255, the count and per slot a presence flag plus that
        /// sub-object's own Save (starting with its own active flag), or a 0 tag.
        /// </summary>
        internal virtual void Save(cDataWriter vDwr) {
            vDwr.Write(IsActive);
            if (!IsActive) { return; }
            WriteToArrays();
            for(int i=1;i<=miN_VAR_TYPE;i++) {
                int viArrayDim=miNValue[i];
                if(viArrayDim>0) {
                    nVarType eIVarType=(nVarType)i;
                    vDwr.Write((byte)i);
                    vDwr.Write(viArrayDim);
                    switch(eIVarType) {
                    case nVarType.Bln:
                        for(int i2=1;i2<=viArrayDim;i2++) { vDwr.Write(mbX[i2]); }
                        break;
                    case nVarType.Byt:
                        for(int i2=1;i2<=viArrayDim;i2++) { vDwr.Write(myX[i2]); }
                        break;
                    case nVarType.Sho:
                        for(int i2=1;i2<=viArrayDim;i2++) { vDwr.Write(mhX[i2]); }
                        break;
                    case nVarType.Int:
                        for(int i2=1;i2<=viArrayDim;i2++) { vDwr.Write(miX[i2]); }
                        break;
                    case nVarType.Col:
                        for(int i2=1;i2<=viArrayDim;i2++) { vDwr.Write(moX[i2]); }
                        break;
                    case nVarType.Lng:
                        for(int i2=1;i2<=viArrayDim;i2++) { vDwr.Write(mlX[i2]); }
                        break;
                    case nVarType.Sng:
                        for(int i2=1;i2<=viArrayDim;i2++) { vDwr.Write(mfX[i2]); }
                        break;
                    case nVarType.Dbl:
                        for(int i2=1;i2<=viArrayDim;i2++) { vDwr.Write(mdX[i2]); }
                        break;
                    case nVarType.Dtm:
                        for(int i2=1;i2<=viArrayDim;i2++) { vDwr.Write(mtX[i2]); }
                        break;
                    case nVarType.Dec:
                        for(int i2=1;i2<=viArrayDim;i2++) { vDwr.Write(mdecX[i2]); }
                        break;
                    case nVarType.Chr:
                        for(int i2=1;i2<=viArrayDim;i2++) { vDwr.Write(maX[i2]); }
                        break;
                    case nVarType.Str:
                        for(int i2=1;i2<=viArrayDim;i2++) { vDwr.Write(msX[i2]); }
                        break;
                    case nVarType.Fnt:
                        // Fonts are written as their gV.DataStr text, matching the string that
                        // LoadVarType reads.
                        for(int i2=1;i2<=viArrayDim;i2++) { vDwr.Write(gV.DataStr(mfntX[i2])); }
                        break;
                    default:
                        gM.UnexpectedCase("");
                        break;
                    }
                }
            }
            if(miNOpt>0) {
                SetObjects();
                vDwr.Write((byte)nVarType.Objects);
                vDwr.Write(miNOpt);
                for(int i=1;i<=miNOpt;i++) {
                    cOpt pObj=mOpt[i];
                    bool pbObjExist=pObj!=null;
                    vDwr.Write(pbObjExist);
                    if(pbObjExist) { pObj.Save(vDwr); }
                }
            } else {
                vDwr.Write((byte)0);
            }
        }

        /// <summary>
        /// Consumes one stored body without keeping it, for sub-object entries that have no target.
        /// The old-format branch is reported as unexpected but still reads the type count and the
        /// groups. The current branch follows Load's active flag, tag loop and nested entries.
        /// </summary>
        internal static void Skip(cDataReader vDrd) {
            if (vDrd.FileVersion < cOpt.miREQ_VERSION) {
                gM.UnexpectedCase("");
                int viVarTypeCount=vDrd.ReadInt32();
                gM.AssertTrue(miN_VAR_TYPE>=viVarTypeCount);
                for(int i=1;i<=viVarTypeCount;i++) {
                    SkipVarType((nVarType)i, vDrd);
                }
            } else {
                // A false active flag means the stored body ends here.
                if (!vDrd.ReadBool()) { return; }
                nVarType eIVarType = nVarType.None;
                while (true) {
                    byte zbyVarTypeOrEND = vDrd.ReadByte();
                    try { eIVarType = (nVarType)zbyVarTypeOrEND; }
                    catch { gM.UnexpectedCase(""); eIVarType = nVarType.Error; break; }
                    switch (eIVarType) {
                        case nVarType.None:
                        case nVarType.Objects:
                            goto EndDo;
                    }
                    SkipVarType(eIVarType, vDrd);
                }
                EndDo:
                if (eIVarType == nVarType.Objects) {
                    int viOptCount = vDrd.ReadInt32();
                    for (int i = 1; i <= viOptCount; i++) {
                        if (vDrd.ReadBool()) {//das Opt-Objekt exisitert
                            Skip(vDrd);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Reads and drops one group. Fonts are stored as strings, so they are skipped with
        /// ReadString.
        /// </summary>
        private static void SkipVarType(nVarType veVarType, cDataReader vDrd) {
            int viValues = vDrd.ReadInt32();
            if (viValues <= 0) { return; }
            switch (veVarType) {
            case nVarType.Bln:
                for (int i2 = 1; i2 <= viValues; i2++) { vDrd.ReadBool(); }
                break;
            case nVarType.Byt:
                for (int i2 = 1; i2 <= viValues; i2++) { vDrd.ReadByte(); }
                break;
            case nVarType.Sho:
                for (int i2 = 1; i2 <= viValues; i2++) { vDrd.ReadInt16(); }
                break;
            case nVarType.Int:
                for (int i2 = 1; i2 <= viValues; i2++) { vDrd.ReadInt32(); }
                break;
            case nVarType.Col:
                for (int i2 = 1; i2 <= viValues; i2++) { vDrd.ReadColor(); }
                break;
            case nVarType.Lng:
                for (int i2 = 1; i2 <= viValues; i2++) { vDrd.ReadInt64(); }
                break;
            case nVarType.Sng:
                for (int i2 = 1; i2 <= viValues; i2++) { vDrd.ReadSingle(); }
                break;
            case nVarType.Dbl:
                for (int i2 = 1; i2 <= viValues; i2++) { vDrd.ReadDouble(); }
                break;
            case nVarType.Dtm:
                for (int i2 = 1; i2 <= viValues; i2++) { vDrd.ReadDtm(); }
                break;
            case nVarType.Dec:
                for (int i2 = 1; i2 <= viValues; i2++) { vDrd.ReadDecimal(); }
                break;
            case nVarType.Chr:
                for (int i2 = 1; i2 <= viValues; i2++) { vDrd.ReadChar(); }
                break;
            case nVarType.Str:
                for (int i2 = 1; i2 <= viValues; i2++) { vDrd.ReadString(); }
                break;
            case nVarType.Fnt:
                for (int i2 = 1; i2 <= viValues; i2++) { vDrd.ReadString(); }
                break;
            default:
                gM.UnexpectedCase("");
                break;
            }
        }

		/// <summary>
		/// Empties the slots from..to, inclusive, of one kind. The count is to + 1 - from, so from
		/// 3 to 5 clears 3 slots. Numeric and bool slots use Array.Clear; colors get
		/// cColors.ClearColor(), dates gV.DtmMinValue, chars code 0, strings the empty string and
		/// fonts null.
		/// </summary>
		private void ClearArrayRange(nVarType veVarType, int viClearFrom, int viClearTo) {
			int iClearCount = viClearTo+1 - viClearFrom;
			switch (veVarType) {
			case nVarType.Bln:
				Array.Clear(mbX, viClearFrom, iClearCount);
				break;
			case nVarType.Byt:
				Array.Clear(myX, viClearFrom, iClearCount);
				break;
			case nVarType.Sho:
				Array.Clear(mhX, viClearFrom, iClearCount);
				break;
			case nVarType.Int:
				Array.Clear(miX, viClearFrom, iClearCount);
				break;
			case nVarType.Col:
				for (int i = viClearFrom; i <= viClearTo; i++) { moX[i] = cColors.ClearColor(); }
				break;
			case nVarType.Lng:
				Array.Clear(mlX, viClearFrom, iClearCount);
				break;
			case nVarType.Sng:
				Array.Clear(mfX,viClearFrom,iClearCount);
				break;
			case nVarType.Dbl:
				Array.Clear(mdX, viClearFrom, iClearCount);
				break;
			case nVarType.Dtm:
				for (int i = viClearFrom; i <= viClearTo; i++) { mtX[i] = gV.DtmMinValue; }
				break;
			case nVarType.Dec:
				Array.Clear(mdecX, viClearFrom, iClearCount);
				break;
			case nVarType.Chr:
				for (int i = viClearFrom; i <= viClearTo; i++) { maX[i] = (char)0; }
				break;
			case nVarType.Str:
				for (int i = viClearFrom; i <= viClearTo; i++) { msX[i] = ""; }
				break;
			case nVarType.Fnt:
				for (int i = viClearFrom; i <= viClearTo; i++) { mfntX[i] = null; }
				break;
			default:
				gM.UnexpectedCase("");
				break;
			}
		}
		/// <summary>
		/// Escapes the characters the string form reserves: separator codes 1-3, the escape char
		/// 0x04 itself, char 0, char 26 and the double quote each become 0x04 plus a code
		/// character. For example, 'A', 0x02, 'B' becomes 'A', 0x04, '2', 'B'. This way NextString
		/// and NextVersion do not split a value at a character inside it.
		/// </summary>
		private static string IOText(string vsText)
		{
			StringBuilder vsb = new StringBuilder();
			string vsSource = vsText;
			for (int i = 0; i < vsSource.Length; i++)
			{
				char vzCharOfSource = vsSource[i];
				switch (vzCharOfSource)
				{
					case maGroupSep1_OLD: vsb.Append(maESC).Append('1'); break;
					case maGroupSep2_OLD: vsb.Append(maESC).Append('2'); break;
					case maGroupSep3_OLD: vsb.Append(maESC).Append('3'); break;
					case maESC: vsb.Append(maESC).Append('4'); break;
					case '\0': vsb.Append(maESC).Append('a'); break;
					case (char)26: vsb.Append(maESC).Append('b'); break;
					case '\"': vsb.Append(maESC).Append('c'); break;
					default: vsb.Append(vzCharOfSource); break;
				}
			}
			return vsb.ToString();
		}
		/// <summary>
		/// Reverses IOText: text between escapes is copied as is, and each 0x04 plus its code
		/// character becomes the original character, moving past both. An unknown code is reported
		/// and replaced by char 0.
		/// </summary>
		private static string IOTextRestore(string vsText)
		{
			StringBuilder vsb = new StringBuilder();
			string vsSource = vsText;
			for (int pos = 0; pos < vsSource.Length; )
			{
				int pNextESC = vsSource.IndexOf(maESC, pos);
				if (pNextESC < 0) { vsb.Append(vsSource.Substring(pos)); break; }
				if (pNextESC > pos) { vsb.Append(vsSource.Substring(pos, pNextESC - pos)); }
				switch (vsSource[pNextESC + 1])
				{
					case '1': vsb.Append(maGroupSep1_OLD); break;
					case '2': vsb.Append(maGroupSep2_OLD); break;
					case '3': vsb.Append(maGroupSep3_OLD); break;
					case '4': vsb.Append(maESC); break;
					case 'a': vsb.Append('\0'); break;
					case 'b': vsb.Append((char)26); break;
					case 'c': vsb.Append('\"'); break;
					default: gM.UnexpectedCase(""); vsb.Append('\0'); break;
				}
				pos = pNextESC + 2;
			}
			return vsb.ToString();
		}
		/// <summary>
		/// Makes this object take over the source's values. The source first writes its state into
		/// its arrays, and slots 1..n of each kind are copied here. Then ReadFromArrays and
		/// SetObjects run, and paired non-null sub-objects copy recursively. Count mismatches are
		/// only reported, and copying still uses this object's counts. Fonts are copied as
		/// references, so both objects hold the same Font instances.
		/// </summary>
		protected virtual void CopyFrom(cOpt vSource)
        {//Clone nicht implementiert, daher hier (für die Wiederverwendung in den affektierten Objekten) 'implementiert'
            ClearArrays();
            vSource.WriteToArrays();

            for (int i = 1; i <= miN_VAR_TYPE; i++)
            {
                if (miNValue[i] != vSource.miNValue[i])
                {
                    gM.UnexpectedCase("");
                }
            }
            if (miNOpt != vSource.miNOpt)
            {
                gM.UnexpectedCase("");
            }

            Array.Copy(vSource.mbX, 1, mbX, 1, miNValue[(int)nVarType.Bln]);
            Array.Copy(vSource.myX, 1, myX, 1, miNValue[(int)nVarType.Byt]);
            Array.Copy(vSource.mhX, 1, mhX, 1, miNValue[(int)nVarType.Sho]);
            Array.Copy(vSource.miX, 1, miX, 1, miNValue[(int)nVarType.Int]);
            Array.Copy(vSource.moX, 1, moX, 1, miNValue[(int)nVarType.Col]);
            Array.Copy(vSource.mlX, 1, mlX, 1, miNValue[(int)nVarType.Lng]);
            Array.Copy(vSource.mfX, 1, mfX, 1, miNValue[(int)nVarType.Sng]);
            Array.Copy(vSource.mdX, 1, mdX, 1, miNValue[(int)nVarType.Dbl]);
            Array.Copy(vSource.mtX, 1, mtX, 1, miNValue[(int)nVarType.Dtm]);
            Array.Copy(vSource.mdecX, 1, mdecX, 1, miNValue[(int)nVarType.Dec]);
            Array.Copy(vSource.maX, 1, maX, 1, miNValue[(int)nVarType.Chr]);
            Array.Copy(vSource.msX, 1, msX, 1, miNValue[(int)nVarType.Str]);
            Array.Copy(vSource.mfntX, 1, mfntX, 1, miNValue[(int)nVarType.Fnt]);

            // ReadFromArrays gets V6 and 40143 as its version pair, as in Clear.
            ReadFromArrays(gM.nVersion.V6, 40143); SetObjects(); vSource.SetObjects();
            for (int i = 1; i <= miNOpt; i++)
            {
                cOpt A = mOpt[i];
                cOpt B = vSource.mOpt[i];
                if (A != null && B != null)
                {
                    A.CopyFrom(B);
                }
            }
            // The active flag is taken last, after all values.
            mbIsActive = vSource.mbIsActive;
        }
        /// <summary>
        /// Compares value contents. Both sides clear their arrays and refill them through
        /// WriteToArrays, so stale slots do not affect the result. Counts, each slot and the
        /// sub-objects must match pairwise, and a null on only one side is unequal. mbIsActive is
        /// not compared.
        /// </summary>
        protected virtual bool IsEqualTo(cOpt vComp)
        {
            ClearArrays(); WriteToArrays(); vComp.ClearArrays(); vComp.WriteToArrays();
            for (int i = 1; i <= miN_VAR_TYPE; i++)
            {
                if (miNValue[i] != vComp.miNValue[i]) return false;
            }

            #region deprecated!?
            if (miNOpt != vComp.miNOpt) return false;
            #endregion

            for (int i = 1; i <= miNValue[(int)nVarType.Bln]; i++)
            {
                if (mbX[i] != vComp.mbX[i]) return false;
            }
            for (int i = 1; i <= miNValue[(int)nVarType.Byt]; i++)
            {
                if (myX[i] != vComp.myX[i]) return false;
            }
            for (int i = 1; i <= miNValue[(int)nVarType.Sho]; i++)
            {
                if (mhX[i] != vComp.mhX[i]) return false;
            }
            for (int i = 1; i <= miNValue[(int)nVarType.Int]; i++)
            {
                if (miX[i] != vComp.miX[i]) return false;
            }
            for (int i = 1; i <= miNValue[(int)nVarType.Col]; i++)
            {
                if (moX[i] != vComp.moX[i]) return false;
            }
            for (int i = 1; i <= miNValue[(int)nVarType.Lng]; i++)
            {
                if (mlX[i] != vComp.mlX[i]) return false;
            }
            for (int i = 1; i <= miNValue[(int)nVarType.Sng]; i++)
            {
                if (mfX[i] != vComp.mfX[i]) return false;
            }
            for (int i = 1; i <= miNValue[(int)nVarType.Dbl]; i++)
            {
                if (mdX[i] != vComp.mdX[i]) return false;
            }
            for (int i = 1; i <= miNValue[(int)nVarType.Dtm]; i++)
            {
                if (mtX[i] != vComp.mtX[i]) return false;
            }
            for (int i = 1; i <= miNValue[(int)nVarType.Dec]; i++)
            {
                if (mdecX[i] != vComp.mdecX[i]) return false;
            }
            for (int i = 1; i <= miNValue[(int)nVarType.Chr]; i++)
            {
                if (maX[i] != vComp.maX[i]) return false;
            }
            for (int i = 1; i <= miNValue[(int)nVarType.Str]; i++)
            {
                if (msX[i] != vComp.msX[i]) return false;
            }
            for (int i = 1; i <= miNValue[(int)nVarType.Fnt]; i++)
            {
                if (mfntX[i] != vComp.mfntX[i]) return false;
            }

            SetObjects(); vComp.SetObjects();
            for (int i = 1; i <= miNOpt; i++)
            {
                cOpt A = mOpt[i];
                cOpt B = vComp.mOpt[i];
                if (A == null != (B == null)) return false;
                if (A != null && B != null && !A.IsEqualTo(B)) return false;
            }

            return true;
        }
        ////OPTMNG
        private class cOptStringWriter {
            private char aGroupSep;
            private StringBuilder sbRet;

            internal cOptStringWriter(char vaGroupSep) {
                aGroupSep=vaGroupSep;
                sbRet=new StringBuilder();
            }

            internal void Write(bool vbValue) { sbRet.Append(gV.DataStr(vbValue)); }
            internal void Write(byte vyValue) { sbRet.Append(gV.DataStr(vyValue)).Append(aGroupSep); }
            internal void Write(short vhValue) { sbRet.Append(gV.DataStr(vhValue)).Append(aGroupSep); }
            internal void Write(int viValue) { sbRet.Append(gV.DataStr(viValue)).Append(aGroupSep); }
            internal void Write(System.Drawing.Color voValue) { sbRet.Append(gV.DataStr(voValue)).Append(aGroupSep); }
            internal void Write(long vlValue) { sbRet.Append(gV.DataStr(vlValue)).Append(aGroupSep); }
            internal void Write(float vfValue) { sbRet.Append(gV.DataStr(vfValue)).Append(aGroupSep); }
            internal void Write(double vdValue) { sbRet.Append(gV.DataStr(vdValue)).Append(aGroupSep); }
            internal void Write(DateTime vtValue) { sbRet.Append(gV.DataStr(vtValue)).Append(aGroupSep); }
            internal void Write(decimal vdecValue) { sbRet.Append(gV.DataStr(vdecValue)).Append(aGroupSep); }
            internal void Write(char vaValue) { sbRet.Append(gV.DataStr(vaValue)).Append(aGroupSep); }
            internal void Write(string vsValue) { sbRet.Append(IOText(vsValue)).Append(aGroupSep); }
            internal void Write(System.Drawing.Font vfntValue) { sbRet.Append(IOText(gV.DataStr(vfntValue))).Append(aGroupSep); }

            internal string Result { get { return sbRet.ToString(); } }
        }

        /// <summary>
        /// Cursor over one string. mkSep is the index of the last consumed separator or bool
        /// character, and mkStart is the start of the next field. The constructor reads the header
        /// version fields, which also fixes maGroupSep for all later fields.
        /// </summary>
        private class cOptStringReader
        {// Methoden- und Propertynamenkonventionen wie in der Klasse IOD.VarOfSu1
            private string msSum;                            // Variable msSummary in Klasse VarOfSu1
            private int mkSep;                               // Variable mkSep in Klasse VarOfSu1 
            private int mkStart;                             // Variable mkStart in Klasse VarOfSu1 
            private char maGroupSep;                             // Variable mGroupSep in Klasse VarOfSu1
            private string msReqVersion;              // Property ReqVersion access only in Klasse VarOfSu1
            private string msFileVersion;             // Property FileVersion access only in Klasse VarOfSu1

            internal cOptStringReader(gM.nVersion veVersion, string vsSum)
            {// Kovention wie bei Klasse VarOfSu1
                msSum = vsSum;
                mkSep = -1;
                mkStart = 0;
                msReqVersion = NextVersion();
                // V2 strings have only one version field, so FileVersion repeats ReqVersion.
                msFileVersion = veVersion == gM.nVersion.V2 ? msReqVersion : NextVersion();
            }
            internal string ReqVersion { get { return msReqVersion; } }             // in Klasse VarOfSu1
            internal string FileVersion { get { return msFileVersion; } }            // in Klasse VarOfSu1
            internal char GroupSep { get { return maGroupSep; } }                     // Property GroupSep access privat in Klasse VarOfSu1
            /// <summary>
            /// Scans forward from the last separator to the next character with code 3 or lower, or
            /// to the end, and returns the text before it; that character becomes maGroupSep. For
            /// example, "40143" followed by 0x01 returns "40143" and sets the separator to 0x01. At
            /// the end of the string it returns an empty string and leaves char 0.
            /// </summary>
            private string NextVersion()
            {
                maGroupSep = (char)0;
                if (mkSep >= msSum.Length) return "";
                char zbyGroupSep = (char)0;
                do
                {
                    mkSep++;
                    if (mkSep >= msSum.Length) { zbyGroupSep = (char)0; break; }
                    zbyGroupSep = msSum[mkSep];
                } while (zbyGroupSep > 3);
                maGroupSep = zbyGroupSep;
                string sRet = mkStart < mkSep ? msSum.Substring(mkStart, mkSep - mkStart) : "";
                mkStart = mkSep + 1;
                return sRet;
            }

            internal bool ReadBool() {
                return gV.DataBln(NextBool());
            }
            internal void ReadEndOfBoolArray_OLD() {
                SkipChar();
            }
            /// <summary>
            /// Takes the single character after the cursor as the bool text and moves the cursor
            /// onto it, so the next field starts right after. Near the end of the string it returns
            /// an empty string.
            /// </summary>
            internal string NextBool()                                             // in Klasse VarOfSu1
            {
                if (mkSep >= msSum.Length) return "";
                mkSep++; mkStart = mkSep + 1;
                if (mkSep >= msSum.Length - 1) return "";
                return msSum[mkSep].ToString();
            }
            /// <summary>
            /// Advances past one character without returning it.
            /// </summary>
            internal void SkipChar()                          // Methode SkipChar() in Klasse VarOfSu1
            {
                mkSep++; mkStart = mkSep + 1;
            }

            /// <summary>
            /// Each typed read parses the next separator-delimited field with the matching gV
            /// helper.
            /// </summary>
            internal byte ReadByte() {
                return gV.DataByt(NextString(), 0);
            }
            internal short ReadInt16() {
                return gV.DataSho(NextString(), 0);
            }
            internal int ReadInt32() {
                return gV.DataInt(NextString(), 0);
            }
            internal Color ReadColor() {
                return gV.DataCol(NextString());
            }
            internal long ReadInt64() {
                return gV.DataLng(NextString(), 0L);
            }
            internal float ReadSingle() {
                return gV.DataSng(NextString(), 0f);
            }
            internal double ReadDouble() {
                return gV.DataDbl(NextString(), 0d);
            }
            internal DateTime ReadDateTime() {
                return gV.DataDtm(NextString());
            }
            internal decimal ReadDecimal() {
                return gV.DataDec(NextString(), decimal.Zero);
            }
            internal char ReadChar() {
                return gV.DataChr(NextString());
            }
            internal string ReadString() {
                return NextString();
            }
            internal Font ReadFont(int viFileVersion) {
                return gV.DataFnt(NextString(), viFileVersion);
            }
            /// <summary>
            /// Returns the next field, from mkStart up to the next maGroupSep or the end of the
            /// string, unescaped by IOTextRestore. Empty fields and reads past the end give an
            /// empty string.
            /// </summary>
            internal string NextString()                                            // in Klasse VarOfSu1
            {
                if (mkSep >= msSum.Length) return "";
                mkSep = msSum.IndexOf(maGroupSep, mkSep + 1);
                if (mkSep < 0) mkSep = msSum.Length;
                string sRet = mkStart < mkSep ? IOTextRestore(msSum.Substring(mkStart, mkSep - mkStart)) : "";
                mkStart = mkSep + 1;
                return sRet;
            }
        }

        /// <summary>
        /// Mode stored per instance, used by PrepareLoad and by the V2 readers.
        /// </summary>
        protected enum nLoadPreparation
        {
            Clear = 0,
            SetPrefs = 1,
            Keep = 2,
        }

        /// <summary>
        /// Selects the separator for older data: levels 0 to 3 map to the characters with codes 0
        /// to 3.
        /// </summary>
        protected enum nSepLevel_OLD
        {
            L0_DEPRECATED = 0,
            L1 = 1,
            L2 = 2,
            L3 = 3,
        }

        /// <summary>
        /// The numbers are the tag bytes in stored data and the indices into miNValue. The
        /// fixed-order loops run 1..13 by number, not by the constructor's parameter order, so
        /// renumbering would misread existing data. None (0) ends a body, Objects (255) starts the
        /// sub-object part, and Error only marks a failed cast.
        /// </summary>
        private enum nVarType
        {
            Error = -1,
            None = 0,
            Bln = 1,
            Sho = 2,
            Int = 3,
            Sng = 4,
            Str = 5,
            Byt = 6,
            Col = 7,
            Lng = 8,
            Dbl = 9,
            Dtm = 10,
            Dec = 11,
            Chr = 12,
            Fnt = 13,
            Objects = 255,
        }
    }
}
