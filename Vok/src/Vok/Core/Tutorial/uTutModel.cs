/*
 * Keeps the state of a dialog in which the user picks a tutorial model, and supplies the texts
 * that explain each model. A caller first calls PrepareShow with a cShowArgs, which stores the
 * arguments and clears any earlier result. OK or Cancel2 then records a cTutModelResult, which the
 * caller reads through Result, and EndShow drops the arguments. Cancel2 reads mShowArgs, so it
 * must run after PrepareShow and before EndShow. The text methods switch on a category or a model
 * and return mUI.Res texts. Any value they do not list calls gM.UnexpectedCase and returns an
 * empty string.
 */
namespace Vok.Core.Tutorial
{
	//--------------
	public class uTutModel
	{
		cSession mSession;
		cUI mUI;

		//-------
		// parameters to Show
		cShowArgs mShowArgs;
		//-------
		// results of OK / Cancel action
		cTutModelResult mResult;
		//--------------
		private enum nResult { OK, Cancel }
		//--------------
		public uTutModel(cSession vSession)
		{
			mSession = vSession;
			// The UI object is cached once here, so the text methods call mUI.Res without going
			// through the session each time.
			mUI = mSession.mUI;
		}
		//--------------
		public class cShowArgs
		{
			public bool OverwriteWinOptModel {
				get;
				private set;
			}
			public cTutorial.nModel Model {
				get;
				private set;
			}
			//----------
			internal cShowArgs(bool vbOverwriteWinOptModel, cTutorial.nModel veModel = cTutorial.nModel.EndDate)
			{
				// Both properties have private setters, so they are fixed here. Model is EndDate
				// when the caller leaves it out.
				OverwriteWinOptModel = vbOverwriteWinOptModel;
				Model = veModel;
			}

		}
		//--------------
		public void New2()
		{

		}
		//--------------
		public void PrepareShow(cShowArgs vArgs)
		{
			mShowArgs = vArgs;
			// Clearing the result means that reading Result before OK or Cancel2 gives null, not
			// the outcome of an earlier show.
			mResult = null;
		}
		public void EndShow()
		{
			// Only the arguments are dropped; mResult stays, so the caller can still read Result
			// after the dialog has ended.
			mShowArgs = null;
		}
		//--------------
		public cTutModelResult Result {
			// Null from PrepareShow until OK or Cancel2 runs.
			get { return mResult; }
		}

		//--------------
		public void Cancel2()
		{
			// A cancel passes true and the model that PrepareShow received. For example, showing
			// with Leitner and cancelling reports Leitner, whatever the user had selected.
			mResult = new cTutModelResult(
				true,
				mShowArgs.Model);
		}

