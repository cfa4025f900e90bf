/*
 * Plays an ordered list of tasks one after another: whole files, file sections, fixed pauses,
 * pauses relative to the preceding file, and notification callbacks. AddFile, AddPause and
 * AddNotification append tasks; Start picks the first one, and StartNextTask advances according to
 * the playback mode. Progress is driven by a timer the subclass provides: TimerTick counts pauses
 * down, polls section ends, and moves on once the backend's ending or stopping callback arms the
 * timer. While a replay stack is recording, every added task is also stored there, so
 * ReplayFromStack can queue the same task objects again.
 */
using System;
using System.IO;
using System.Collections.Generic;
using Vok.Core;
using Vok.Core.Training;
using Vok.Core.VP;

/* 2009-06-12
Audio-Wiedergabe für Audio-Dateien, die intern über Audio-Queues abgespielt werden.

2010-05-05: DurationPlayed neu für skillchart
*/

namespace Vok.Core.Med.Play {
	public abstract class cAudioQueue {
		//Diese Klasse und ihre abgeleiteten Klassen sind für das Bereitstellen der Audio-Wiedergabe-Queue zuständig.
		//Sie dienen zudem als Interface und zur Formulierung von Klassen-Spezifischen Verhalten
		//Bei jeder wiedergabe steht ein Wiedergabe-Backend zur Verfügung
		public enum nPlaybackMode { Normal, NormalLoop, RandomLoop }
		
		/// <summary>
		/// Tick interval while counting down a pause; each tick subtracts TimerInterval from the
		/// countdown.
		/// </summary>
		private const int miTIMER_INTERVAL_DURING_PAUSE_ms = 50;
		/// <summary>
		/// A section is polled at this short interval so that playback stops close to its end
		/// position.
		/// </summary>
		private const int miTIMER_INTERVAL_DURING_PARTIAL_PLAY_ms = 1;
		private const int miTIMER_INTERVAL_AFTER_ENDING_ms = 1;
		
		private cAudioQueueTasks mTasks = new cAudioQueueTasks();
		/// <summary>
		/// Index of the running task in mTasks; -1 means idle, which Start, Done and the duration
		/// properties test.
		/// </summary>
		private int mjCurTask = -1;
		
		private cAudioPlaybackWrapper mPlayback;
		
		private int miVolume;
		private int miCountDown_ms; //deklaration für delay/pause
		
		//replay-stack bezogene Felder
		private const int miN_REPLAY_STACK = 6;
		/// <summary>
		/// Indexed by the cast cHalf.nControls value. Index 0 is never filled through AddTask,
		/// because miFillReplayStack 0 means no stack is recording, and ClearReplayStacks only
		/// walks 1 to miN_REPLAY_STACK.
		/// </summary>
		private cAudioQueueTasks[] mReplayStack = new cAudioQueueTasks[7];  //Note: 0-orientiert
		/// <summary>
		/// Number of the stack currently recording added tasks, or 0 when none is.
		/// </summary>
		private int miFillReplayStack = 0;  //Flag für FillReplayStack
		
		private nPlaybackMode mePlaybackMode;
		
		protected internal cAudioQueue(nPlaybackMode vePlaybackMode) {
			miVolume = 100;
			mePlaybackMode = vePlaybackMode;
			mPlayback = new cAudioPlaybackWrapper(this);
		}

		/// <summary>
		/// Stops the timer and drops all tasks, disposing them, which leaves the queue idle; the
		/// backend keeps playing unless vbStopPlayback is set.
		/// </summary>
		internal void Clear(bool vbStopPlayback) {
			StopTimer();
			
			miCountDown_ms = 0;
			mTasks.Clear();
			mjCurTask = -1;
			
			if (vbStopPlayback) 
				StopPlayback();
		}
		
		internal void AddFile(string vsPth, bool vbStartImmediately, float vfAddRelativePause_perc, bool vbUseDirectXForWav, cUI vUI, string vsMedFileOrKey="", int viStartPos_ms = -1, int viStopPos_ms = -1) {
			
			// A section is used only for a valid range: start 0 and stop 2500 plays the first 2.5
			// s, while the defaults -1/-1, or a stop not after the start, fall back to the whole
			// file.
			if ((viStartPos_ms >= 0) && (viStopPos_ms > viStartPos_ms))
				AddTask(new cAudioQueueTask(vsPth, viStartPos_ms, viStopPos_ms, vbUseDirectXForWav, vsMedFileOrKey, vUI));
			else
				AddTask(new cAudioQueueTask(vsPth, vbUseDirectXForWav, vsMedFileOrKey, vUI));
			
			// The relative pause is stored as a percentage and is turned into seconds once the
			// file before it has started and its length is known.
			if (vfAddRelativePause_perc > 0)
				AddTask(new cAudioQueueTask(true, vfAddRelativePause_perc));
				
			if (vbStartImmediately) Start();
		}				
		
