using System;
using System.Drawing;
using System.Windows.Forms;
using Vok.Core.Training.Memo;

namespace Vok.GUI.Win.Training.Memo {
  /// <summary>
  /// One player's slot on the memo form: name, pairs found and points as labels, and the buttons
  /// to log in and out.
  /// </summary>
  internal class cMemoPlayerWin : cMemoPlayerUI {
    private readonly Label mlblName, mlblFoundInfo, mlblFound, mlblPointsInfo, mlblPoints;
    private readonly Button mcmdLogin, mcmdLogout;

    internal cMemoPlayerWin(int vjIndex, Login vdelLogin, Logout vdelLogout, Label vlblName, Label vlblFoundInfo, Label vlblFound, Label vlblPointsInfo, Label vlblPoints, Button vcmdLogin, Button vcmdLogout)
      : base(vjIndex, vdelLogin, vdelLogout) {
      mlblName = vlblName;
      mlblFoundInfo = vlblFoundInfo;
      mlblFound = vlblFound;
      mlblPointsInfo = vlblPointsInfo;
      mlblPoints = vlblPoints;
      mcmdLogin = vcmdLogin;
      mcmdLogout = vcmdLogout;
      mcmdLogin.Click += delegate { CallLogin(); };
      mcmdLogout.Click += delegate { CallLogout(); };
    }

    /// <summary>Tab index of the player's login button; the logout button follows it.</summary>
    internal int CmdPlayerTabIndex {
      get { return mcmdLogin.TabIndex; }
      set {
        mcmdLogin.TabIndex = value;
        mcmdLogout.TabIndex = value + 1;
      }
    }

    protected override bool ControlsVisible {
      set {
        mlblName.Visible = value;
        mlblFoundInfo.Visible = value;
        mlblFound.Visible = value;
        mlblPointsInfo.Visible = value;
        mlblPoints.Visible = value;
        mcmdLogout.Visible = value;
      }
    }

    protected override bool CmdLoginVisible {
      get { return mcmdLogin.Visible; }
      set { mcmdLogin.Visible = value; }
    }

    protected override string LblNameText {
      get { return mlblName.Text; }
      set { mlblName.Text = value; }
    }

    protected override Color LblNameBackColor {
      set { mlblName.BackColor = value; }
    }

    protected override Color LblNameForeColor {
      set { mlblName.ForeColor = value; }
    }

    protected override string LblFoundText {
      get { return mlblFound.Text; }
      set { mlblFound.Text = value; }
    }

    protected override string LblPointsText {
      get { return mlblPoints.Text; }
      set { mlblPoints.Text = value; }
    }

    public override Rectangle LblPointsTextBounds {
      get { return mlblPoints.Bounds; }
    }
  }
}