		//--------------
		public void OK(cTutorial.nModel veModel)
		{
			// An OK passes false and the model the user chose, so the caller can tell the two
			// outcomes apart by that first argument.
			mResult = new cTutModelResult(
				false,
				veModel);
		}
		//--------------
		public enum nCategory
		{
			/// <summary>
			/// None is -1, so the real categories count up from 0: EndDate 0, VocsPerDay 1, Delay
			/// 2, NewVocs 3, Calendar 4.
			/// </summary>
			None = -1,
			EndDate,
			VocsPerDay,
			Delay,
			NewVocs,
			Calendar
		}
		//---------------------
		public string CategoryInfo(nCategory veCategory)
		{
			// EndDate returns one resource text. VocsPerDay, Delay, NewVocs and Calendar each join
			// two texts with a single space. None returns the hover hint.
			switch (veCategory) {
				case nCategory.EndDate:
					return mUI.Res(3582, @"'Zieldatum': Mit 'Zieldatum' ist der Tag gemeint, an dem alle V+einträge das Tutorium vollständig durchlaufen (also die 'Gelernt'-Fläche erreicht) haben und ins Langzeitgedächtnis aufgenommen sind.");
				case nCategory.VocsPerDay:
					return
						mUI.Res(3583, @"'Tagespensum': Mit 'Tagespensum' ist die Anzahl von V+einträgen gemeint, die an einem Lerntag durchschnittlich abgefragt werden.")
						+ " " + mUI.Res(3584, @"Mit welchem Trainingstyp Sie diese V+einträge trainieren (z.B. Superlearning oder Multiple Choice), ist dabei Ihnen überlassen.");
				case nCategory.Delay:
					return
						mUI.Res(3585, @"'Abfrageintervalle': Die 'Abfrageintervalle' bezeichnen die Anzahl von Tagen, nach denen ein V+eintrag erneut wiederholt wird.")
						+ " " + mUI.Res(3586, @"Je weiter ein V+eintrag das Tutorium durchlaufen hat, desto höher werden diese Intervalle.");
				case nCategory.NewVocs:
					return
						mUI.Res(3587, @"'Neuaufnahme': 'Neuaufnahme' bedeutet, dass ein neuer V+eintrag vom 'Vorrat' genommen und in das Tutorsystem eingespeist wird.")
						+ " " + mUI.Res(3588, @"Er {{= der V+eintrag}} muss dann nach und nach alle Flächen durchlaufen (also in wachsenden Zeitabständen wiederholt werden), bevor sie als 'gelernt' gilt.");
				case nCategory.Calendar:
					return
						mUI.Res(3589, @"'Terminkalender': Im 'Terminkalender' geben Sie an, in welchen Wochen des Jahres, an welchen Wochentagen etc. Sie lernen möchten.")
						+ " " + mUI.Res(3590, @"Sie können den Terminkalender im Laufe des Tutoriums verändern und anpassen.");
				case nCategory.None:
					return mUI.Res(3591, @"(Bewegen Sie die Maus über einen Begriff, um eine Erklärung anzeigen zu lassen)");
				default:
					// Reached only by a value outside the listed members, such as an int cast to
					// nCategory.
					gM.UnexpectedCase();
					return "";
			}
		}
		//----------------
		public string InfoHeader(cTutorial.nModel veModel)
		{
			// The resource ids form a table by model. EndDate uses 3595–3601, VocsPerDay 3602–3608
			// and Leitner 3609–3615. In each block come the header, then the summary, then one
			// line per category in nCategory order.
			switch (veModel) {
				case cTutorial.nModel.EndDate:
					return mUI.Res(3595, @"Merkmale des gewählten Modells 'festes Zieldatum':");
				case cTutorial.nModel.VocsPerDay:
					return mUI.Res(3602, @"Merkmale des gewählten Modells 'festes Tagespensum':");
				case cTutorial.nModel.Leitner:
					return mUI.Res(3609, @"Merkmale des gewählten Modells 'feste Abfrageintervalle':");
				default:
					gM.UnexpectedCase();
					return "";
			}
		}
		//-------------
		public string ModelSummary(cTutorial.nModel veModel)
		{
			// Same three models as InfoHeader; each id is one above the header id of its model.
			switch (veModel) {
				case cTutorial.nModel.EndDate:
					return mUI.Res(3596, @"Dieses Modell ist besonders geeignet, wenn Sie eine große Anzahl von V+n{{vocabulary}} bis zu einem bestimmten (Prüfungs-)Termin vollständig beherrschen möchten. Der+V+trainer berücksichtigt dabei Ihren Terminkalender, plant notwendige Wiederholungen ein und passt die Planung laufend Ihren bisherigen Leistungen an.");
				case cTutorial.nModel.VocsPerDay:
					return mUI.Res(3603, @"Dieses Modell ist zu empfehlen, wenn Sie kein konkretes Zieldatum für den Lernstoff haben, aber kontinuierlich lernen und in jeder Sitzung eine etwa gleichbleibende Menge an Lernstoff trainieren möchten. Die besten Lernergebnisse erzielen Sie bei diesem Modell, indem Sie weder nach oben noch nach unten zu stark vom täglichen Lernpensum abweichen.");
				case cTutorial.nModel.Leitner:
					return mUI.Res(3610, @"Dieses Modell können Sie wählen, wenn Ihnen eine genaue Einhaltung der Abfrageintervalle (z.B. 3 Tage -> 10 Tage -> 30 Tage etc.) wichtig ist und Sie dafür auch in Kauf nehmen, dass an einigen Tagen wenig, an anderen sehr viel zu lernen ist. Die genauen Abfrageintervalle können Sie mit der Wahl des Tutorsystems bestimmen.");
				default:
					gM.UnexpectedCase();
					return "";
			}
		}
		//-----
		public string EndDateInfo(cTutorial.nModel veModel)
		{

			// The first category row of the table: ids 3597, 3604 and 3611, two above each header.
			switch (veModel) {
				case cTutorial.nModel.EndDate:
					return mUI.Res(3597, @"{{Zieldatum:}} wird von Ihnen festgelegt");
				case cTutorial.nModel.VocsPerDay:
					return mUI.Res(3604, @"{{Zieldatum:}} wird anhand des Tagespensums vom Computer geschätzt");
				case cTutorial.nModel.Leitner:
					return mUI.Res(3611, @"{{Zieldatum:}} wird anhand der Neuaufnahme vom Computer geschätzt");
				default:
					gM.UnexpectedCase();
					return "";
			}
		}
		//-----
		public string VocsPerDayInfo(cTutorial.nModel veModel)
		{
			// Daily-amount row: 3598, 3605 and 3612.
			switch (veModel) {
				case cTutorial.nModel.EndDate:
					return mUI.Res(3598, @"{{Tagespensum:}} wird vom Computer aus dem Zieldatum errechnet");
				case cTutorial.nModel.VocsPerDay:
					return mUI.Res(3605, @"{{Tagespensum:}} wird von Ihnen festgelegt");
				case cTutorial.nModel.Leitner:
					return mUI.Res(3612, @"{{Tagespensum:}} ergibt sich aus Neuaufnahme und notwendigen Wiederholungen, kann stark schwanken");
				default:
					gM.UnexpectedCase();
					return "";
			}
		}
		//-----
		public string DelayInfo(cTutorial.nModel veModel)
		{
			// Interval row: 3599, 3606 and 3613.
			switch (veModel) {
				case cTutorial.nModel.EndDate:
					return mUI.Res(3599, @"{{Abfrageintervalle:}} werden vom Computer bei Über-/Unterschreitung des Zeitplans flexibel angepasst");
				case cTutorial.nModel.VocsPerDay:
					return mUI.Res(3606, @"{{Abfrageintervalle:}} werden vom Computer bei Über-/Unterschreitung des Tagespensums flexibel angepasst");
				case cTutorial.nModel.Leitner:
					return mUI.Res(3613, @"{{Abfrageintervalle:}} sind fest vorgegeben und werden strikt eingehalten");
				default:
					gM.UnexpectedCase();
					return "";
			}
		}
		//-----
		public string NewVocsInfo(cTutorial.nModel veModel)
		{
			// New-entry row: 3600, 3607 and 3614.
			switch (veModel) {
				case cTutorial.nModel.EndDate:
					return mUI.Res(3600, @"{{Neuaufnahme:}} wird zur Einhaltung von Zieldatum und Abfrageintervallen vom Computer gesteuert");
				case cTutorial.nModel.VocsPerDay:
					return mUI.Res(3607, @"{{Neuaufnahme:}} wird zur Einhaltung von Tagespensum und Abfrageintervallen vom Computer gesteuert");
				case cTutorial.nModel.Leitner:
					return mUI.Res(3614, @"{{Neuaufnahme:}} wird von Ihnen gesteuert und wirkt sich auf Zieldatum und Tagespensum aus");
				default:
					gM.UnexpectedCase();
					return "";
			}
		}
		//-----
		public string CalendarInfo(cTutorial.nModel veModel)
		{
			// Calendar row, the last id of each model's block: 3601, 3608 and 3615.
			switch (veModel) {
				case cTutorial.nModel.EndDate:
					return mUI.Res(3601, @"{{Terminkalender:}} wird von Ihnen bis zum Zieldatum eingegeben");
				case cTutorial.nModel.VocsPerDay:
					return mUI.Res(3608, @"{{Terminkalender:}} nicht erforderlich, da Zieldatum flexibel");
				case cTutorial.nModel.Leitner:
					return mUI.Res(3615, @"{{Terminkalender:}} nicht möglich, da Abfrageintervalle fest vorgegeben");
				default:
					gM.UnexpectedCase();
					return "";
			}
		}

	}
}
