using System;
using System.Drawing;
using System.Drawing.Printing;
using Vok.Core.UI;
using Vok.Core.VP;
using Vok.Core.Upgrade;


namespace Vok.Core {
// Abstract base class which contains all functions that depend on the operating system and the programming language.
// See subclasses.

	/// <summary>
	/// Abstract base class for all classes that provide useful functions for the underlying operating system and programming language.
	/// </summary>
	public abstract class cOS {
		#region constant declarations
		#endregion
		#region delegates
		public delegate void PaintDelegate(Graphics g);
		#endregion
		#region enums
		/// <summary>
		/// Possible values for the buttons to display in a message box.
		/// </summary>
		public enum MessageBoxButtons {
			OK = 0,
			OKCancel = 1,
			AbortRetryIgnore = 2,
			YesNoCancel = 3,
			YesNo = 4,
			RetryCancel = 5
		}

		/// <summary>
		/// Possible values that specify the icon to display in a message box.
		/// </summary>
		public enum MessageBoxIcon {
			/// <summary>
			/// These values are bit flags in separate ranges from the default-button values below,
			/// so an icon and a default button can be combined without overlap.
			/// </summary>
			None = 0x0000,
				Question = 0x0020,
			Warning = 0x0030,
			Information = 0x0040
		}

		/// <summary>
		/// Possible values that specify the default button in a message box.
		/// </summary>
		public enum MessageBoxDefaultButton {
			Button1 = 0x0000,
			Button2 = 0x0100,
			Button3 = 0x0200
		}

		/// <summary>
		/// Possible buttons selected by the user when the message box is closed.
		/// </summary>
		public enum DialogResult {
			/// <summary>
			/// The values skip 3 to 5, so do not treat this enum as a dense range.
			/// </summary>
			None = 0,
			OK = 1,
			Cancel = 2,
			Yes = 6,
			No = 7
		}

		/// <summary>
		/// The format of text on the clipboard.
		/// </summary>
		public enum TextDataFormat {
			UnicodeText = 1,
			Rtf = 2
		}

		/// <summary>
		/// Values are Windows virtual-key codes. The digit keys D0 to D9 are consecutive, so the
		/// digit of key k is k - D0.
		/// </summary>
		internal enum nKeys : short {
			Back = 8,
			Tab = 9,
			Enter = 13,
			Left = 37,
			Up = 38,
			Right = 39,
			Down = 40,
			Delete = 46,
			D0 = 48, // 30h
			D1, // 31h
			D2, // 32h
			D3, // 33h
			D4, // 34h
			D5, // 35h
			D6, // 36h
			D7, // 37h
			D8, // 38h
			D9, // 39h
			A = 65, // A
			Q = 81, // Q
			R = 82, // R
			S = 83, // S
			T = 84, // T
			W = 87, // W
			Oemplus = 187, // ;+
			OemMinus = 189 // -_
		}


		/// <summary>
		/// The numeric values skip 3, so do not treat this enum as a dense range.
		/// </summary>
		public enum nDoEventsReason {
			RefreshScreen = 1,
			FormHide = 2,
			LongLoopGetCancel = 4,
			LongLoopInCDev = 5,
			BackgroundTask = 6,
			CancelRunningProgress = 7,
			SetFocus = 8,
			SendKeys = 9
		}
		#endregion
		#region variable and constant declarations needed everywhere in this library
		#endregion
		#region functions with identical implementation in VB.Net and C#, so it is also easy to port this code to java etc.
		public abstract void DoEvents(nDoEventsReason veReason);
		#endregion
		#region private functions that don't depend on the library
		#endregion
		#region cursor handling functions

		/// <summary>
		/// Returns an ID for the saved cursor. Pass that ID to CursorFromStack to restore the
		/// cursor.
		/// </summary>
		public abstract int CursorToStack();
		public abstract void CursorFromStack(int viID);

