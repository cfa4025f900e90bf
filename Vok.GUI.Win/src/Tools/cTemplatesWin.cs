/*
 * Mirrors the template list kept by cTemplates in a WinForms ListBox: each override pairs the base
 * change with the matching list box change, then sets the selection through gF.SetLst, so list box
 * indexes stay equal to template indexes.
 */
using System.Collections.Generic;
using System.Windows.Forms;
#pragma warning disable 109



using Vok.Core;
using Vok.Core.Tools;
using Vok.GUI.Win;

namespace Vok.GUI.Win.Tools
{
    class cTemplatesWin : cTemplates
    {
        private ListBox mlst;

        internal cTemplatesWin(ListBox vlst)
        {
            mlst = vlst;
        } // Konstruktor
        protected override cTemplate AddNew(int vjCopyFrom)
        {
            cTemplate vNew = base.AddNew(vjCopyFrom);
            // Add returns the index of the appended row, which becomes the new selection.
            int iNewIndex = mlst.Items.Add(vNew.NameInList);
            gF.SetLst(mlst, iNewIndex);

            return vNew;
        } // AddNew

        protected override void Remove(int vjTemp)
        {
            // The row is removed before the base call, and the selection then goes to the same
            // index, which now holds the following template.
            mlst.Items.RemoveAt(vjTemp);
            base.Remove(vjTemp);
            gF.SetLst(mlst, vjTemp);
        } // Remove


        protected override void FillList()
        {
            mlst.Items.Clear();
            foreach (cTemplate Temp in mTemplates)
                mlst.Items.Add(Temp);
            gF.SetLst(mlst, 0);
        }  // FillList

        protected override int MoveUp(int vjCurTemp)
        {
            int jNew = base.MoveUp(vjCurTemp);

            // If the base returns the same index, nothing moved and the list box is left as it is.
            if (jNew != vjCurTemp)
            {
                SwapItems(vjCurTemp, jNew);
                gF.SetLst(mlst, jNew);
            }
            return jNew;
        } // MoveUp

        protected override int MoveDown(int vjCurTemp)
        {
            int jNew = base.MoveDown(vjCurTemp);
            if (jNew != vjCurTemp)
            {
                SwapItems(vjCurTemp, jNew);
                gF.SetLst(mlst, jNew);
            }
            return jNew;
        } // MoveDown

        private void SwapItems(int vjItem1, int vjItem2)
        {
            // The first item is held as its gV.ObjStr text, so after a swap that row holds a
            // string rather than the original object.
            string siTemp = gV.ObjStr(mlst.Items[vjItem1], "", "");
            mlst.Items[vjItem1] = mlst.Items[vjItem2];
            mlst.Items[vjItem2] = siTemp;
        } // SwapItems
    } // cTemplatesWin

} // Namespace