		internal void AddPause(float vfDuration_sec) {
			if (vfDuration_sec <= 0) 
				return;
			AddTask(new cAudioQueueTask(false, vfDuration_sec));
		}
		
		internal void AddNotification(cAudioQueueTask.DelegateNotify vdelNotify, bool vbContinueAfterNotify) {
			AddTask(new cAudioQueueTask(vdelNotify, vbContinueAfterNotify));
		}
		
		private void AddTask(cAudioQueueTask vNewTask) {
			mTasks.Add(vNewTask);
			// Tasks are shared, not copied: the same object sits in mTasks and in the recording
			// stack, so a later SetAbsoluteDuration shows in both.
			if (miFillReplayStack > 0) 
				mReplayStack[miFillReplayStack].Add(vNewTask);
		}
		
		
		
		//ManageTaskQueue
		internal void Start() {
			// Only an idle queue is started; adding tasks to a running queue just extends the list
			// it is walking.
			if (mjCurTask >= 0) return;
			StartNextTask();
		}
		
		/// <summary>
		/// Advances mjCurTask and starts the task found there, looping on past tasks that finish at
		/// once (missing files, notifications that continue). Normal mode ends the queue with
		/// Clear(true) after the last task, NormalLoop wraps to 0, and RandomLoop draws an index
		/// through gV.RndInt, so a task can repeat right away.
		/// </summary>
		private void StartNextTask() {
			if (mTasks.Count == 0) return;
			
			while (true) {
				switch (mePlaybackMode) {
					case nPlaybackMode.Normal: 
						mjCurTask++;
						if (mjCurTask >= mTasks.Count) { Clear(true) ; return; }
						break;
					case nPlaybackMode.NormalLoop:
						mjCurTask++;
						if (mjCurTask >= mTasks.Count) mjCurTask = 0;
						break;
					case nPlaybackMode.RandomLoop:
						mjCurTask = gV.RndInt(0, mTasks.Count - 1);
						break;
				}
				
				cAudioQueueTask gItem = mTasks[mjCurTask];
				
				switch (gItem.Type) {
					case cAudioQueueTask.nType.Pause:
						// Example: a 1.5 s pause gives 1500 ms; with a 50 ms interval the
						// countdown reaches 0 after 30 ticks and drops below 0 on the 31st, which
						// starts the next task.
						miCountDown_ms = Convert.ToInt32(gItem.Duration * 1000);
						StartTimer(miTIMER_INTERVAL_DURING_PAUSE_ms);
						return;
						
					case cAudioQueueTask.nType.PlayFile:
					case cAudioQueueTask.nType.PlayFilePart:
						// A pause timer may still be running from the previous task.
						StopTimer();
						// A missing file is skipped; in a loop mode where no task can run the
						// queue goes idle.
						if (!File.Exists(gItem.Pth)) {
							if ((mePlaybackMode != nPlaybackMode.Normal) && !HasPlayableTask()) { mjCurTask = -1; return; }
							continue;
						}
						// Returns 0 when starting failed, which then makes a following relative
						// pause 0 s; a 4 s file followed by a 50 % relative pause yields a 2 s
						// pause. The converted task stays a Pause, so later passes in a loop mode
						// keep the first computed length.
						double dDuration = StartPlayBack(gItem, gItem.UI);
						//falls auf die aktuelle Datei eine Relative-Pause folgt, wird diese jetzt auf die Datei abgestimmt
						if (((mjCurTask + 1) < mTasks.Count) && (mTasks[mjCurTask + 1].Type == cAudioQueueTask.nType.RelativePause)) 
							mTasks[mjCurTask + 1].SetAbsoluteDuration(dDuration);
						return;
						
					case cAudioQueueTask.nType.Notify:
						// Delegate and flag are read before Clear, since Clear disposes the task
						// and Dispose nulls its delegate.
						cAudioQueueTask.DelegateNotify delNotify = gItem.Notify;
						bool bContinueAfterNotify = gItem.ContinueAfterNotify;
						Clear(false);
						if (delNotify != null) delNotify();
						// After Clear, mjCurTask is -1 and the list is empty; a loop mode only
						// goes on when the delegate added tasks; Normal mode goes on to its end check,
						// whose Clear(true) releases the playback.
						if (bContinueAfterNotify && ((mTasks.Count > 0) || (mePlaybackMode == nPlaybackMode.Normal))) continue;
						return;
						
					case cAudioQueueTask.nType.RelativePause:
						gM.UnexpectedCase(""); //muß vorher in einen absoluten Wert auf Grund der vorhergehenden Aufgabe umgewandelt werden sein
						break;
				}
			}
		}
		
