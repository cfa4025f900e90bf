/*
 * Draws a progress value as a row or column of filled blocks inside a PictureBox and mirrors the
 * value as a tooltip percentage. The Layout handler sizes the blocks from the box. ValueChanged
 * turns the value into a block count and repaints only when that count changes, and the Paint
 * handler draws that many blocks. The constructor hooks both handlers and runs the layout once
 * with null arguments, which the handler does not read; Dispose unhooks them.
 */
using System;
using Vok.Core;
using Vok.Core.UI;
using System.Windows.Forms;
using System.Drawing;

namespace Vok.GUI.Win;
internal class cProgressWin : cProgressUI
{
    private bool mbHorizontal;
    private PictureBox mpic;
    private ToolTip mToolTip;
    private int miPicW;
    private int miPicH;
    private int miRectW;
    private int miRectH;
    private float mfMRect;
    private SolidBrush mbruRect;
    private bool mbUseInvalidate;
    private int miRectCount;

    internal cProgressWin(PictureBox pic, bool vbHorizontal, ToolTip vToolTip, Color voForeColor, bool vbAllowPaint, bool vbUseInvalidate = false) : base(vbAllowPaint)
    {
        mpic = pic;
        mbHorizontal = vbHorizontal;
        mToolTip = vToolTip;
        mbruRect = new SolidBrush(voForeColor);
        mbUseInvalidate = vbUseInvalidate;
        pic.Layout += picProgress_Layout;
        pic.Paint += picProgress_Paint;
        picProgress_Layout(null, null);
    }

    protected override void Dispose()
    {
        base.Dispose();
        mpic.Layout -= picProgress_Layout;
        mpic.Paint -= picProgress_Paint;
    }

    private void picProgress_Layout(object sender, LayoutEventArgs e)
    {
        if (mpic == null)
        {
            gM.UnexpectedCase("");
            return;
        }

        // Blocks are 70% of the bar's thickness long, at least 1, and mfMRect is how many of them
        // fit: a 202x22 client area gives 200x20, blocks 14 wide and 200/14 ≈ 14.29.
        miPicW = mpic.ClientRectangle.Width - 2;
        miPicH = mpic.ClientRectangle.Height - 2;
        if (mbHorizontal == true)
        {
            miRectW = Math.Max((int)Math.Floor((double)miPicH * 0.7d), 1);
            miRectH = miPicH;
            if (miRectW > 0)
            {
                mfMRect = (float)(miPicW / (double)miRectW);
            }
        }
        else
        {
            miRectW = miPicW;
            miRectH = Math.Max((int)Math.Floor((double)miPicW * 0.7d), 1);
            if (miRectH > 0)
            {
                mfMRect = (float)(miPicH / (double)miRectH);
            }
        }
    }

    public override bool PicVisible
    {
        get
        {
            return mpic.Visible;
        }
        set
        {
            mpic.Visible = value;
        }
    }

    protected override void ValueChanged()
    {
        // Adding 0.9 before flooring rounds up unless the fraction is below 0.1: at Value 50 with
        // 14.29 blocks, 7.14 becomes 8.
        int iRectCount = (int)Math.Floor(mfMRect * (Value / 100d) + 0.9d);
        if (iRectCount != miRectCount)
        {
            miRectCount = iRectCount;
            // Invalidate queues a paint for later, while Refresh paints at once.
            if (mbUseInvalidate == true)
            {
                mpic.Invalidate();
            }
            else
            {
                mpic.Refresh();
            }
        }

        ToolTipText = gV.CultStr(Value, 0) + "%";
    }

    protected override void ToolTipTextChanged()
    {
        mToolTip.SetToolTip(mpic, ToolTipText);
    }

    private void picProgress_Paint(object sender, PaintEventArgs e)
    {
        // With AllowPaint false nothing is drawn, not even the background.
        if (AllowPaint == false)
        {
            return;
        }

        e.Graphics.Clear(mpic.BackColor);
        if (miRectCount == 0)
        {
            return;
        }

        int i;
        var loopTo = miRectCount;
        for (i = 1; i <= loopTo; i++)
        {
            if (mbHorizontal == true)
            {
                // Each block starts one block length further on and is 2 pixels shorter than that
                // length, which leaves a 2-pixel gap between blocks.
                e.Graphics.FillRectangle(mbruRect, 1 + (i - 1) * miRectW, 1, miRectW - 2, miRectH - 1);
            }
            else
            {
                e.Graphics.FillRectangle(mbruRect, 1, 1 + (i - 1) * miRectH, miRectW - 1, miRectH - 2);
            }
        }
    }
}
