/*
 * Tracks one run of extracting downloaded files on a BackgroundWorker and supplies the status and
 * result messages for it. PrepareShow stores the extraction job, the destination and the user, and
 * clears the started flag. Started sets that flag, and BgwExtract_DoWork records the start time
 * and runs the job. While the job runs, ExtractStatus and Cancel act on it, and
 * BgwExtract_RunWorkerCompleted clears the flag and reports the outcome. EndShow then drops the
 * stored job.
 */
using System;
using Vok.Core;
using Vok.Core.User;

namespace Vok.Core.Online
{
	public class uExtract
{
	public class cShowArgs
	{
		public cExtract Extract { get; private set; }
		internal cFile.nLocation meDestLocation { get; private set; }
		public cUser User { get; private set; }
		internal cShowArgs(cExtract vExtract, cFile.nLocation veDestLocation, cUser vUser) {
			Extract = vExtract;
			meDestLocation = veDestLocation;
			User = vUser;
		}

	}
	private cSession mSession;
	private cUI mUI;
	private cShowArgs mShowArgs;
	private DateTime mtStart;
	private bool mbStarted;
	public uExtract(cSession vSession)
	{
		mSession = vSession;
		mUI = mSession.mUI;
	}
	public void New2() {
	}
	public void PrepareShow(cShowArgs vArgs)
	{
		mShowArgs = vArgs;
		mbStarted = false;
	}
	public void EndShow()
	{
		mShowArgs = null;
	}
	/// <summary>
	/// Returns false, and does nothing, until Started has been called; after that it forwards the
	/// cancel to the running job.
	/// </summary>
	public bool Cancel() {
		if (!mbStarted)
			return false;
		mShowArgs.Extract.Cancel();
		return true;
	}
	public void Started() {
		mbStarted = true;
	}
	public string ExtractStatus()
	{
		// Null means there is nothing to report, either because the run has not started or because
		// no start time has been recorded yet.
		if (!mbStarted || mtStart <= gV.DtmMinValue)
			return null;
		return gV.Tx(mUI.Res(8104, "Downloads werden extrahiert (Dauer: ~1)"), gV.CultDuration(DateTime.Now.Subtract(mtStart).TotalSeconds, mUI));
	}
	public void BgwExtract_DoWork(System.ComponentModel.BackgroundWorker vbgwExtract)
	{
		mtStart = DateTime.Now;
		// The job extracts into the user's temporary directory, as given by the install info.
		mShowArgs.Extract.Start(vbgwExtract, mShowArgs.meDestLocation, mShowArgs.User, gM.mInstallInfo.TempDiry(mShowArgs.User), mUI);
	}
	public string BgwExtract_RunWorkerCompleted()
	{
		mbStarted = false;
		// The cancelled message takes precedence, and the success text is returned only when the
		// job was not cancelled.
		if (mShowArgs.Extract.WasCancelled)
			return mUI.Res(8105, "Vorgang abgebrochen.");
		return mUI.Res(8106, "Die Downloads wurden extrahiert. Bitte klicken Sie auf 'Schließen'!");
	}
}
}