		/// <summary>
		/// True when at least one task could run: a pause or notification counts as is, and a file
		/// counts only if it exists at this moment. Relative pauses are not counted.
		/// </summary>
		private bool HasPlayableTask() {
			for (int j = 0; j < mTasks.Count; j++) {
				cAudioQueueTask.nType eType = mTasks[j].Type;
				if ((eType == cAudioQueueTask.nType.Pause) || (eType == cAudioQueueTask.nType.Notify)) return true;
				if (((eType == cAudioQueueTask.nType.PlayFile) || (eType == cAudioQueueTask.nType.PlayFilePart)) && File.Exists(mTasks[j].Pth)) return true;
			}
			return false;
		}
		
		/// <summary>
		/// Loads the file into the wrapper, reapplies the queue volume to the new backend, and
		/// starts it. For a section, the start position is set first and the timer polls for the
		/// stop; the returned length is the bounded stop minus the bounded start, so 1500 to 4000
		/// ms on a 3 s file gives 3.0 - 1.5 = 1.5 s. Errors are reported rather than thrown.
		/// </summary>
		private double StartPlayBack(cAudioQueueTask vTask, cUI vUI) {
			double dDuration = 0;
			try {
				mPlayback.FromFile(vTask.Pth, (vTask.Type == cAudioQueueTask.nType.PlayFilePart), vTask.UseDirectXForWAV, vUI);
				// Each new backend has its own volume, so the stored level is written again.
				Volume = miVolume;
				
				if (vTask.Type == cAudioQueueTask.nType.PlayFilePart) {
					mPlayback.CurrentPosition = gV.MinMaxDbl(vTask.StartPos / 1000d , 0, mPlayback.Duration);
					mPlayback.Play();
					StartTimer(miTIMER_INTERVAL_DURING_PARTIAL_PLAY_ms);
					dDuration = (gV.MinMaxDbl(vTask.StopPos / 1000d, 0, mPlayback.Duration) - gV.MinMaxDbl(vTask.StartPos / 1000d, 0, mPlayback.Duration));
				} else {
					mPlayback.Play();
					dDuration = mPlayback.Duration;
				}
			} catch (Exception e) {
				gM.ErrorMsgDev(e, vTask.Pth, gV.Tx(cUI.NoRes("Fehler beim Abspielen der Datei ~1"), vTask.Pth));
			}
			return dDuration;
		}
		

		/// <summary>
		/// A subclass supplies the timer and calls TimerTick on each tick; TimerInterval is what a
		/// pause countdown subtracts per tick.
		/// </summary>
		protected internal abstract void StartTimer(int viInterval_ms);
		protected internal abstract void StopTimer();
		protected internal abstract int TimerInterval { get; }
		
		internal int Volume {
			get { return miVolume; }
			set {
				miVolume = value;
				// Maps the level (100 at construction) logarithmically, with bounds -10000 and 0
				// passed to gV.MinMaxInt: 100 gives 5000*2 - 10000 = 0, 10 gives -5000, and 1 or
				// anything lower gives -10000.
				mPlayback.Volume = gV.MinMaxInt(Convert.ToInt32(5000d * Math.Log10(Math.Max(miVolume, 1))) - 10000, -10000, 0);
			}
		}
		
		internal nPlaybackMode PlaybackMode {
			get { return mePlaybackMode; }
		}
		
		/// <summary>
		/// Only whole files and fixed pauses report a length; sections, notifications and an idle
		/// queue give 0.
		/// </summary>
		internal double Duration {
			get { 
				if (mjCurTask < 0) return 0;
				switch(mTasks[mjCurTask].Type) {
					case cAudioQueueTask.nType.PlayFile: return mPlayback.Duration;
					case cAudioQueueTask.nType.Pause: return (mTasks[mjCurTask].Duration);
				}
				return 0;
			}
		}
		