		public abstract void CursorSetDefault();
		public abstract void CursorSetHourglass();
		#endregion
		#region input output
		public abstract void WaitFor(double vdSeconds);
		public abstract string InputBox(string vsPrompt, string vsTitle, string vsDefaultResponse, int viXPos = -1, int viYPos = -1);
		public abstract DialogResult MsgBox(
		    string vsPrompt,
		    string vsTitle,
		    MessageBoxButtons veButtons = MessageBoxButtons.OK,
		    MessageBoxIcon veIcon = MessageBoxIcon.None,
		    MessageBoxDefaultButton veDefaultButton = MessageBoxDefaultButton.Button1);
		public DialogResult MsgBox(string vsPrompt, string vsTitle, MessageBoxIcon veIcon) {
			return MsgBox(vsPrompt, vsTitle, MessageBoxButtons.OK, veIcon, MessageBoxDefaultButton.Button1);
		}
		public DialogResult MsgBox(string vsPrompt, string vsTitle, MessageBoxButtons veButtons, MessageBoxDefaultButton veDefaultButton) {
			return MsgBox(vsPrompt, vsTitle, veButtons, MessageBoxIcon.None, veDefaultButton);
		}
		#endregion

		#region clipboard
		protected internal abstract void ClipboardClear();
		public abstract void ClipboardSetText(string vsText);
		protected internal abstract string ClipboardGetText();
		protected internal abstract string ClipboardGetText(TextDataFormat veTextDataFormat);
		protected internal abstract void ClipboardSetText(string vsText, TextDataFormat veTextDataFormat);
		protected internal abstract bool ClipboardContainsText(TextDataFormat veTextDataFormat);
		#endregion
		#region text and fonts
		protected internal abstract bool SupportsChars(string vsChars);
		protected internal abstract Size MeasureText(string vsText, Font vfntFont);
		protected internal abstract Size MeasureText(string vsText, Font vfntFont, Size vsizProposedSize);
		protected internal abstract void DrawText(Graphics g, string vsText, Font vfntFont, Rectangle vrecBounds, Color voFore, bool vbSingleLine);
		#endregion

		#region native UI Supporting
		protected internal abstract cGraphicsUI WrapGraphics(Graphics g);
		#endregion

		#region convert rich text to plain text
		protected internal abstract string PlainTextFromRichText(string vsRichText);
		#endregion



		#region images from resources
		protected internal abstract Image ImageOfLogo();
		protected internal abstract Image ImageAudForCrossword { get; }
		protected internal abstract Image ImageOfMedType(gM.nMTView veMTView);
		protected internal abstract Image ImageOfAddInf(cVP.nAddInfSymbol veAddInfSymbol);
		protected internal abstract System.Drawing.Image ImageOfPhr();
		protected internal abstract System.Drawing.Image ImageOfSmallFlag(string vsIsoLang);
		#endregion

		#region upgrade old versions
		protected internal abstract cInput CreateInput(string vsPth);
		#endregion


		#region other procedures
		protected internal abstract bool StrLike(string vsSource, string vsPattern);
		protected internal abstract int AscO(char vaChar);
		protected internal abstract char ChrO(int viCharCode);
		#endregion




		#region dialogs
		public class cColorDialogResult {
			private bool mbOK;
			private Color moColor; // set only when OK
			public bool OK {
				get { return mbOK; }
			}
			public Color Color {
				get { return moColor; }
			}
			public cColorDialogResult(bool vbOK) {
				mbOK = vbOK;
			}
			public cColorDialogResult(bool vbOK, Color voColor) {
				mbOK = vbOK;
				moColor = voColor;
			}
		}
		public abstract cColorDialogResult ShowColorDialog(Color voColor, bool vbAllowFullOpen = true, bool vbFullOpen = false, bool vbAnyColor = false, bool vbSolidColorOnly = false);

		/// <summary>
		/// The file name and the name array are set by different constructors and are never both
		/// set. Read FileNames only when multiselect was requested, and FileName otherwise.
		/// </summary>
		public class cOpenFileDialogResult {
			private bool mbOK;
			private string msFileName; // set only when OK
			private string[] msFileNames; // set only when OK and vbMultiselect
			internal bool OK {
				get { return mbOK; }
			}
			internal string FileName {
				get { return msFileName; }
			}
			internal string[] FileNames {
				get { return msFileNames; }
			}
			public cOpenFileDialogResult(bool vbOK) {
				mbOK = vbOK;
			}
			/// <summary>
			/// This overload and the next both have an optional last argument. A call with just the
			/// bool therefore binds to the single-argument constructor, and a bare null as the
			/// second argument is ambiguous.
			/// </summary>
			public cOpenFileDialogResult(bool vbOK, string vsFileName = null) {
				mbOK = vbOK;
				msFileName = vsFileName;
			}
			public cOpenFileDialogResult(bool vbOK, string[] vsFileNames = null) {
				mbOK = vbOK;
				msFileNames = vsFileNames;
			}
		}
		protected internal abstract cOpenFileDialogResult ShowOpenFileDialog(string vsTitle, string vsInitialDiry, string vsFileName, string vsDefaultExt, string vsFilter,
				int viFilterIndex, bool vbCheckFileExists = true, bool vbCheckDiryExists = true, bool vbMultiselect = false);

