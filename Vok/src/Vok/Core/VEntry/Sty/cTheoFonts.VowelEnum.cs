/*
 * Names Greek letters, alpha through omega plus rho, with None first.
 */
namespace Vok.Core.VEntry.Sty {
  public partial class cTheoFonts {
    enum nVowel {
      None,
      Alpha,
      Epsilon,
      Eta,
      Iota,
      Omikron,
      Upsilon,
      Omega,
      Rho
    }
  }
}