		internal double DurationPlayed {  //sa. InTimerTick
			get { 
				if (mjCurTask < 0) return 0;
				switch(mTasks[mjCurTask].Type) {
					case cAudioQueueTask.nType.PlayFile: return mPlayback.CurrentPosition;
					// Played time of a pause is its length minus the countdown: a 2 s pause with
					// 500 ms left gives 1.5 s here and 0.5 s in DurationRemaining.
					case cAudioQueueTask.nType.Pause: return (mTasks[mjCurTask].Duration - miCountDown_ms / 1000.0);
				}
				return 0;
			}
		}
		
		internal double DurationRemaining {
			get { 
				if (mjCurTask < 0) return 0;
				switch(mTasks[mjCurTask].Type) {
					case cAudioQueueTask.nType.PlayFile: return (mPlayback.Duration - mPlayback.CurrentPosition);
					case cAudioQueueTask.nType.Pause: return (miCountDown_ms / 1000.0);
				}
				return 0;
			}
		}
		
		internal bool Done {
			get { return (mjCurTask < 0); }
		}
		
		/// <summary>
		/// Backend errors are reported instead of thrown, so that Clear and FromFile can still
		/// finish.
		/// </summary>
		private void StopPlayback() {
			try {
				mPlayback.StopPlayback();
			} catch (Exception e) {
				gM.ErrorMsgDev(e, "", "");
			}
		}
		
		/// <summary>
		/// Runs from the backend's callback and only arms a short timer, so the move to the next
		/// task happens in TimerTick rather than inside the backend's notification.
		/// </summary>
		internal void PlaybackEnding() {
			StartTimer(miTIMER_INTERVAL_AFTER_ENDING_ms);
		}
		
		internal void PlaybackStopping() {
			StartTimer(miTIMER_INTERVAL_AFTER_ENDING_ms);
		}
		
		/// <summary>
		/// Whole files advance on the first tick after the ending or stopping callback arms the
		/// timer. Sections are polled: once the position reaches StopPos, the timer stops and
		/// playback is stopped. The next task only starts on a later tick that sees playback no
		/// longer running, which needs the timer armed again, as PlaybackStopping does.
		/// </summary>
		protected void TimerTick() {
			if (mTasks[mjCurTask] == null) {
				StopTimer();
				return;
			}
			
			switch (mTasks[mjCurTask].Type) {
				case cAudioQueueTask.nType.Pause:
					miCountDown_ms -= TimerInterval;
					if (miCountDown_ms < 0) {
						StopTimer();
						StartNextTask();
					}
					break;
				case cAudioQueueTask.nType.PlayFile: 
					StopTimer();
					StartNextTask();
					break;
				case cAudioQueueTask.nType.PlayFilePart: 
					if (mPlayback.IsPlaying) {
						if (mPlayback.CurrentPosition >= mTasks[mjCurTask].StopPos / 1000.0) {
							StopTimer();
							mPlayback.StopPlayback();
						}
					} else {
						StopTimer();
						StartNextTask();
					}
					break;
			}
		}
		
		//ReplayStack - replay stack
		
		/**
		 macht den vorherigen stack ungültig  (Wenn zuvor soweit gefüllt, dann löschen, um Redundanz mit dem vFullCopy-Test vorzubeugen)
		 macht aus dem Replay-"Stack" einen Pseudo-Stack, der die Audios aufnimmt, die den Sprech-Delegates aufgerufen wird
		 */
		internal void BeginNewReplayStack(cHalf.nControls veReplayStack) {
			// Clearing the chosen stack disposes its old tasks; from now on AddTask records every
			// new task into it until FinishReplayStack.
			int iStack = (int) veReplayStack;
			if (mReplayStack[iStack] == null) mReplayStack[iStack] = new cAudioQueueTasks();
			mReplayStack[iStack].Clear();
			miFillReplayStack = (int) veReplayStack;
		}
		
		internal void FinishReplayStack() {
			miFillReplayStack = 0;
		}
		
		internal void ClearReplayStacks() {
			//2012-10-28: replay stacks initialisieren oder löschen? Erst mal löschen
			FinishReplayStack();
			for (int i = 1; i <= miN_REPLAY_STACK; i++) {
				if (mReplayStack[i] != null) mReplayStack[i].Clear();
			}
		}
		
