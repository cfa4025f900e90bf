/*
 * Drives a smart-mobile preview that can be stepped through one entry at a time. PrepareShow must
 * run first: it takes the selection and smart-mobile object from cShowArgs and builds a new
 * preview with the fixed entry count. CreatePreview then runs the smart-mobile object to fill that
 * preview and marks it created. Until then, moving, painting and the CanMove properties do nothing
 * or report false. Moving clamps a shared current index and passes the chosen item, or a clear
 * when there is none, to the smart-mobile object.
 */
using System;
using System.Drawing;

using Vok.Core.VF;

namespace Vok.Core.Export.Video
{
    public class uSmartMobilePreview
    {
        private cSession mSession;
        private cUI mUI;

        private const int miENTRY_COUNT = 20;

        public uSmartMobilePreview(cSession vSession)
        {
            mSession = vSession;
            mUI = mSession.mUI;
        }

        public void New2()
        {
        }

        private cSelection mSelection;
        private cSmartMobile mSmartMobile;
        private cSmartMobilePreview mPreview;

        private bool mbPreviewCreated;
        /// <summary>
        /// Index into mPreview.mItems; PrepareShow does not reset it, so CurItem and painting
        /// bounds-check it.
        /// </summary>
        private int mjCurItem;

        public void PrepareShow(cShowArgs vArgs)
        {
            // A new preview counts as unfilled until CreatePreview completes.
            mbPreviewCreated = false;

            mSelection = vArgs.mSelection;
            mSmartMobile = vArgs.mSmartMobile;

            mPreview = new cSmartMobilePreview(miENTRY_COUNT);
        }

        public int EntryCount
        {
            get { return miENTRY_COUNT; }
        }

        public void CreatePreview()
        {
            // The flag is set only after Start returns, so if Start throws, the preview stays
            // marked as not created.
            mSmartMobile.Start(null, mSelection, mPreview);

            mbPreviewCreated = true;
        }

        public void Cancel()
        {
            // The run is cancelled only if creation never completed, but the preview is cleared in
            // either case.
            if (!mbPreviewCreated)
            {
                mSmartMobile.Cancel();
            }

            mSmartMobile.PreviewClear();
        }

        public void ImgHint_Click()
        {
            mSession.mHelp.ShowHint(mSession, false);
        }

        public class cShowArgs
        {
            internal cAct mAct { get; private set; }

            internal cSelection mSelection { get; private set; }

            internal cSmartMobile mSmartMobile { get; private set; }

            public int TotalPicSizeX
            {
                get { return mSmartMobile.miTotalPicSizeX; }
            }

            public int TotalPicSizeY
            {
                get { return mSmartMobile.miTotalPicSizeY; }
            }

            internal cShowArgs(cAct vAct, cSelection vSelection, cSmartMobile vSmartMobile)
            {
                mAct = vAct;
                mSelection = vSelection;
                mSmartMobile = vSmartMobile;
            }
        }

        public enum nMove
        {
            First,
            Previous,
            Next_,
            Last,
        }

        /// <summary>
        /// Returns false without moving when no preview exists. With 5 items at index 4, Next_
        /// stays at 4, and Previous from 0 stays at 0. With 0 items, Next_ and Last give -1, so
        /// CurItem is null and the preview is cleared.
        /// </summary>
        public bool Move2(nMove veMove)
        {
            if (!mbPreviewCreated)
            {
                return false;
            }

            switch (veMove)
            {
                case nMove.First:
                    {
                        mjCurItem = 0;
                        break;
                    }
                case nMove.Previous:
                    {
                        mjCurItem = Math.Max(mjCurItem - 1, 0);
                        break;
                    }
                case nMove.Next_:
                    {
                        mjCurItem = Math.Min(mjCurItem + 1, mPreview.ItemCount - 1);
                        break;
                    }
                case nMove.Last:
                    {
                        mjCurItem = mPreview.ItemCount - 1;
                        break;
                    }
            }

            SetPreviewItem();

            return true;
        }

        /// <summary>
        /// Callers must only use this after creation; an out-of-range index yields a null item and
        /// clears the display.
        /// </summary>
        private void SetPreviewItem()
        {
            gM.AssertTrue(mbPreviewCreated);


            cSmartMobilePreviewItem loItem = this.CurItem;

            if (loItem == null)
            {
                mSmartMobile.PreviewClear();
            }
            else
            {
                mSmartMobile.PreviewSetEntry(loItem);
            }
        }

        public bool CanMoveToPrevious
        {
            get
            {
                return mbPreviewCreated && mPreview.ItemCount > 0 && mjCurItem > 0;
            }
        }

        public bool CanMoveToNext
        {
            get
            {
                return mbPreviewCreated && mPreview.ItemCount > 0 && mjCurItem < mPreview.ItemCount - 1;
            }
        }

        public cSmartMobilePreviewItem CurItem
        {
            get
            {
                // Null covers both a preview that was never created and an index outside the
                // items, such as -1 after moving on an empty preview.
                if (!mbPreviewCreated || mjCurItem < 0 || mjCurItem >= mPreview.ItemCount)
                {
                    return null;
                }

                return mPreview.mItems[mjCurItem];
            }
        }

        public void PicCanvas_Paint(Graphics g)
        {
            if (!mbPreviewCreated)
            {
                return;
            }

            // Painting is skipped when there is no current item, for example when the preview is
            // empty.
            if (mjCurItem < 0 || mjCurItem >= mPreview.ItemCount)
            {
                return;
            }

            mSmartMobile.Paint(g);
        }
    }
}
