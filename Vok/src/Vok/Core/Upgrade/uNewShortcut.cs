/*
 * Supports choosing a replacement shortcut for a user during an upgrade. PrepareShow must be
 * called before OK, because OK reads the stored show arguments. OK rejects a shortcut that already
 * exists as a directory under the user directory, with a message chosen by the case type, and
 * otherwise stores it as Result. cShowArgs carries the old and new shortcuts, the user name and
 * the reason, and builds the prompt text.
 */
using System;

namespace Vok.Core.Upgrade
{
  public class uNewShortcut
  {
    cSession mSession;
    cUI mUI;

    cShowArgs mShowArgs;
    string msResult;

    public uNewShortcut(cSession vSession)
    {
      mSession = vSession;
      mUI = mSession.mUI;
    }

    public string Result
    {
      get { return msResult; }
    }

    public void New2()
    {

    }
    public void PrepareShow(cShowArgs vArgs)
    {
      mShowArgs = vArgs;
      // Resetting Result to empty keeps a value accepted earlier from carrying over into this
      // showing.
      msResult = "";
    }
    public bool OK(string vsNewShortcut)
    {
      // test: new shortcut already exists:
      if (gIO.DiryExists(gM.mInstallInfo.msDiryUser, vsNewShortcut))
      {
        // For ShortcutExists the wording says this shortcut is reserved too, since the user's old
        // one was already taken.
        switch (mShowArgs.Type)
        {
          case nType.ShortcutExists:
            mUI.MsgBoxWithProgramTitle(mUI.Res(2406, "Dieses Kürzel ist auch schon reserviert!"));
            break;
          default:
            mUI.MsgBoxWithProgramTitle(mUI.Res(2407, "Dieses Kürzel existiert bereits!"));
            break;
        }
        return false;
      }
      //new short cut is ok:
      msResult = vsNewShortcut;
      return true;
    }
    public bool CharIsInvalid(char vaChar)
    {
      return gIO.IsInvalidFileNameChar(vaChar, true, false);
    }

    //********* helper classes:
    public class cShowArgs
    {
      public string OldUserShortcut { get; private set; }
      public string NewUserShortcut { get; private set; }
      public string UserName { get; private set; }
      internal nType Type { get; private set; }

      internal cShowArgs(string vsUserScOld, string vsUserScNew, string vsUserName, nType veType)
      {
        OldUserShortcut = vsUserScOld;
        NewUserShortcut = vsUserScNew;
        UserName = vsUserName;
        Type = veType;
      }
      public string Info(cUI vUI)
      {
        string s = "";
        // Only ShortcutInvalid and ShortcutExists add a reason sentence with a trailing space; any
        // other value yields just the request line.
        switch (Type)
        {
          case nType.ShortcutInvalid:
            s = gV.Tx(vUI.Res(2408, "Das Kürzel von ~1 enthält Zeichen, die in der neuen Programmversion nicht mehr erlaubt sind."),
              UserName) + " ";
            break;
          case nType.ShortcutExists:
            s = gV.Tx(vUI.Res(2409, "Das Kürzel von ~1 ist bereits reserviert."), UserName) + " ";
            break;
        }
        s += gV.Tx(vUI.Res(2410, "Bitte geben Sie ein neues Kürzel für ~1 ein!"), UserName);
        return s;
      }
    }
    internal enum nType
    {
      /// <summary>
      /// ShortcutExists gets the value 2 by implicit numbering after 1.
      /// </summary>
      ShortcutInvalid = 1, ShortcutExists
    }

  }
}