		public class cSaveDialogResult {
			private bool mbOK;
			private string msFileName; // set only when OK
			internal bool OK {
				get { return mbOK; }
			}
			internal string FileName {
				get { return msFileName; }
			}
			/// <summary>
			/// The file name defaults to an empty string, not null, when the dialog was cancelled.
			/// </summary>
			public cSaveDialogResult(bool vbOK, string vsFileName = "") {
				mbOK = vbOK;
				msFileName = vsFileName;
			}
		}
		protected internal abstract cSaveDialogResult ShowSaveDialog(string vsTitle, string vsInitialDiry, string vsFileName, string vsDefaultExt, string vsFilter,
				int viFilterIndex, bool vbAddExtension = true, bool vbCheckFileExists = false, bool vbOverwritePrompt = true);

		public class cFontDialogResult {
			private bool mbOK;
			private Font mfntFont; // set only when OK
			internal bool OK {
				get { return mbOK; }
			}
			internal Font Font {
				get { return mfntFont; }
			}
			public cFontDialogResult(bool vbOK, Font vfntFont = null) {
				mbOK = vbOK;
				mfntFont = vfntFont;
			}
		}
		protected internal abstract cFontDialogResult ShowFontDialog(Font vfntFont, bool vbFontMustExist = false);

		public class cFolderBrowserDialogResult {
			private bool mbOK;
			private string msSelectedDiry; // set only when OK
			internal bool OK {
				get { return mbOK; }
			}
			internal string SelectedDiry {
				get { return msSelectedDiry; }
			}
			public cFolderBrowserDialogResult(bool vbOK, string vsSelectedDiry = null) {
				mbOK = vbOK;
				msSelectedDiry = vsSelectedDiry;
			}
		}
		protected internal abstract cFolderBrowserDialogResult ShowFolderBrowserDialog(string vsSelectedDiry, bool vbShowNewFolderButton = true, string vsDescription = null);

		public class cPrintDialogResult {
			private bool mbOK;
			private PrinterSettings mPrinterSettings; // set only when OK
			internal bool OK {
				get { return mbOK; }
			}
			internal PrinterSettings PrinterSettings {
				get { return mPrinterSettings; }
			}
			public cPrintDialogResult(bool vbOK, PrinterSettings vPrinterSettings = null) {
				mbOK = vbOK;
				mPrinterSettings = vPrinterSettings;
			}
		}
		protected internal abstract cPrintDialogResult ShowPrintDialog(PrinterSettings vPrinterSettings);
		#endregion
		#region Bitmap
		/// <summary>
		/// Creates a bitmap of the given size in pixels and lets the delegate draw into it through
		/// the supplied Graphics.
		/// </summary>
		public abstract Bitmap PaintToBitmap(int viWidth, int viHeight, PaintDelegate vdelPaint);
		#endregion



		#region create streams for reading and writing
		#endregion
		#region misc
		/// <summary>
		/// Multiplies by 0.0254, e.g. 100 gives 2.54. CinOfCm is the exact inverse, up to float
		/// rounding.
		/// </summary>
		internal static float CmOfCin(float vfCin) {
			return vfCin * 0.0254f;
		}
		internal static float CinOfCm(float vfCm) {
			return vfCm / 0.0254f;
		}
		/// <summary>
		/// Scales a pixel count by the current horizontal DPI factor and truncates toward zero.
		/// With a factor of 1.5, 7 px gives 10, not 10.5.
		/// </summary>
		public static int Pix(int viNPixels) {
			return (int) (gM.mfCUR_DPI_FAC_X * viNPixels);
		}

