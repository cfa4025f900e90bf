/*
 * Holds the tutorial model choice, which SetPrefs sets to cTutorial.nModel.EndDate.
 */
using Vok.Core.Tutorial;

																								namespace Vok.Core.Settings  {

public class cWinOptTutModel {

public cTutorial.nModel meModel;

internal void SetPrefs() {
	meModel = cTutorial.nModel.EndDate;
}
}
}
