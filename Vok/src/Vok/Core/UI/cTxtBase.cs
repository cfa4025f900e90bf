/*
 * Base for text-box wrappers, where subclasses supply the text, the Enter action and key stepping,
 * and their Validating implementations finish by calling ValidatingDone to notify the optional
 * callback.
 */
namespace Vok.Core.UI {
  public abstract class cTxtBase {

    public delegate void Validated();

    private Validated mdelValidated;

    public enum nKey : int {
      None = 0, MinValue, SubLargeStep, SubSmallStep, AddSmallStep, AddLargeStep, MaxValue
    }

    protected abstract string Text { get; set; }
    protected abstract void Enter();
    public abstract void Validating();
    protected internal abstract bool KeyDown(nKey veKey);

    /// <summary>
    /// The callback is optional; ValidatingDone skips it when null.
    /// </summary>
    internal cTxtBase(Validated vdelValidated = null) {
      mdelValidated = vdelValidated;
    }

    protected void ValidatingDone() {
      if (mdelValidated != null) mdelValidated();
    }
  }
}