		/// <summary>
		/// Converts a distance that is given in pixels in a Graphics object with DPI = 96 to an arbitrary resolution.
		/// </summary>
		/// <param name="vfGraphicsDpiX">The horizontal resolution of the graphics object (g.DpiX)</param>
		/// <param name="viPixIn96Dpi">Distance in the graphics object with DPI = 96</param>
		/// <returns>Distance in the graphics object in cGraphicsUI.ModeUI.GraphicsDpi</returns>
		public static int DpiPixX(float vfGraphicsDpiX, int viPixIn96Dpi) {
			// An exact match on 96 returns the input unchanged, which avoids rounding. Otherwise
			// the result is scaled and rounded to the nearest integer, e.g. 10 px at 144 DPI gives
			// 10 * 144 / 96 = 15.
			if (vfGraphicsDpiX == 96f) {
				return viPixIn96Dpi;
			} else {
				return Convert.ToInt32(viPixIn96Dpi * vfGraphicsDpiX / 96f);
			}
		}
		#endregion

	}




// Abstract base class for piping plain text to file, stream etc.

	/// <summary>
	/// Abstract plain text writer class for piping plain, non-XML, text to a file, a memory stream, etc.
	/// </summary>
	public abstract class cPlainTextWriter {
		#region variable and constant declarations
		#endregion variable and constant declarations
		#region constructors and destructors
		protected abstract void Write(string vsValue);
		protected abstract void WriteLine(string vsValue);
		protected internal abstract void Flush();
		public abstract void Close();
		protected internal abstract void Dispose();
		#endregion constructors and destructors
		#region functions with identical implementation in Vb.Net and C#, so it is also easy to port this code to Java etc.
		internal void WritePlain(string vsValue) {
			Write(vsValue);
		}
		internal void WriteLinePlain(string vsValue = "") {
			WriteLine(vsValue);
		}
		#endregion functions with identical implementation in Vb.Net and C#, so it is also easy to port this code to Java etc.

	}





// Secure save and load by first to a temporary file and copying to the actual destination file later.