		internal bool HasReplayStack(cHalf.nControls veReplayStack) {
			int iStack = (int) veReplayStack;
			return ((mReplayStack[iStack] != null) && (mReplayStack[iStack].Count > 0));
		}
		
		/// <summary>
		/// Replays by putting the stack's own task objects back into a fresh list, not copies.
		/// Recording is ended first so that the replayed tasks are not written into the stack
		/// again. A stack never created is reported as an unexpected case.
		/// </summary>
		internal void ReplayFromStack(cHalf.nControls veReplayStack) {
			// The current tasks are detached before Clear, since they may be the same objects
			// held by the stack.
			mTasks = new cAudioQueueTasks();
			Clear(true);

			cAudioQueueTasks gStack = mReplayStack[(int) veReplayStack];
			if (gStack == null) {
				gM.UnexpectedCase("");
				return;
			}
			FinishReplayStack();  //Wichtig, damit die Aufgaben nicht noch einmal durch den Pseudo-Delegates erzeugt werden
			
			// An empty stack leaves the queue cleared and idle.
			if (gStack.Count == 0) {
				return;
			}
			
			//sonst stack duplizeren
			foreach (cAudioQueueTask gItem in gStack.mTasks) {
				mTasks.Add(gItem);
			}
			Start();
		}
		
		/// <summary>
		/// True when every non-empty audio text of vVP's entries 1..miNPrePrin is found as the
		/// MedFileOrKey of a file task on the stack. Entries without text are skipped, so a vVP
		/// with no text yields true; a stack never created gives false.
		/// </summary>
		internal bool ReplayStackContains(cHalf.nControls veReplayStack, cVP vVP) {
			if (mReplayStack[(int) veReplayStack] == null) return false;
			bool bRet = true;
			for (int i = 1; i <= vVP.miNPrePrin; i++) {
				cPrePrin gPrePrin = vVP.mPrePrin[i];
				if (gPrePrin == null) continue;  
				string sFileOrKeyOrText = gPrePrin.VMedsAudElemText;
				if (string.IsNullOrEmpty(sFileOrKeyOrText)) continue;
				if (!mReplayStack[(int) veReplayStack].Contains(sFileOrKeyOrText)) { bRet = false; break; }
			}
			return bRet;
		}
	}
	
	/// <summary>
	/// List wrapper whose Clear disposes each task before removing it, so a task shared with
	/// another list is disposed for that holder too.
	/// </summary>
	internal class cAudioQueueTasks
	{
		internal int Count {
			get { return mTasks.Count; }
		}
		
		internal cAudioQueueTask this[int vjTask] {
			get { return mTasks[vjTask]; }
		}
		
		internal void Clear() {
			foreach (cAudioQueueTask gTask in mTasks) { 
				if (gTask != null) { 
					gTask.Dispose();
				}
			}
			mTasks.Clear();
		}
		
		internal void Add(cAudioQueueTask vNewTask) {
			mTasks.Add(vNewTask);
		}
		
		/// <summary>
		/// Matches only file and section tasks by MedFileOrKey, using ordinal string equality;
		/// other task types never match.
		/// </summary>
		internal bool Contains(string vsMedFileOrKey) {
			bool bRet = false;
			foreach (cAudioQueueTask gTask in mTasks) {
				switch (gTask.Type) {
					default: gM.UnexpectedCase(""); break;
					case cAudioQueueTask.nType.PlayFile:
					case cAudioQueueTask.nType.PlayFilePart:
						if (gTask.MedFileOrKey == vsMedFileOrKey) { bRet = true; return bRet; }
						break;
					case cAudioQueueTask.nType.Pause: break;
					case cAudioQueueTask.nType.Notify: break;
					case cAudioQueueTask.nType.RelativePause: break;
				}
			}
			return bRet;
		}
		
		internal List<cAudioQueueTask> mTasks = new List<cAudioQueueTask>();
	}
	
	/// <summary>
	/// One queue step. msArgument serves two roles: the file path for file tasks, and for pauses
	/// the length as a string (seconds for Pause, percent for RelativePause), written with
	/// gV.DataStr and read back with gV.DataSng.
	/// </summary>
	public class cAudioQueueTask {
		internal enum nType {PlayFile, PlayFilePart, Pause, Notify, RelativePause};
		public delegate void DelegateNotify();
		private string msArgument;
		private nType meType;
		private DelegateNotify mdelNotify;
		private bool mbContinueAfterNotify;
		private int miStartPos_ms;
		private int miStopPos_ms;
		private string msMedFileOrKey;
		private bool mbUseDirectXForWAV;
		private cUI mUI;
		
