/*
 * Groups three enums naming back/continue actions, proceed targets and frame controls; the class
 * holds no state and its constructor does nothing.
 */
namespace Vok.Core.Frame {

public class cFrame {
  public enum nAction { Back, Continue }
  public enum nProceed { Cancel, ToTocSimple, ToCrit, ToTutUnit, FromTutEnd }
  public enum nGen { Cont, OK, Stat, Tipp, Tipps, Print, Solve, Input, Translation, Pause, Back, IpaQU, IpaAN, TextQU, TextAN, Upload, Refresh, TrazFullScreen }
  
  public cFrame() {
    }
  } // cFrame

} // namespace