	#region cSecureSave
	/// <summary>
	/// Internal class for secure saving, i.e. first saving to a temporary file and moving the temporary file to the destination at the very end.
	/// </summary>
	class cSecureSave {
		#region variable and constant declarations
		static int miTempFileNum = 0;
		string msDestPth;
		string msDestDiry;
		string msDestFile;
		bool mbDestPthExisted;
		string msTempPth;
		bool mbError;
		System.Exception mException;
		#endregion
		#region constructors and destructors
		internal cSecureSave(string vsPth) {
			msDestPth = vsPth;
			msDestDiry = gIO.DiryOf(vsPth);
			msDestFile = gIO.FileOf(vsPth);
			Initialize();
		}
		internal cSecureSave(string vsDestDiry, string vsDestFile) {
			msDestPth = gIO.PthCombine(vsDestDiry, vsDestFile);
			msDestDiry = vsDestDiry;
			msDestFile = vsDestFile;
			Initialize();
		}
		void Initialize() {
			gIO.CreateDiry(msDestDiry);
			mbDestPthExisted = gIO.FileExists(msDestPth);
			if (mbDestPthExisted) {
				do {
					// The counter is static, so numbers keep rising across all instances for the
					// lifetime of the process. The loop skips any number whose file is already on
					// disk, so an existing temporary file is never reused.
					miTempFileNum = miTempFileNum + 1;
					msTempPth = gIO.PthCombine(msDestDiry, "~" + msDestFile + "~" + gV.DataStr(miTempFileNum) + ".TMP");
				} while (gIO.FileExists(msTempPth));
			} else {
				msTempPth = "";
			}
			mbError = false;
			mException = null;
		}
		/// <summary>
		/// Callers must write to this path, never to the destination path. It is the temporary file
		/// only when an old destination file was found at construction time.
		/// </summary>
		internal string SavePth {
			get { return (mbDestPthExisted ? msTempPth : msDestPth); }
		}
		internal void Exception(System.Exception vEx) {
			mbError = true;
			mException = vEx;
		}
		/// <summary>
		/// Call this exactly once after writing, whether or not Exception was reported. On error
		/// the old file is kept and the temporary file deleted. On success the old file is deleted
		/// before the temporary file is moved into its place, so the destination is briefly
		/// missing.
		/// </summary>
		internal void FinishAndDispose(cUI vUI, bool vbDeleteNewFileIfError = false) {
			if (mbError) {
				string sException = "";
				if (mException != null) {
					sException = mException.Message;
				}
				if (mbDestPthExisted) {
					// Old file exists, keep it.
					vUI.MsgBoxWithProgramTitle(
					    gV.Tx(vUI.Res(8335, "Fehler{{error}} beim Speichern der Datei '~1': ~2."), msDestPth, sException) + "\r\n\r\n"
					    + vUI.Res(8336, "Die alte Datei wurde beibehalten."));
					gIO.SecureKill(msTempPth);
				} else {
					// No old file existed, the new file was written directly to the destination.
					vUI.MsgBoxWithProgramTitle(
					    gV.Tx(vUI.Res(8337, "Fehler{{error}} beim Speichern der Datei '~1': ~2."), msDestPth, sException));
					// Without an old file, a failed save leaves a partial file at the destination
					// unless the caller asks for its removal.
					if (vbDeleteNewFileIfError) {
						gIO.SecureKill(msDestPth);
					}
				}
			} else if (mbDestPthExisted) {
				// No error, but destination file has to be replaced by the temporary one.
				if (gIO.SecureKill(msDestPth) == 0) {
					// Old destination file is killed, replace by temporary one.
					gIO.SecureMoveFile(msTempPth, msDestPth);
				} else if (gIO.FileExists(msDestPth)) {
					vUI.MsgBoxWithProgramTitle(
					    gV.Tx(vUI.Res(8338, "Fehler{{error}} beim Speichern der Datei '~1'."), msDestPth) + "\r\n\r\n"
					    + vUI.Res(8339, "Die alte Datei wurde beibehalten, da sie nicht durch die neu gespeicherte Datei ersetzt werden konnte."));
					gIO.SecureKill(msTempPth);
				} else {
					// The old file is gone but could not be replaced. The temporary file is
					// deliberately left on disk so the saved data survives, and its name is shown
					// to the user.
					vUI.MsgBoxWithProgramTitle(
					    gV.Tx(vUI.Res(8340, "Fehler{{error}} beim Speichern der Datei '~1'."), msDestPth) + "\r\n\r\n"
					    + gV.Tx(vUI.Res(8341, "Die alte Datei wurde gelöscht, konnte aber nicht durch die neu gespeicherte Datei '~1' ersetzt werden."), gIO.FileOf(msTempPth)));
				}
			}
			Dispose();
		}
		void Dispose() {
			mException = null;
		}
		#endregion
	}
	#endregion
	#region cSecureSaveExample
	class cSecureSaveExample {
		internal static int miREQ_VERSION = gV.MaxInt(30000);

		void SetPrefs() { }

		/// <summary>
		/// Returns 0 on success and also on a version error, which the reader reports itself.
		/// Returns -1 on an exception. The reader is closed in every case.
		/// </summary>
		internal int Load(gM.nVersion veVersion, string vsPth, cUI vUI) {
			cDataReader Data = null;
			try {
				Data = gM.Data.CreateDataReader(vsPth, veVersion);
				if (Data.VersionError(true, vUI)) {
					return 0;
				}

			} catch (System.Exception Ex) {
				gM.ErrorMsgDev(Ex, "", "");
				SetPrefs();
				return -1;
			} finally {
				cData.SecureClose(Data);
			}
			return 0;
		}

		/// <summary>
		/// Returns 0 only when the writer was created without an exception, otherwise -1.
		/// FinishAndDispose runs only after the writer has been closed, because the temporary file
		/// must be closed before it is moved.
		/// </summary>
		internal int Save(string vsPth, cUI vUI) {
			var retVal = -1;
			var SecureSave = new cSecureSave(vsPth);
			cDataWriter Data = null;

			try {
				Data = gM.Data.CreateDataWriter(SecureSave.SavePth, miREQ_VERSION);
				retVal = 0;

			} catch (System.Exception Ex) {
				gM.ErrorMsgDev(Ex, "", "");
				// Marks the save as failed so FinishAndDispose keeps any old file instead of
				// replacing it.
				SecureSave.Exception(Ex);
			} finally {
				cData.SecureClose(Data);
			}
			SecureSave.FinishAndDispose(vUI);
			return retVal;
		}
		#endregion
	}

}
