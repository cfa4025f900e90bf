/*
 * Holds one wiki login (base URL, user name and password) and stores it through cDataWriter and
 * cDataReader. On save, each of the three strings is passed through the WikiAccount crypt type,
 * and on load it is reversed in the same order. Matches hands the URL comparison to
 * cWikiRef.BaseUrlsMatch.
 */
namespace Vok.Core.Online.Wiki {
  /// <summary>
  /// URL, Name, Password
  /// </summary>
public class cWikiAccount {
    internal const int
  miREQ_VERSION = 30000;
    
    public string
  msWikiBaseUrl, msUserName, msPassword;
    
    internal
cWikiAccount(string vsWikiBaseUrl, string vsUserName, string
  vsPassword) {
      msWikiBaseUrl = vsWikiBaseUrl;
      msUserName = vsUserName;
      msPassword = vsPassword;
    }
    internal cWikiAccount(
  cDataReader vDrd) { Load(vDrd); }
    internal void Save(
  cDataWriter vDwr) {
      vDwr.Write(Access.cCrypt.Crypt(Access.cCrypt.nType.
        WikiAccount, msWikiBaseUrl));
      vDwr.Write(Access.cCrypt.Crypt(Access.cCrypt.nType.
        WikiAccount, msUserName));
      vDwr.Write(Access.cCrypt.Crypt(Access.cCrypt.nType.
        WikiAccount, msPassword));
    }
/// <summary>
/// Reads the three strings in the exact order Save wrote them (URL, user name, password).
/// Reordering either method alone would swap the fields in stored data.
/// </summary>
private void Load(cDataReader vDrd) {
      
      msWikiBaseUrl = Access.cCrypt.
        DeCrypt(Access.cCrypt.nType.WikiAccount, vDrd.ReadString());
      msUserName = Access.cCrypt.DeCrypt(
        Access.cCrypt.nType.WikiAccount, vDrd.ReadString());
      msPassword = Access.cCrypt.DeCrypt(
        Access.cCrypt.nType.WikiAccount, vDrd.ReadString());
    }
    internal bool Matches(string
  vsBaseUrl) {
      return cWikiRef.BaseUrlsMatch(vsBaseUrl, msWikiBaseUrl);
    }
    internal void ClearUserNameAndPassword() { msUserName = ""; msPassword = ""; }
  }
}
