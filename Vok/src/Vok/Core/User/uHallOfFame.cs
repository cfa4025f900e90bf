/*
 * Builds hall-of-fame rankings from every user account found under the installation's user folder.
 * PrepareShow loads each account's V6 user file, converts it to a cHallOfFameUser, then creates
 * six disciplines over that shared list. Discipline returns one of them by index and relies on
 * PrepareShow having run first.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace Vok.Core.User
{
public class uHallOfFame
{
    private cSession mSession; // readonly
    private cUI      mUI;      // readonly

    /// <summary>
    /// Upper limit on ranks per discipline.
    /// </summary>
    private const int miRANK_COUNT_MAX = 100;
    
    private List<cHallOfFameUser>   mUsers = new List<cHallOfFameUser>();
    private cHallOfFameDiscipline[] mDisciplines = new cHallOfFameDiscipline[6];
    
    
    public class cShowArgs
    {
        internal cShowArgs()
        {
        } //New
    } //cShowArgs
    
    
    public uHallOfFame(cSession vSession)
    {
        mSession = vSession;
        mUI      = mSession.mUI;
        
        mUsers.Clear();
    } //New
    
    
    public void New2()
    {
    } //New2


    public bool PrepareShow(cShowArgs vArgs)
    {
        string[] sPthSubDirectories;
        string sPthUserCif;
        cUser oUser2;
        cHallOfFameUser oUserHofF;
        int jRankCount, j;
        
        // Cleared on every call so that repeated shows do not list users twice.
        mUsers.Clear();
        
        sPthSubDirectories = null;
        
        if (gIO.DiryExists(gM.mInstallInfo.msDiryUser))
            {sPthSubDirectories = Directory.GetDirectories(gM.mInstallInfo.msDiryUser);}
        // Returns false, without building disciplines, when the user folder is missing or has no
        // subfolders.
        if (sPthSubDirectories == null || sPthSubDirectories.Length == 0) return false;
        
        // Alle vorhandenen Anwender des User-Verzeichnisses (Einstellungsverzeichnes) einlesen
        foreach (string sPthSubDirectoriesLoopVariable in sPthSubDirectories)
        {
            sPthUserCif = gIO.PthCombine(gIO.DiryCombine(sPthSubDirectoriesLoopVariable,
                                                         cInstallInfo.FolderNameData(gM.nVersion.V6)),
                                         cFile.FileName(gM.nVersion.V6, cFile.nType.User));
            
            if (gIO.FileExists(sPthUserCif))
            {
                oUser2 = new cUser(gM.mInstallInfo);
                
                // Only users whose Load returns 0 are listed; each cUser is disposed after use
                // either way.
                if (oUser2.Load(gM.nVersion.V6, sPthUserCif, false, mUI) == 0)
                {
                    oUserHofF = oUser2.ToHallOfFameUser();
                    mUsers.Add(oUserHofF);
                }
                
                oUser2.Dispose();
            } //if
        } //foreach
        
        // Anzahl an Rängen je Disziplin (Anzahl der Anwender, mindestens 1, höchstens 100)
        jRankCount = gV.MinMaxInt(mUsers.Count, 1, miRANK_COUNT_MAX);
        
        // Example: 3 users give 3 ranks, no users give 1, and 250 users give 100.
        for (j = 0; j < 6; j++)
            mDisciplines[j] = new cHallOfFameDiscipline((cHallOfFameDiscipline.nType)j, jRankCount, mUsers);

        return true;
    } //PrepareShow
    
    
    public cHallOfFameDiscipline Discipline(int vjIndex)
    {
        gM.AssertTrue(mDisciplines != null);
        // Negative indexes map to 0; vjIndex must be below 6, and before PrepareShow the entries
        // are still null.
        return mDisciplines != null ? mDisciplines[Math.Max(vjIndex, 0)] : null;
    } //Discipline
} //uHallOfFame
}
