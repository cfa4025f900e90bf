namespace Vok.GUI.Win.Editing
{
    /// <summary>Values of the edit options mhLayoutWrd and mhLayoutPhr, in the order of their
    /// combo boxes in wEditOpt ("Immer nebeneinander#Möglichst untereinander#Immer untereinander").</summary>
    internal static class cEdit
    {
        internal enum nLayout
        {
            Horiz,
            BestLvl2Stys,
            Vert,
        }
    }
}
