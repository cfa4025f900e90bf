/*
 * Holds tutorial start options as flags and shorts. SetPrefs sets both index fields to 2,
 * mhRefuseMin to 0, mhRefuseMax to 30, mhSys to 9 and mhLstTutPic to -1. Of the flags, only
 * mbTodayPlanKeep and mbThrowBackLeitner are left on.
 */
using Vok.Core.Tutorial;

																								namespace Vok.Core.Settings  {

public class cWinOptTutStart {

public bool mbTodayPlanKeep;
public bool mbThrowBackEndDate;
public bool mbThrowBackVocsPerDay;
public bool mbThrowBackLeitner;
public short mhVocsPerDayInd;
public short mhVocsPerDay ;
public short mhAcceptInd ;
public short mhAccept ;
public short mhRefuseMin ;
public short mhRefuseMax ;
public short mhSys ;
public short mhCboTutPic ;
public short mhLstTutPic;
internal string msPicImportDiry ;
internal void SetPrefs() {
	mhVocsPerDayInd = 2;
	mhVocsPerDay = 0;
	mhAcceptInd = 2;
	mhAccept = 0;
	mhRefuseMin = 0;
	mhRefuseMax = 30;
	mhSys = 9;
	mhCboTutPic = 0;
	mhLstTutPic = -1;
	mbTodayPlanKeep = true;
	msPicImportDiry = "";
	mbThrowBackEndDate = false;
	mbThrowBackVocsPerDay = false;
	mbThrowBackLeitner = true;
}
}
}
