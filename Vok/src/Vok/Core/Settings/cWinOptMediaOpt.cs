/*
 * Holds the recording options: when to end, cut and normalize a recording, the format, playback
 * and marker flags, microphone and noise gate values, and the waveform display settings. SetPrefs
 * assigns every field, including the _OLD ones that the newer fields stand beside.
 */
using System;
using gV = Vok.Core.gV;
using Vok.Core.Med.Wav;

																								namespace Vok.Core.Settings  {

/// <summary>
/// Recording options. The noise and gate values are floats.
/// </summary>
public class cWinOptMediaOpt {
																								
																								public int miRecordEnd;
																								public int miRecordCut;
																								public int miRecordNormalize;
public int miRecordingFormat ;

public bool mbPlayBackRecording;
public bool mbMoveMarkAfterRecord ;
public bool mbAutoStartRecording;
public bool mbPlayBackOld ;
internal float mfRecordNoise_OLD;

public string msMicrophone ;
public float mfNoise ;
/// <summary>
/// Starts at gV.DtmMinValue in SetPrefs, the same start value cWinOptImportWeb gives its news date.
/// </summary>
public DateTime mtNoiseRecorded ;
public float mfGateCloseWidth ;
public bool mbDeclineStreetNoise ;
public float mfStreetNoiseFreq ;
/// <summary>
/// Both oscillator style fields get defaults next to meWavFilePaintStyle, which SetPrefs sets to
/// WaveCurve.
/// </summary>
public bool mbOscStyleLine_OLD;
public short mhOscStyle_OLD;
public bool mbShowXAxis;
public bool mbShowDuration;
public bool mbShowManual;
public bool mbSoundFromFil;
public cWavFile.nPaintStyle meWavFilePaintStyle ;
internal void SetPrefs() {
	miRecordEnd = 2;
	miRecordCut = 2;
	miRecordNormalize = 1;
	miRecordingFormat = 2 ;
	mbPlayBackRecording = true;
	mbMoveMarkAfterRecord = false ;
	mbAutoStartRecording = false;
	mbPlayBackOld = false;
	// The old noise default stays set so that older files still read consistently.
	mfRecordNoise_OLD = 0.025f;
	msMicrophone = "";
	mfNoise = 0.01f;
	mtNoiseRecorded = gV.DtmMinValue;
	mfGateCloseWidth = 0.3f;
	mbDeclineStreetNoise = true;
	mfStreetNoiseFreq =  80f;
	mhOscStyle_OLD = 0;
	mbOscStyleLine_OLD = true;
	mbShowXAxis = true;
	mbShowDuration = true;
	mbShowManual = false;
	mbSoundFromFil = true;
	meWavFilePaintStyle = cWavFile.nPaintStyle.WaveCurve;
}

																								}
																								}
