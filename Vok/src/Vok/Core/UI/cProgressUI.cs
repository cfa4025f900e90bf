/*
 * Abstract progress display that keeps a percentage value and a tooltip text. Each setter calls
 * its abstract hook only when the stored value actually changes, so repeated equal assignments
 * cost nothing. AllowPaint is a flag that Dispose turns off.
 */
namespace Vok.Core.UI
{
  public abstract  class cProgressUI
  {
    private double mdValue;
    private string msToolTipText;

    private bool mbAllowPaint;

    public abstract bool PicVisible
    {
      get;
      set;
    }

    protected cProgressUI(bool vbAllowPaint)
    {
      mbAllowPaint = vbAllowPaint;
    }

    public bool AllowPaint
    {
      get { return mbAllowPaint; }
      set { mbAllowPaint = value; }
    }
    public double Value
    {
      get { return mdValue; }
      set
      {
        // The comparison and the stored value both use the result of gV.MinMaxDbl with bounds 0
        // and 100, so ValueChanged sees that result.
        value = gV.MinMaxDbl(value, 0, 100);
        if (mdValue == value)
        {
          return;
        }

        mdValue = value;
        ValueChanged();
      }
    }
    protected internal string ToolTipText
    {
      get { return msToolTipText; }
      set
      {
        if (value == msToolTipText)
        {
          return;
        }

        msToolTipText = value;
        ToolTipTextChanged();
      }
    }

    protected abstract void ValueChanged();
    protected abstract void ToolTipTextChanged();

    protected internal virtual void Dispose()
    {
      // Dispose here only turns painting off; overrides can release more.
      mbAllowPaint = false;
    }
  }
}
