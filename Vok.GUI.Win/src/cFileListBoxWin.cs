/*
 * Binds a file list to WinForms controls: an optional directory text box with a change button, and
 * an optional list box of files matching a pattern. When the text box is given it holds the
 * directory, otherwise the base class does, and each text change refills the list.
 */
namespace Vok.GUI.Win {
  using System;
  using System.Windows.Forms;

  using Vok.Core;
  using Vok.Core.UI;
  internal class cFileListBoxWin : cFileListBoxUI {
    private ListBox mlstFile;

    private TextBox mtxtDiry;
    private Button mcmdChangeDiry;
    private bool mbTxtDiryWasEnabled;

    /// <summary>
    /// Without a directory text box, Diry is kept by the base class.
    /// </summary>
    public cFileListBoxWin(ListBox vlstFile, string vsPattern = "*.*", bool vbShowNewFolderButton = true)
        : base(vsPattern, vbShowNewFolderButton) {
      mlstFile = vlstFile;
    }

    /// <summary>
    /// vtxtDiry and vcmdChangeDiry are dereferenced here and must not be null; vlstFile may be.
    /// </summary>
    public cFileListBoxWin(TextBox vtxtDiry, Button vcmdChangeDiry, ListBox vlstFile = null, string vsPattern = "*.*", bool vbShowNewFolderButton = true)
        : base(vsPattern, vbShowNewFolderButton) {
      mtxtDiry = vtxtDiry;
      mcmdChangeDiry = vcmdChangeDiry;
      mlstFile = vlstFile;

      mcmdChangeDiry.Click += delegate {
        ChangeDiry();
      };

      mtxtDiry.TextChanged += delegate {
        RefreshList();
      };
      // Captured once, so a later Enabled = true cannot enable a text box that started disabled.
      mbTxtDiryWasEnabled = mtxtDiry.Enabled;
    }

    public override string Diry {
      get {
        if(mtxtDiry != null) {
          return mtxtDiry.Text;
        } else {
          return base.Diry;
        }
      }
      set {
        if(mtxtDiry == null) {
          base.Diry = value;
        } else {
          // Setting the text raises TextChanged, which refills the list.
          mtxtDiry.Text = value;
        }
      }
    }

    public override bool Enabled {
      set {
        if(mtxtDiry != null) { mtxtDiry.Enabled = value && mbTxtDiryWasEnabled; }
        if(mcmdChangeDiry != null) { mcmdChangeDiry.Enabled = value; }
        if(mlstFile != null) { mlstFile.Enabled = value; }
      }
    }

    public override bool Visible {
      set {
        if(mtxtDiry != null) { mtxtDiry.Visible = value; }
        if(mcmdChangeDiry != null) { mcmdChangeDiry.Visible = value; }
        if(mlstFile != null) { mlstFile.Visible = value; }
      }
    }

    public override bool IsFileSelected {
      get { return (mlstFile != null && mlstFile.SelectedItem != null); }
    }
    public override string FileName {
      get {
        if(mlstFile == null || mlstFile.SelectedItem == null) {
          return "";
        } else {
          return mlstFile.SelectedItem.ToString();
        }
      }
    }
    public override bool MoveNext() {
      // With no selection SelectedIndex is -1, so 0 is handed to gF.SetLst; an empty list gives 0
      // >= 0 and returns false.
      if(mlstFile == null || mlstFile.SelectedIndex + 1 >= mlstFile.Items.Count) {
        return false;
      } else {
        gF.SetLst(mlstFile, mlstFile.SelectedIndex + 1);
        return true;
      }
    }
    protected override bool MoveFirst() {
      if(mlstFile == null || mlstFile.Items.Count <= 0) {
        return false;
      } else {
        gF.SetLst(mlstFile, 0);
        return true;
      }
    }

    /// <summary>
    /// Nothing happens without a list box.
    /// </summary>
    override public void RefreshList() {
      if(mlstFile != null) {
        gF.FillLstWithFiles(mlstFile, Diry, msPattern);
      }
    }

  } // cFileListBoxWin
} // Vok.GUI.Win