		internal cAudioQueueTask(DelegateNotify vdelNotify, bool vbContinueAfterNotify) {
			meType = nType.Notify;
			mdelNotify = vdelNotify;
			mbContinueAfterNotify = vbContinueAfterNotify;
			miStartPos_ms = -1;
			miStopPos_ms = -1;
			msArgument = "";
			msMedFileOrKey = "";
			mUI = null;
		}
		
		internal cAudioQueueTask (string vsPth, bool vbUseDirectXForWAV, string vsMedFileOrKey, cUI vUI) {
			meType = nType.PlayFile;
			mdelNotify = null;
			miStartPos_ms = -1;
			miStopPos_ms = -1;
			msArgument = vsPth;
			mbUseDirectXForWAV = vbUseDirectXForWAV;
			msMedFileOrKey = vsMedFileOrKey;
			mUI = vUI;
		}
		
		internal cAudioQueueTask (string vsPth, int viStartPos_ms, int viStopPos_ms, bool vbUseDirectXForWAV, string vsMedFileOrKey, cUI vUI) {
			meType = nType.PlayFilePart;
			mdelNotify = null;
			miStartPos_ms = viStartPos_ms;
			miStopPos_ms = viStopPos_ms;
			msArgument = vsPth;
			mbUseDirectXForWAV = vbUseDirectXForWAV;
			msMedFileOrKey = vsMedFileOrKey;
			mUI = vUI;
		}

		/// <summary>
		/// The flag chooses between a relative pause, whose value is a percentage of the preceding
		/// file's length, and a fixed pause in seconds.
		/// </summary>
		internal cAudioQueueTask (bool vbIsRelativePause, float vfPauseDuration) {
			if (vbIsRelativePause) {
				meType = nType.RelativePause;
				mdelNotify = null;
				msArgument = gV.DataStr(vfPauseDuration);
				msMedFileOrKey = "";
				mUI = null;
			} else {
				meType = nType.Pause;
				mdelNotify = null;
				msArgument = gV.DataStr(vfPauseDuration);
				msMedFileOrKey = "";
				mUI = null;
			}
		}
		
		/// <summary>
		/// Clears only the delegate and UI reference; path, type and positions stay readable, which
		/// matters because replay stacks and the live list can hold the same task.
		/// </summary>
		internal void Dispose() {
			mdelNotify = null;
			mUI = null;
		}
		
		internal string Pth {
			get {
				if (meType == nType.Pause) return "";
				else return msArgument;
			}
		}

		/// <summary>
		/// Only a fixed pause has a length; a relative pause reports 0 until SetAbsoluteDuration
		/// converts it.
		/// </summary>
		internal float Duration {
			get {
				if (meType == nType.Pause) return gV.DataSng(msArgument, 0);
				else return 0;
			}
		}
		
		internal nType Type {
			get { return meType; }
		}
		
		internal DelegateNotify Notify {
			get { return mdelNotify; }
		}

		internal bool ContinueAfterNotify {
			get { return mbContinueAfterNotify; }
		}
		
		internal int StartPos {
			get { 
				if (meType != nType.PlayFilePart)
					return -1;
				else
					return miStartPos_ms;
			}
		}
		
		internal int StopPos {
			get {
				if (meType != nType.PlayFilePart)
					return -1;
				else
					return miStopPos_ms;
			}
		}
		
		/// <summary>
		/// Converts a relative pause in place, so 50 % of a 4 s file becomes a 2 s Pause. Other
		/// types are left untouched, so a second call does nothing.
		/// </summary>
		internal void SetAbsoluteDuration(double vdDuration) {
			if (meType == nType.RelativePause) {
				meType = nType.Pause;
				msArgument = gV.DataStr(vdDuration * gV.DataSng(msArgument, 0) / 100);
			}
		}
		
		internal string MedFileOrKey {
			get { return msMedFileOrKey; }
		}
		
		internal bool UseDirectXForWAV {
			get { return mbUseDirectXForWAV; }
		}
		
		internal cUI UI {
			get { return mUI; }
		}
	}
}
