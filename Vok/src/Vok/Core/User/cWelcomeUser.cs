/*
 * Describes one known user on the welcome screen by shortcut, name, first login and last logout.
 * Users whose names compare equal are marked by CheckTwin and then show a distinguishing part of
 * their shortcut. The nested comparer orders users by name and then by shortcut, using gV.StrCompT
 * for both.
 */
using System;
using System.Collections.Generic;

namespace Vok.Core.User
{
  public class cWelcomeUser
  {
    private string msShortcut;
    private string msName;
    private DateTime mtFirstLogin;
    private DateTime mtLastLogout;
    private bool mbNameIsUnique;

    public string Name { get { return msName; } }

    public string Shortcut { get { return msShortcut; } }
    
    internal bool WasLoggedOutMoreCurrentlyThan(cWelcomeUser vOtherUser)
    {
      return mtLastLogout > vOtherUser.mtLastLogout;
    }

    internal cWelcomeUser( string vsShortcut, string vsName, DateTime vtFirstLogin, DateTime vtLastLogout)
    {
      msShortcut = vsShortcut;
      msName = vsName;
      mtFirstLogin = vtFirstLogin;
      mtLastLogout = vtLastLogout;
      // A user counts as unique until CheckTwin finds another user with the same name.
      mbNameIsUnique = true;
    }

    public override string ToString()
    {
      // Example: name Anna, shortcut Anna B, not unique. The shortcut starts with the name, so the
      // trimmed rest B is used, giving Anna (B). If the shortcut does not start with the name, the
      // whole shortcut goes in brackets.
      if (mbNameIsUnique || msName == msShortcut)
        return msName;
      string lsName = msShortcut;
      if (gV.StrBeginsWithT(msShortcut, msName) && msShortcut.Length > msName.Length)
      {
        lsName = msShortcut.Substring(msName.Length).TrimStart();
      }
      return gV.Tx("~1 (~2)", msName, lsName);
    }

    internal void CheckTwin(cWelcomeUser vOtherUser)
    {
      // Both users are marked so that each shows its shortcut; the list calls this on neighbours
      // after sorting.
      if (gV.StrCompT(msName, vOtherUser.msName) == 0)
      {
        vOtherUser.mbNameIsUnique = false;
        mbNameIsUnique = false;
      }
    }


    internal class cSortComparer: IComparer<cWelcomeUser>
    {
      public int Compare(cWelcomeUser x, cWelcomeUser y)
      {
        int liComp = gV.StrCompT(x.msName, y.msName);
        if (liComp != 0)
          return liComp;
        return gV.StrCompT(x.msShortcut, y.msShortcut);
      }
    }
  }
}
