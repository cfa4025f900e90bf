/*
 * Wraps one recorded WAV for dictation and pronunciation checks. The constructor loads the file,
 * stores its length and a smoothed pitch, and, when a phonetic medium is given, builds a
 * recognition net from its first phonetic element. CalcHapiResult_HAPI converts the WAV into the
 * user's recognition path, records a result against that net and links the result back to the same
 * WAV. Duration and Paint use that result when it recognized something and otherwise fall back to
 * the raw WAV length and waveform. Dispose releases the WAV and the result.
 */
using System.Drawing;

using Vok.Core.Med.Wav;
using Vok.Core.VEntry;
using Vok.Core.Training.Hapi;
using Vok.Core.UI;
using Vok.Core.VF;




	/// <summary>
	/// SpeechBits are used in dictations and in pronunciation checks. They all have the same length.
	/// </summary>	

namespace Vok.Core.Training
{
	internal class cSpeechBit
	{
		
		internal string msWavPth;
		
		internal cWavFile mWavFile;
		
		internal double mdDuration_sec;
		
		internal cHapiNet mHapiNet;
		
		internal cHapiResult mHapiResult;

		/// <summary>
		/// Returns the recognized duration only when it is positive; a missing result,
		/// NothingRecognized or a zero length all fall back to the WAV length measured in the
		/// constructor.
		/// </summary>
		internal double Duration
		{
			get
			{
				double functionReturnValue = 0;
				if (gV.Confirm(true))
				{
					if (mHapiResult != null && ! mHapiResult.NothingRecognized)
					{
						functionReturnValue = mHapiResult.Duration;
					}
				}
				if (functionReturnValue > 0)
				{
					return functionReturnValue;
				}
				else
				{
					return mdDuration_sec;
				}
			}
		}


		
//-------------------------------------------------------------
		
		internal cSpeechBit(string vsWavPth, cUI vUI, string vsText = "", cVMeds vVMeds = null, int viILang = 0)
		{
			
			msWavPth = vsWavPth;
			
			mWavFile = new cWavFile(vsWavPth, false, vUI, true);
			mdDuration_sec = mWavFile.Duration;
			
			// The raw pitch on the WAV is replaced by its smoothed version once, at load time.
			mWavFile.mPitch = mWavFile.SmoothenedPitch(false, true, true);
			
			if (gV.Confirm(true))
			{
				// Without a phonetic medium mHapiNet stays null, and CalcHapiResult_HAPI then
				// stops at its null check without recording.
				if (vVMeds == null || ! vVMeds.HasPho)
				{
					mHapiNet = default(cHapiNet);
					
					}
				else
				{
					mHapiNet = new cHapiNet(false, viILang);
					// Only the first phonetic element of the medium goes into the net.
					mHapiNet.Add((cVPhon)vVMeds.TypePho.FirstElem);
					}
				
				}
			
		}
		
//-------------------------------------------------------------
		
		internal void Dispose()
		{
			mWavFile.Dispose(true);
			mWavFile = null;
			if (gV.Confirm(true) && mHapiResult != null)
			{
				mHapiResult.Dispose();
			}
		}
		
//-------------------------------------------------------------
		
		internal void CalcHapiResult_HAPI(cSession vSession, cVF vVF, cUnitOpt vUnitOpt)
		{
			string s_user_rec_hapi_pth = vSession.mUser.RecHapiPth;
			
			// A non-positive return from the conversion aborts before recording, so mHapiResult
			// keeps its previous value.
			if (cHapi.ConvertWavFormat(msWavPth, s_user_rec_hapi_pth, vSession.mUI) > 0)
			{
			}
			else
			{
				return ;
			}
			if (mHapiNet == null)
			{
				gM.UnexpectedCase();
				return ;
			}
			
			// A null unit option passes a null init sum to the recorder.
			string hapiinitsum = (vUnitOpt == null ? null : vUnitOpt.msHapiInitSum);
			mHapiResult = gM.mHapi.Record(vSession, mHapiNet, 3, false, vVF, hapiinitsum, 0, s_user_rec_hapi_pth, msWavPth);
			
			if (mHapiResult == null)
			{
				gM.UnexpectedCase();
				return ;
			}
			// The result shares this bit's WAV object rather than loading its own.
			mHapiResult.mWavFile = mWavFile;
		}
		
//-------------------------------------------------------------
		
		internal void Paint(Graphics g, cColors vColors, cUI vUI, Size vsizClient, double vdTotalDuration_sec, double vdOffset_sec, cWavFile.nPaintStyle veWavFilePaintStyle)
		{
			// Negative total durations are clamped to zero before the paint arguments are built.
			if (vdTotalDuration_sec < 0)
			{
				vdTotalDuration_sec = 0;
			}

			cWavPaintArgs zWavPaintArgs = null;
			if (gV.Confirm(true))
			{
				zWavPaintArgs = new cWavPaintArgs(vsizClient, true, vdTotalDuration_sec, vdOffset_sec, mWavFile, mHapiResult);
				
				if (mHapiResult != null && ! mHapiResult.NothingRecognized)
				{
					// When the result recognized something, it paints instead of the waveform and
					// the method returns early, disposing the arguments on that path too.
					mHapiResult.Paint(g, vColors, vUI, zWavPaintArgs, veWavFilePaintStyle, true, false, false, false, vSpeechMatch: null);
					
					zWavPaintArgs.Dispose();
					return ;
				}
			}
			else
			{
				zWavPaintArgs = new cWavPaintArgs(vsizClient, true, vdTotalDuration_sec, vdOffset_sec, mWavFile, -1, -1);
			}
			
			// Reached when there is no usable result; the plain waveform is drawn.
			mWavFile.Paint(g, vColors, vUI, zWavPaintArgs, veWavFilePaintStyle, false, true);
			zWavPaintArgs.Dispose();
		}
	}


}
