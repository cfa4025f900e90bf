/*
 * Holds the tutor's shared settings and produces the tutor's calendar remarks. At first
 * construction LoadCharacter fills the static mTraits list with 22 personality traits. Each trait
 * carries text remarks guarded by brace conditions over a tutorial's check values. SetPrefs, Load
 * and Save manage the static unit-size and strictness lists, which are stored in the tutor file as
 * a count followed by the entries. CheckCalendar scans a user's training folder, and
 * CheckCalendarFile builds a cTutorBlink with an intensity for each tutorial whose tutor is
 * active. On request it also tests every enabled trait's remarks against the tutorial's values,
 * picks one match at random and fills its [XX] tags and [{cond} a|b] choices.
 */
using System;
using System.Collections.Generic;
using Vok.Core;
using Vok.Core.Settings;
using Vok.Core.Tools;
using Vok.Core.Upgrade;
using Vok.Core.User;
using Vok.Core.VF;

namespace Vok.Core.Tutorial
{


	public class cTutor
	{
		/// <summary>
		/// Tag names whose position picks a slot in the value array from
		/// vTutorial.CheckCalendarCalcVar. Each tag takes two letters plus one separating space, so
		/// CheckValueIndex divides the character offset by three. "SD" at offset 0 is slot 0, "ND"
		/// at offset 24 is slot 8, "HD" at offset 30 is slot 10, and the 28 tags cover slots 0 to
		/// 27. Inserting or removing a tag shifts the slot that every later tag reads.
		/// </summary>
		const string msCHECK_VAR_NAME = "SD ZD ZT ZP ZL ST RD RT ND NT HD HT HL HP ED ET EL ÜT ZV SV RV NV HV EV ÜV LP GP DU";
		
		/// <summary>
		/// Blinks collected by the last CheckCalendar run, at most one per tutorial file. AddBlink
		/// keeps nulls out, and CheckCalendar clears the list before each scan.
		/// </summary>
		internal List<cTutorBlink> mBlinks = new List<cTutorBlink>();
		
		/// <summary>
		/// Set after the first constructor call, so LoadCharacter fills the shared static mTraits
		/// only once per process and later instances reuse it.
		/// </summary>
		static bool mbInitialized;
		
		internal cTutor()
		{
			if (!mbInitialized) {
				LoadCharacter();
				mbInitialized = true;
			}
		}
		
		/// <summary>
		/// Version number handed to CreateDataWriter in Save; gV.MaxInt of two equal arguments
		/// yields 30000.
		/// </summary>
		internal static int miREQ_VERSION = gV.MaxInt(30000, 30000);
		
		/// <summary>
		/// Builds the tutor traits and their remarks. Each remark pairs a condition string with a
		/// text code. The condition is a run of braced clauses such as "{HD &gt; ND} ", and
		/// CheckCalendarFile requires all of them to hold. Every clause must end in "} ", because
		/// that parser skips exactly one character after the closing brace. Texts may hold [XX]
		/// tags and [{cond} yes|no] choices, which are filled in only when a remark is chosen.
		/// </summary>
		private static void LoadCharacter()
		{
			try {
				// Bedingungen, die im Folgenden so oft bzw. zusammenhängend verwendet werden, dass wir
				// sie als zusammengesetzte Bedingungen als Konstanten vorab zusammenbauen:
				string BedSchonBegonnen = "{HD > ND} {ND > 0} ";
				string BedSchonBegonnenZPgrZL = "{HD > ND} {ND > 0} {ZP > ZL} ";
				string BedSchonBegonnenZPkleinglZL = "{HD > ND} {ND > 0} {ZP <= ZL} ";
				string BedHDgleichND = "{HD = ND} ";
				// CheckCalendarCond reads "<>" as two operator characters, '<' and '>', and ORs
				// their results, so "{ZD <> HD}" holds whenever the two values differ.
				string BedHDkleinerND = "{HD < ND} {ZD <> HD} ";
				// "<=" likewise becomes '<' OR '=', so this clause holds when HD is less than or
				// equal to ND.
				string BedHDgrgleichND = "{HD <= ND} ";
				
				mTraits = new List<cTutorTrait>(22); // Anzahl Charaktere jeweils höhen!!!!
				
				// AddTrait appends in call order, and CheckCalendarFile pairs mTraits[i] with
				// vTutorial.TraitOn(i), so this order is the trait index. Moving or inserting a
				// trait changes which trait each index turns on. The second argument is the
				// expected remark count given to cTutorTrait: 8 here, matching the eight Add calls
				// in the aggressiv block below.
				cTutorTrait MeinTutAggressiv = AddTrait(new cUI.cCode(5529, "aggressiv"), 8);
				cTutorTrait MeinTutAufbauend = AddTrait(new cUI.cCode(5538, "aufbauend"), 15);
				cTutorTrait MeinTutAutoritaer = AddTrait(new cUI.cCode(5554, "autoritär"), 8);
				cTutorTrait MeinTutBelehrend = AddTrait(new cUI.cCode(5563, "belehrend"), 9);
				cTutorTrait MeinTutBeleidigt = AddTrait(new cUI.cCode(5575, "beleidigt"), 4);
				cTutorTrait MeinTutBitter = AddTrait(new cUI.cCode(5580, "bitter"), 5);
				cTutorTrait MeinTutEntmutigend = AddTrait(new cUI.cCode(5586, "entmutigend"), 10);
				cTutorTrait MeinTutFies = AddTrait(new cUI.cCode(5597, "fies"), 2);
				cTutorTrait MeinTutFlehentlich = AddTrait(new cUI.cCode(5600, "flehentlich"), 4);
				cTutorTrait MeinTutFoermlich = AddTrait(new cUI.cCode(5605, "förmlich"), 7);
				cTutorTrait MeinTutFreundlich = AddTrait(new cUI.cCode(5613, "freundlich"), 5);
				cTutorTrait MeinTutGenervt = AddTrait(new cUI.cCode(5619, "genervt"), 8);
				cTutorTrait MeinTutHumorvoll = AddTrait(new cUI.cCode(5629, "humorvoll"), 3);
				cTutorTrait MeinTutIronisch = AddTrait(new cUI.cCode(5633, "ironisch"), 3);
				cTutorTrait MeinTutNachtragend = AddTrait(new cUI.cCode(5637, "nachtragend"), 3);
				cTutorTrait MeinTutNuechtern = AddTrait(new cUI.cCode(5641, "nüchtern"), 6);
				cTutorTrait MeinTutPanisch = AddTrait(new cUI.cCode(5648, "panisch"), 4);
				cTutorTrait MeinTutSarkastisch = AddTrait(new cUI.cCode(5653, "sarkastisch"), 5);
				cTutorTrait MeinTutSpiessig = AddTrait(new cUI.cCode(5659, "spießig"), 3);
				cTutorTrait MeinTutSpoettisch = AddTrait(new cUI.cCode(5663, "spöttisch"), 2);
				cTutorTrait MeinTutUeberfreundlich = AddTrait(new cUI.cCode(5666, "überfreundlich"), 2);
				cTutorTrait MeinTutZynisch = AddTrait(new cUI.cCode(5669, "zynisch"), 1);
				{
					// The remarks of a trait are independent candidates. Every remark whose
					// condition holds is collected, and CheckCalendarFile then picks one at random
					// from all remarks collected across all enabled traits.
					MeinTutAggressiv.Add(BedSchonBegonnen,
					                     new cUI.cCode(5530, "Jetzt glaube bloß nicht, dass ich dir eine Entschuldigung dafür abnehme, " + 
					                     	"dass du wieder im Rückstand bist."));
					MeinTutAggressiv.Add(BedSchonBegonnen, new cUI.cCode(5531, "[NA], nun streng dich mal an!"));
					MeinTutAggressiv.Add(BedSchonBegonnen, new cUI.cCode(5532, "Merkst du eigentlich, [NA] dass sich hier jemand " + 
					                                                      "Mühe gibt, dir etwas beizubringen? " + 
					                                                      "Du bist es wirklich nicht wert, dass man " + 
					                                                      "Tag und Nacht für dich bereitsteht."));
					// BedSchonBegonnenZPkleinglZL is BedSchonBegonnen plus "{ZP <= ZL} ", so this
					// remark needs all three clauses to hold.
					MeinTutAggressiv.Add(BedSchonBegonnenZPkleinglZL, new cUI.cCode(5533, "Wie gut ist es doch, dass es Menschen wie dich gibt, " + 
					                                                           "die einen nicht sitzen lassen. " + 
					                                                           "Wir waren am [ND] verabredet, oder?"));
					// A further clause can be appended by plain concatenation, because each
					// prebuilt condition already ends in "} "; the appended clause must end the
					// same way.
					MeinTutAggressiv.Add(BedSchonBegonnenZPkleinglZL + "{HD > RD} ", new cUI.cCode(5534, "Ich sollte mir in Zukunft wirklich andere Mittel überlegen, " + 
					                                                            "um dich zum Lernen zu bringen. Von alleine scheinst du " + 
					                                                            "ja nicht auf den Gedanken zu kommen. Wir waren am [RD] verabredet."));
					MeinTutAggressiv.Add(BedSchonBegonnenZPkleinglZL, new cUI.cCode(5535, "Leute wie du haben es auch gerade nötig, " + 
					                                                           "Lern-Termine ausfallen zu lassen! Wo bist du am [RD] gewesen?"));
					MeinTutAggressiv.Add(BedHDgleichND, new cUI.cCode(5536, "Scheint ja gerade noch zu reichen."));
					MeinTutAggressiv.Add(BedHDkleinerND, new cUI.cCode(5537, "So ein Streber. Vor dem [ND] brauchst du gar nicht mehr lernen."));
				}{
					MeinTutAufbauend.Add(BedSchonBegonnenZPgrZL, new cUI.cCode(5539, "He, was ist los mit dir? Ich mache mir ja direkt Sorgen um dich, " + 
					                                      "weil ich weiß, dass es eigentlich nicht deine Art ist, Sachen liegen zu lassen!"));
					MeinTutAufbauend.Add(BedSchonBegonnen, new cUI.cCode(5540, "Kopf hoch, die Welt wird schon nicht untergehen, " + 
					                                                    "wenn man mal ein bisschen hinterher ist."));
					MeinTutAufbauend.Add(BedSchonBegonnenZPkleinglZL, new cUI.cCode(5541, "Ich weiß, dass du jetzt viel lieber etwas anderes machen würdest, " + 
					                                                           "aber glaube mir, es tut dir gut, wenn du jetzt dranbleibst und durchhältst!"));
					MeinTutAufbauend.Add(BedSchonBegonnenZPkleinglZL, new cUI.cCode(5542, "Hey, was ist los mit dir, wo warst du am [ND]? " + 
					                                                           "Ich habe auf dich gewartet! - " + 
					                                                           "Aber ich denke, das Versäumte können wir gemeinsam nachholen!"));
					// A right-hand side made only of digits, such as 5, is recognised by
					// gV.StrConsistsOfDigits and parsed with gV.DataSng instead of being looked up
					// as a tag.
					MeinTutAufbauend.Add(BedHDgleichND + "{HV > 5} ", new cUI.cCode(5543, "Je mehr ich dich kennenlerne und deinen Arbeitsstil verfolge, um so mehr bin ich davon " + 
					                                                                      "beeindruckt, dass du dich von irgendwelchen Schwierigkeiten nicht verunsichern lässt, " + 
					                                                                      "sondern dabei bleibst!"));
					MeinTutAufbauend.Add(BedHDgrgleichND + "{HV > 10} ", new cUI.cCode(5544, "Unglaublich, was für ein Potenzial du hast! " + 
					                                                            "Nutze es weiter so, und du wirst dein Ziel erreichen!"));
					MeinTutAufbauend.Add(BedHDgrgleichND, new cUI.cCode(5545, "Mit dir macht das Lernen echt Spaß!"));
					MeinTutAufbauend.Add(BedHDgrgleichND, new cUI.cCode(5546, "Gut gemacht bisher, aus dir kann noch einmal was werden!"));
					MeinTutAufbauend.Add(BedHDgrgleichND + "{HT < 10} {ÜT > 10} ", new cUI.cCode(5547, "Du hast gute Aussichten!"));
					MeinTutAufbauend.Add(BedHDgrgleichND + "{HL > 20} ", new cUI.cCode(5548, "Echt stark, dass du bis hierher gekommen bist! " + 
					                                                              "Das schafft nicht jeder."));
					MeinTutAufbauend.Add(BedHDgrgleichND + "{HV > 10} ", new cUI.cCode(5549, "So kontinuierlich wie du arbeitest, bin ich gespannt, was da noch alles heraus" + 
					                                                                    "kommt! Schade, dass ich nur ein Computer bin und dich nicht persönlich kennen lernen" + 
					                                                             " kann...!"));
					MeinTutAufbauend.Add(BedHDgrgleichND, new cUI.cCode(5550, "Du liegst gut im Zeitplan - weiter so!"));
					MeinTutAufbauend.Add(BedHDkleinerND + "{HV > 5} ", new cUI.cCode(5551, "Ich wollte dir schon seit einiger Zeit mal sagen, dass ich beeindruckt bin, wie " + 
					                                                      "viel in dir steckt!"));
					// Tags are resolved before choices. The [ZL] inside the false branch is
					// replaced by its number in the first pass. The [{ZL > HL} ...|...] choice is
					// then decided in the second pass from the raw ZL and HL values, not from the
					// replaced text.
					MeinTutAufbauend.Add(BedHDkleinerND, new cUI.cCode(5552, "Mein Plan sagt, dass wir heute bis [HP] Prozent lernen müssen - " + 
					                                                   "[{ZL > HL} die hast du aber schon in der Tasche|Du bist " + 
					                                                   "aber sogar schon bei [ZL] Prozent]! Das ist beeindruckend!"));
					MeinTutAufbauend.Add("{HL < 5} {EL > 10} ", new cUI.cCode(5553, "Weiter, [NA]! Wenn du erst einmal diese ersten Lektionen geschafft hast, " + 
					                                                   "sind die anderen für dich kein Problem!"));
				}{
					MeinTutAutoritaer.Add("{HV < 4} ", new cUI.cCode(5555, "Ich werde jetzt für die nächste Zeit dein Tutor sein, und ich will gleich zu Beginn " + 
					                                                   "eines klarmachen: bei mir wird gelernt{{-}}."));
					MeinTutAutoritaer.Add(BedSchonBegonnenZPgrZL, new cUI.cCode(5556, "Jetzt reiß dich aber heute mal ein bisschen zusammen, sonst schaffst du es nie, bis zum " + 
					                                                     "Ziel zu kommen."));
					MeinTutAutoritaer.Add(BedSchonBegonnen, new cUI.cCode(5557, "Ich weiß, du hasst mich. Aber du liegst zurück, und du musst da jetzt durch."));
					MeinTutAutoritaer.Add(BedSchonBegonnen, new cUI.cCode(5558, "Hier geblieben und nicht wieder aufgestanden, bis du bei [HP] Prozent bist! Mindestens."));
					// When RV equals 1 the choice keeps the text before '|'; otherwise it keeps
					// the text after it.
					MeinTutAutoritaer.Add(BedSchonBegonnenZPkleinglZL, new cUI.cCode(5559, "Ich will keine Ausflüchte hören. Warum hast du [{RV = 1} das letzte Tutorium|die " + 
					                                                           "letzten Tutorien] geschwänzt?"));
					MeinTutAutoritaer.Add(BedSchonBegonnenZPkleinglZL, new cUI.cCode(5560, "Wo warst du am [ND]? Termine schwänzen gibt es bei mir nicht, dass das klar ist."));
					MeinTutAutoritaer.Add(BedHDgleichND, new cUI.cCode(5561, "Setz dich und lerne heute bis [HP] Prozent."));
					MeinTutAutoritaer.Add(BedHDkleinerND, new cUI.cCode(5562, "In nächster Zeit wünsche ich, dass du gründlich lernst und nicht flüchtig."));
				}{
					MeinTutBelehrend.Add(BedSchonBegonnenZPgrZL, new cUI.cCode(5564, "Ich bin es immerhin, der Pädagogik studiert hat, und was ich dir " + 
					                                                  "jetzt sage, ist dementsprechend qualifiziert:"), 
					                     new cUI.cCode(5565, 
					                                   "So wie du lernst, wirst du es nie schaffen, mit diesem Trainingsprogramm " + 
					                                   "durchzukommen. Und dafür hast du jetzt dein Geld ausgegeben!"));
					MeinTutBelehrend.Add(BedSchonBegonnenZPgrZL,
					                     new cUI.cCode(5566, 
					                                   "Es ist psychologisch bewiesen, dass sich dein schlechtes Arbeitsverhalten, " + 
					                                   "das du hier zeigst, auch in anderen Bereichen negativ auswirkt."));
					MeinTutBelehrend.Add(BedSchonBegonnen,
					                     new cUI.cCode(5567, 
					                                   "Geh hin zur Ameise, du Fauler, sieh an ihr Tun und lerne von ihr!!"));
					MeinTutBelehrend.Add(BedSchonBegonnen, new cUI.cCode(5568, "Jetzt setz dich hin und hol deinen Stand auf. Du weißt, dass ich das nur " + 
					                                                  "sage, weil ich es gut mit dir meine."));
					MeinTutBelehrend.Add(BedSchonBegonnenZPkleinglZL, 
					                     new cUI.cCode(5569, 
					                                   "Tja, ich hätte dir gleich sagen können, dass es mit dir nicht klappt, den " +
					                                   "Terminkalender einzuhalten, den wir gemeinsam gemacht haben."));
					MeinTutBelehrend.Add(BedHDgleichND, new cUI.cCode(5570, "Siehste mal, mein Zeitplan ist eine gute Hilfestellung."));
					MeinTutBelehrend.Add(BedHDgrgleichND, new cUI.cCode(5571, "Wer immer am Ball bleibt wie du, wird am Ende erreichen, " + 
					                                                         "was er sich vorgenommen hat."));
					MeinTutBelehrend.Add(BedHDgleichND + "{ÜV > 5} ", new cUI.cCode(5572, "Es ist gut, dass du im Zeitplan bist, denn sonst würdest du sicher " +
					                                                                  "am Ende des Tutoriums Probleme kriegen."));
					MeinTutBelehrend.Add(BedHDkleinerND, new cUI.cCode(5573, "Beim Lernen geht es nicht nur um den Lernstoff, sondern gleichzeitig " +
					                                                     "immer um das Lernen selbst. " +
					                                                     "Daher ist es wichtig, sich ein kontinuierliches Arbeitsverhalten anzugewöhnen."),
					                     new cUI.cCode(5574, "Wer bei [HL] Prozent ist, obwohl er erst bis [HP] Prozent gekommen sein müsste, " +
					                                   "zeigt damit nur, dass er flüchtig gelernt{{-}} hat."));
				}{
					MeinTutBeleidigt.Add(BedSchonBegonnenZPgrZL, new cUI.cCode(5576, "Man kann sich an den Zeitplan halten und so lernen, wie es " +
					                                       "der Tutor rät ... muss man aber nicht..."));
					MeinTutBeleidigt.Add(BedSchonBegonnen, 
					                     new cUI.cCode(5577, "[NA]. Du bist seit dem [ND] im Rückstand. Bei anderen Dingen gibst " +
					                                   "du dir wenigstens Mühe. Aber gut, mit mir kannst du es ja machen. Ich " +
					                                   "bin ja nur dein Computer, sagst du dir."));
					MeinTutBeleidigt.Add("{HD > ND} {SU > 2} ", 
					                     new cUI.cCode(5578, "Langsam macht es aber auch keinen Spaß mehr, von dir sitzen gelassen zu werden."));
					MeinTutBeleidigt.Add(BedHDgleichND + "{HV > 5} ", 
					                     new cUI.cCode(5579, "Sag mal, so besonders viel bedeuten ich und mein Tutorium dir nicht, oder? " +
					                                   "Gut, du tust einigermaßen deine Aufgaben, aber sehr begeistert wirkt das nicht auf mich."));
				}{
					MeinTutBitter.Add(BedSchonBegonnenZPgrZL, new cUI.cCode(5581, "Selbst schuld, dass du hinterherhinkst."));
					MeinTutBitter.Add(BedSchonBegonnen, new cUI.cCode(5582, 
					                                                  "Oh, da kommt ja wieder unser lieber Schüler. Haben wir denn heute gut " +
					                                                  "geschlafen, um uns ganz dem Lernen widmen zu können?"));
					// Worked example: with ST = 3, "[ST] [{ST > 1} Tage|Tag]" becomes "3 Tage".
					// With ST = 1 the condition fails, the false branch is taken, and the text
					// becomes "1 Tag".
					MeinTutBitter.Add(BedSchonBegonnenZPkleinglZL, new cUI.cCode(5583, "Da bist du also wieder, [NA]. Ich habe seit dem [ZD] vergeblich auf dich" +
					                                                        " gewartet - [ST] [{ST > 1} Tage|Tag]! Aber gut - ich merke schon, dass es dir nicht " +
					                                                        "so wichtig ist."));
					MeinTutBitter.Add(BedSchonBegonnenZPkleinglZL, new cUI.cCode(5584, "Aber natürlich verstehe ich, dass du letztes Mal nicht zum Lernen gekommen bist. " +
					                                                        "Haben wir nicht alle so schrecklich viel zu tun?"));
					MeinTutBitter.Add(BedHDgleichND, new cUI.cCode(5585, "Gerade noch im Plan."));
				}{
					MeinTutEntmutigend.Add(BedSchonBegonnen, new cUI.cCode(5587, "So wie du lernst, bringst du es zu nichts."));
					MeinTutEntmutigend.Add(BedSchonBegonnen, new cUI.cCode(5588, "Wenn ich du wäre, würde ich mich heute besser gleich wieder schlafen " +
					                                                       "legen."));
					MeinTutEntmutigend.Add(BedSchonBegonnen,
					                       new cUI.cCode(5589, 
					                                     "Ich bin ja wirklich immer bemüht, die positive Seite an meinen Schülern zu " +
					                                     "sehen; aber bei dir, [NA], fällt mir da so gut wie gar nichts ein."));
					MeinTutEntmutigend.Add(BedHDgleichND, new cUI.cCode(5590, "Für deine bisherigen Maßstäbe bist du im Plan - aber wir wollen " +
					                                                  "mal nicht davon reden, was andere leisten."));
					MeinTutEntmutigend.Add(BedHDgleichND + "{HV > 5} ", new cUI.cCode(5591, "Es reicht ja gerade noch, aber normalerweise " +
					                                                         "kommt an der Stelle die Formkrise."));
					MeinTutEntmutigend.Add(BedHDgrgleichND, new cUI.cCode(5592, "Guter Durchschnitt, [NA]!"));
					MeinTutEntmutigend.Add(BedHDgrgleichND, new cUI.cCode(5593, "Nett."));
					MeinTutEntmutigend.Add(BedHDgrgleichND, new cUI.cCode(5594, "Ganz nett."));
					MeinTutEntmutigend.Add(BedHDgrgleichND, new cUI.cCode(5595, "Mhm."));
					MeinTutEntmutigend.Add(BedHDgrgleichND, new cUI.cCode(5596, 
					                                                      "War ja ein netter und ehrlicher Versuch bisher. Aber ich " +
					                                                      "glaube nicht, dass du eine wirkliche Sprachbegabung hast."));
				}{
					// If RT is 1, the false branch "gestern" is used. If RT is 4, the first pass
					// has already turned [RT] inside the true branch into 4, giving "vor 4 Tagen".
					MeinTutFies.Add(BedSchonBegonnenZPkleinglZL, new cUI.cCode(5598, "Wenn du heute nicht endlich lernst, lösche ich " +
					                                                    "alle V+dateien! Du hättest schon [{RT > 1} vor [RT] Tagen|gestern] viel " +
					                                                    "weiter sein müssen!"));
					MeinTutFies.Add(BedHDkleinerND, new cUI.cCode(5599, "Mir scheint so, dass dich das Tutorium etwas unterfordert. " + 
					                                            "Aber mir wird schon noch etwas einfallen, um dir das Lernen zu erschweren."));
				}{
					MeinTutFlehentlich.Add(BedSchonBegonnenZPgrZL, new cUI.cCode(5601, "Bitte, [NA], bitte, bitte, nimm dir heute etwas mehr Zeit für [TU]! Du weißt " +
					                                           "doch, wie wichtig es für dich ist, und du hast nur noch [ÜT] [{ÜT <> 1} Tage|" +
					                                           "Tag] Zeit!"));
					MeinTutFlehentlich.Add(BedSchonBegonnenZPkleinglZL, new cUI.cCode(5602, "Bitte, [NA], mach weiter mit [TU]! Wenn du es schon nicht für dich tust, dann tu " +
					                                                       "es wenigstens für mich - ich bitte dich nur: Lern weiter, halte durch!"));
					MeinTutFlehentlich.Add(BedHDgrgleichND, new cUI.cCode(5603, "Ach, könntest du das bitte noch weiter so machen? Ich habe so wenige gute Schüler."));
					MeinTutFlehentlich.Add("{HD >= ND} ", new cUI.cCode(5604, "Mach weiter, bitte! Es geht um deine Zukunft."));
				}{
					MeinTutFoermlich.Add(null, new cUI.cCode(5606, "Ich begrüße Sie herzlich am Bildschirm und freue mich, dass " +
					                                   "Sie wieder am Trainingsprogramm teilnehmen."));
					MeinTutFoermlich.Add(null, new cUI.cCode(5607, "Für Ihr heutiges Lernen wünsche ich Ihnen eine gute " +
					                                   "Konzentration und geistige Aufnahmefähigkeit."));
					MeinTutFoermlich.Add(BedSchonBegonnen, new cUI.cCode(5608, "Sehr geehrte(r) [NA], hiermit weise ich Sie darauf hin, dass " +
					                                              "Ihre Arbeitsgeschwindigkeit dem vorgegebenen Zeitplan nicht " +
					                                              "entspricht."));
					MeinTutFoermlich.Add(BedHDgleichND, new cUI.cCode(5609, "Ich möchte Sie höflich ersuchen, auch heute wieder Ihren " +
					                                                 "in der Vergangenheit gesetzten Zielen und Aufgaben nachzukommen " +
					                                                 "und am heutigen Tage bis [HP] Prozent zu lernen."));
					MeinTutFoermlich.Add(BedHDgleichND,
					                     new cUI.cCode(5610,
					                                   "Sehr geehrte(r) [NA], hiermit möchte ich lobend erwähnen, dass Sie dem Zeitplan " +
					                                   "des Tutoriums Rechnung tragen."));
					MeinTutFoermlich.Add(BedHDgleichND, new cUI.cCode(5611, "Sehr geehrte(r) [NA], hiermit bestätige ich Ihnen, " +
					                                                 "dass Ihre Arbeitsintensität dem Plan angemessen ist."));
					MeinTutFoermlich.Add(BedHDkleinerND,
					                     new cUI.cCode(5612, 
					                                   "Sehr geehrte(r) [NA], es ist mir eine vorzügliche Ehre, Ihnen mitteilen zu können, " +
					                                   "dass Sie sich in Ihrer Arbeit durch besonderen Fleiß auszeichnen."));
				}{
					MeinTutFreundlich.Add(BedSchonBegonnen, new cUI.cCode(5614, "Du bist etwas im Rückstand, aber halb so wild: Koch dir erst einmal " +
					                                              "einen Kaffee, und dann geht's ran!"));
					MeinTutFreundlich.Add(BedSchonBegonnenZPkleinglZL, 
					                      new cUI.cCode(5615, 
					                                    "Sicherlich war es nicht beabsichtigt, dass du zwischendurch nicht lernen " +
					                                    "konntest; darum machen wir jetzt einfach da weiter, wo wir das letzte " +
					                                    "Mal aufgehört haben."));
					MeinTutFreundlich.Add(BedHDgleichND, 
					                      new cUI.cCode(5616, "[NA], ich freue mich festzustellen, dass du mit angemessenem Fleiß arbeitest."));
					MeinTutFreundlich.Add(BedHDgleichND, new cUI.cCode(5617, "Du bist gut im Zeitplan - weiter so!"));
					MeinTutFreundlich.Add(BedHDgrgleichND, new cUI.cCode(5618, "Weiter so, [NA]!"));
				}{
					MeinTutGenervt.Add(null, new cUI.cCode(5620, "Mach schnell mit deiner Lektion, ich muss heute " +
					                                       "noch etwas Sinnvolles tun."));
					MeinTutGenervt.Add(BedSchonBegonnenZPgrZL, new cUI.cCode(5621, "Jetzt mach mal hinne, [NA]!"));
					MeinTutGenervt.Add(BedSchonBegonnen, new cUI.cCode(5622, "Meine Güte, [NA], jetzt streng dich doch mal an!"));
					MeinTutGenervt.Add(BedSchonBegonnen, new cUI.cCode(5623, "Komm, [NA], lass mich einfach in Ruhe mit deinen Entschuldigungen, " + 
					                                                   "dass du nicht im Zeitplan bist. Setz dich einfach hin und fang an " + 
					                                                   "zu lernen und lass mich in Frieden."));
					MeinTutGenervt.Add(BedSchonBegonnen, new cUI.cCode(5624, "Ach, [NA], ich habe keine Kraft mehr, mir deine ewigen Klagen und " +
					                                                     "Entschuldigungen anhören zu müssen, dass du deine Aufgaben nicht " +
					                                                     "schaffst."), 
					                   new cUI.cCode(5625, "Wir haben alle viel zu tun und lassen uns trotzdem nicht so gehen."));
					MeinTutGenervt.Add(BedSchonBegonnenZPkleinglZL,
					                   new cUI.cCode(5626, 
					                                 "Wahrscheinlich fandest du es [{RV = 1} am [RD]|die letzten Male] auch noch " +
					                                 "besonders witzig, deinen Tutor sitzen zu lassen."));
					MeinTutGenervt.Add(BedHDgleichND, new cUI.cCode(5627, "Gut, aber könnte besser sein."));
					MeinTutGenervt.Add(BedHDkleinerND, new cUI.cCode(5628, "Du schon wieder? Dich hatten wir doch erst! Jetzt mach mal Pause!"));
				}{
					MeinTutHumorvoll.Add(BedSchonBegonnenZPkleinglZL, new cUI.cCode(5630, 
					                                                           "'Den Seinen gibt es der Herr im Schlaf' ... " +
					                                                           "du hast nicht gut geschlafen in der letzten Zeit, oder?"));
					MeinTutHumorvoll.Add(BedHDgleichND, new cUI.cCode(5631, "Deine Zeiteinteilung ist so scharf wie ein Rasiermesser."));
					MeinTutHumorvoll.Add(BedHDgleichND, 
					                     new cUI.cCode(5632, 
					                                   "Guten Tag! Wil wollen heute die [HP] Plozent elleichen! Elfolgleiches Lelnen!"));
				}{
					MeinTutIronisch.Add(BedSchonBegonnen, new cUI.cCode(5634, "Pass bloß auf, dass du nicht zu viel lernst, [NA]!"));
					MeinTutIronisch.Add(BedSchonBegonnenZPkleinglZL, new cUI.cCode(5635, "Herzlich willkommen! Am Bildschirm begrüßen wir [NA]. Wir gratulieren Ihnen zu Ihrer " +
					                                                            "Entscheidung, sich wieder an Ihr Trainingsprogramm zu setzen."));
					MeinTutIronisch.Add(BedHDgleichND, new cUI.cCode(5636, "Schön, du bist pünktlich; vielleicht solltest du darüber nachdenken, ob " +
					                                                     "du die Begabung zu einer Werksirene hast."));
				}{
					MeinTutNachtragend.Add(BedSchonBegonnen, new cUI.cCode(5638, "Nein, ich bin nicht sauer, dass du jetzt erst bei [HL]% bist und noch " +
					                                                  "bis [HP]% kommen musst. Kein Stück bin ich sauer, wirklich nicht! " +
					                                                  "Es macht mir nichts aus, ob du lernst oder nicht."));
					MeinTutNachtragend.Add(BedSchonBegonnenZPkleinglZL, new cUI.cCode(5639, "Freut mich, dass du auch mal wieder eingeschaltet hast."));
					MeinTutNachtragend.Add("{HD >= ND} ", new cUI.cCode(5640, 
					                                                    "Ich hatte mich auf gute Zusammenarbeit mit dir gefreut; " +
					                                                    "aber du tust ja doch immer nur das Allernötigste."));
				}{
					MeinTutNuechtern.Add(null, new cUI.cCode(5642, "Guten Tag, [NA]."));
					// Whole-number values print without decimals, so a day value of 12 and a level
					// of 40 give "12. Tag, 40%". A fractional value such as 40.5 would print with
					// two decimals.
					MeinTutNuechtern.Add(null, new cUI.cCode(5643, "[HT]. Tag, [HL]%."));
					MeinTutNuechtern.Add(BedSchonBegonnen, new cUI.cCode(5644, "[GP] Prozent Rückstand."));
					MeinTutNuechtern.Add(BedHDgleichND, new cUI.cCode(5645, "Es reicht."));
					MeinTutNuechtern.Add(BedHDkleinerND, new cUI.cCode(5646, "Es reicht, mach mal 'ne Pause."));
					MeinTutNuechtern.Add(BedHDkleinerND + "{HV < 7} ", new cUI.cCode(5647, "Wer mit viel Elan anfängt, lässt erfahrungsgemäß ebenso schnell wieder nach."));
				}{
					// The ÜT tag contains a non-ASCII letter. The lookup in msCHECK_VAR_NAME
					// compares ordinally, ignoring case, so it finds the same spelling there.
					MeinTutPanisch.Add(BedSchonBegonnenZPgrZL + "{HD < ED} ", new cUI.cCode(5649, "[NA]! Nur noch [ÜT] [{ÜT <> 1} Tage|Tag] bis zum [ED]!"));
					// Four clauses must all hold: the prebuilt pair, HT above 7, and ÜT above 0
					// and below 15. In the text, ÜT = 5 yields "in 5 Tagen" and ÜT = 1 yields
					// "morgen".
					MeinTutPanisch.Add(BedSchonBegonnen + "{HT > 7} {ÜT < 15} {ÜT > 0} ", new cUI.cCode(5650, "Ist dir eigentlich klar, dass du [{ÜT > 1} in [ÜT] Tagen|morgen] mit dem Tutorium " +
					                                                         "fertig sein musst? Glaubst du, das schaffst du bis dahin?"));
					MeinTutPanisch.Add(BedSchonBegonnen + "{GP > 1} ",
					                   new cUI.cCode(5651, "Du hast schon [GP] Prozent Rückstand! Wie willst du das bloß " +
					                                 "schaffen?"));
					MeinTutPanisch.Add(BedHDgleichND, new cUI.cCode(5652, 
					                                                 "Solange du nicht abbaust, könnte es gerade noch reichen."));
				}{
					MeinTutSarkastisch.Add(BedSchonBegonnen, new cUI.cCode(5654, "Pah! Du bist ja wirklich ganz toll, so wie du die Ziele verfolgst, " +
					                                               "die du dir gesetzt hast."));
					MeinTutSarkastisch.Add(BedSchonBegonnen, new cUI.cCode(5655, "Gut, wenn du dir von deinem Leben nicht mehr erwartest..."));
					MeinTutSarkastisch.Add(BedSchonBegonnen, new cUI.cCode(5656, "Manche Menschen schaffen es, die Ziele zu erreichen, die sie sich " +
					                                                        "vorgenommen haben - und manche versagen, im Großen wie im " +
					                                                        "Kleinen."));
					MeinTutSarkastisch.Add(BedHDgleichND, new cUI.cCode(5657, 
					                                              "Es gibt Leute, die in ihrem ganzen Leben nichts machen " +
					                                              "als gerade das zu erfüllen, was sie müssen."));
					MeinTutSarkastisch.Add(BedHDgrgleichND, new cUI.cCode(5658, 
					                                                    "Wenn du so weitermachst, bestehen gute Aussichten, dass selbst du " +
					                                                    "noch etwas in deinen Kopf 'reinkriegst."));
				}{
					MeinTutSpiessig.Add(null, new cUI.cCode(5660, "Guten Tag, [NA]. Heute ist der [HT]. Tag des Tutoriums. " +
					                                                "Vergiss nicht: Du lernst nicht für mich, sondern für dein Leben."));
					MeinTutSpiessig.Add(BedSchonBegonnenZPgrZL, new cUI.cCode(5661, "Sie sind im Plan - was ja auch von einem anständigen Menschen zu erwarten ist."));
					MeinTutSpiessig.Add(BedHDgleichND, new cUI.cCode(5662, "Sie entsprechen dem Zeitplan. Ich erwarte Sie wieder zum nächsten Termin. Pünktlich."));
				}{
					MeinTutSpoettisch.Add(BedSchonBegonnen, new cUI.cCode(5664, "Wenn alle so arbeiten würden wie du, würde es schon morgen keine " +
					                                                      "Sprachbarrieren mehr geben auf dieser Welt."));
					MeinTutSpoettisch.Add(BedSchonBegonnenZPkleinglZL, new cUI.cCode(5665, "Ach, sieh mal an! - Auch [NA] beehrt uns mal wieder!"));
				}{
					MeinTutUeberfreundlich.Add(null, new cUI.cCode(5667, "Hallo und herzlich willkommen, [NA]! " +
					                                               "Ich freue mich ganz außerordentlich, dich wiederzusehen!"));
					MeinTutUeberfreundlich.Add(BedHDgleichND, 
					                           new cUI.cCode(5668, 
					                                         "Exzellent. Du entsprichst aber im Genauesten dem Zeitplan, [NA]."));
				}{
					// This trait has a single remark. If this trait is the only one on and its
					// condition fails, no remark is found and the blink carries none.
					MeinTutZynisch.Add(BedSchonBegonnen + "{ÜT < 10} {ET > 30} ", new cUI.cCode(5670, "Wenn du Schwierigkeiten hast, den Zeitplan des Tutoriums einzuhalten, weil " +
					                                                                       "die V+n{{vocabulary}} dir zu schwer sind, würde ich dir raten, noch einmal ganz von " +
					                                                                       "vorne zu lernen."));
				}
			} catch(Exception ex) {
				// On any failure the error is reported and mTraits is emptied, so no trait remarks
				// exist and CheckCalendarFile returns blinks without remarks. The constructor
				// still sets mbInitialized afterwards, so no reload is attempted.
				gM.ErrorMsg(gM.nErrorLevel.High, ex);
				mTraits.Clear();
			}
		}
		
		/// <summary>
		/// Creates a trait from its caption code and expected remark count, appends it to mTraits
		/// and returns it so the caller can add remarks. The append position becomes the trait's
		/// index.
		/// </summary>
		private static cTutorTrait AddTrait(cUI.cCode vCaption, int viExpectedRemarkCount)
		{
			cTutorTrait Result = new cTutorTrait(vCaption, viExpectedRemarkCount);
			mTraits.Add(Result);
			return Result;
		}
		
		/// <summary>
		/// Restores the built-in defaults: five unit sizes in descending order and five strictness
		/// levels. The sizes line up by position with the five captions of UnitSizeCaptions, from
		/// "Sehr groß" to "Sehr klein". Both lists are cleared first, so calling this again does
		/// not duplicate entries. Load calls it when the tutor file is missing and defaults are
		/// requested.
		/// </summary>
		internal static void SetPrefs()
		{
			miUnitSizes.Clear();
			miUnitSizes.Add(80);
			miUnitSizes.Add(50);
			miUnitSizes.Add(30);
			miUnitSizes.Add(20);
			miUnitSizes.Add(15);
			
			mStricts.Clear();
			// The arguments are the caption, the accept value, then a minimum and a maximum for
			// each of two refuse ranges. Across the five levels the accept value rises by 5 from
			// 75 to 95, the first maximum by 20 from 20 to 100, and the second by 10 from 10 to
			// 50. Both minimums stay 0.
			SetPrefsAddStrict("Völlig harmlos", 75, 0, 20, 0, 10);
			SetPrefsAddStrict("Eher nett", 80, 0, 40, 0, 20);
			SetPrefsAddStrict("Mittel", 85, 0, 60, 0, 30);
			SetPrefsAddStrict("Anspruchsvoll", 90, 0, 80, 0, 40);
			SetPrefsAddStrict("Sehr streng", 95, 0, 100, 0, 50);
		}
		
		/// <summary>
		/// Builds one cTutorStrict and appends it, so call order sets the level order used by
		/// StrictIndex, StrictCaptions and StrictDefaultIndex.
		/// </summary>
		private static void SetPrefsAddStrict(string vsCaption, short vhAccept, int viRefuseMin0, int viRefuseMax0, 
		                                      int viRefuseMin1, int viRefuseMax1)
		{
			mStricts.Add(new cTutorStrict(vsCaption, vhAccept, viRefuseMin0, viRefuseMax0, viRefuseMin1, viRefuseMax1));
		}
		
		private static void LoadVT2_UNUSED(string vsPth)
		{
			if (!gM.AssertTrue(true)) {
				return;
			}
			cInput In = null;
			try {
				In = gM.OS.CreateInput(vsPth);
				In.ReadInt(); // unit_count
				In.ReadInt(); // strict_count
				int nUnitSize = 5; // CodeUnit.UnitSizeCount_3
				miUnitSizes.Clear();
				for (int i = 0; i < nUnitSize; i++) {
					miUnitSizes.Add(In.ReadInt());
				}
				int StrictCount = In.ReadInt();
				//  (statt mStricts.Clear()) wird Konstruktor verwendet:
				mStricts = new List<cTutorStrict>(StrictCount);
				for (int i = 0; i < StrictCount; i++) {
					mStricts.Add(new cTutorStrict(In));
				}
			} catch(Exception ex) {
				gM.ErrorMsg(gM.nErrorLevel.High, ex, vsPth, "");
			} finally {
				cInput.Close(In);
			}
		}
		
		/// <summary>
		/// Writes the unit sizes and strictness levels to vFile in the layout Load reads back. The
		/// layout is the unit-size count, each size as an int, the level count, then each level's
		/// own data via cTutorStrict.Save. The order of these writes must stay in step with Load.
		/// Errors are reported with the file path rather than thrown, and the writer is closed in
		/// finally even after a failure.
		/// </summary>
		internal static void Save(cFile vFile)
		{
			// * muss nichts im Ordner erzeugt werden, aber man kann eine Fehlermeldung provozieren,
			//    wenn das im Explorer verteilte Tutorial kein Schreibrecht hat..
			cDataWriter DataWriter = null;
			try {
				vFile.CreateDiry();
				// The writer gets miREQ_VERSION and version V6. Load later passes its own version
				// both to the reader and to each cTutorStrict it constructs.
				DataWriter = gM.Data.CreateDataWriter(vFile.Pth, miREQ_VERSION, cData.nFormat.InferFromVersion, gM.nVersion.V6);
				DataWriter.Write(miUnitSizes.Count);
				foreach (int UnitSize in miUnitSizes) {
					DataWriter.Write(UnitSize);
				}
				DataWriter.Write(mStricts.Count);
				foreach (cTutorStrict Strict in mStricts) {
					Strict.Save(DataWriter);
				}
			} catch(Exception ex) {
				gM.ErrorMsg(gM.nErrorLevel.High, ex, vFile.Pth, "");
			} finally {
				cData.SecureClose(DataWriter);
			}
		}
		
		/// <summary>
		/// Resolves the tutor file for the install and the optional user, then forwards to the
		/// other Load overload and drops its result code.
		/// </summary>
		internal static void Load(cUI vUI, cInstallInfo vInstallInfo, bool vbSetPrefsIfNotFound, cUser vUser=null)
		{
			Load(vInstallInfo.meVersion, vbSetPrefsIfNotFound, vInstallInfo.File(cFile.nType.Tutor, vUser), vUI);
		}
		
		/// <summary>
		/// Reads the lists written by Save and returns 0 on success. It returns -1 in four cases: a
		/// version below V3, a version error reported by the reader, an exception, or a missing
		/// file when vbSetPrefsIfNotFound is set. In the last case the SetPrefs defaults are
		/// installed, yet the result is still -1.
		/// </summary>
		internal static int Load(gM.nVersion veVersion, bool vbSetPrefsIfNotFound, cFile vFile, cUI vUI)
		{
			int Result = -1; // Fehler...
			if (!gM.AssertTrue(veVersion >= gM.nVersion.V3)) {
				return Result;
			}

			if (vbSetPrefsIfNotFound && !vFile.Found) {
				SetPrefs();
				return Result;
			}
			
			cDataReader DataReader = null;
			try {
				DataReader = gM.Data.CreateDataReader(vFile.Pth, veVersion, cData.nFormat.InferFromVersion);
				// When VersionError reports a problem, the method returns before either list is
				// touched, so the previous sizes and levels stay in place.
				if (DataReader.VersionError(true, vUI)) {
					return Result;
				}
				int UnitSizeCount = DataReader.ReadInt32();
				miUnitSizes.Clear();
				for (int i = 0; i < UnitSizeCount; i++) {
					miUnitSizes.Add(DataReader.ReadInt32());
				}
				int StrictCount = DataReader.ReadInt32();
				// mStricts is replaced by a new list sized to the stored count instead of being
				// cleared. Each level reads its own fields from the reader using the file's
				// version.
				mStricts = new List<cTutorStrict>(StrictCount);
				for (int i = 0; i < StrictCount; i++) {
					mStricts.Add(new cTutorStrict(veVersion, DataReader));
				}
				Result = 0;
			} catch(Exception ex) {
				gM.ErrorMsg(gM.nErrorLevel.High, ex, vFile.Pth, "");
				Result = -1;
			} finally {
				cData.SecureClose(DataReader);
			}
			return Result;
		}

		/// <summary>
		/// Strictness levels in display order. SetPrefs or Load fills the list, and StrictIndex,
		/// StrictCaptions and StrictDefaultIndex look it up.
		/// </summary>
		internal static List<cTutorStrict> mStricts = new List<cTutorStrict>();

		/// <summary>
		/// Tutor traits in index order, filled once by LoadCharacter and emptied if that fails.
		/// </summary>
		public static List<cTutorTrait> mTraits = new List<cTutorTrait>();

		/// <summary>
		/// Returns one translated caption per strictness level, in list order, so an index into the
		/// result equals the index into mStricts.
		/// </summary>
		public static string[] StrictCaptions(cUI vUI)
		{
			List<string> Result = new List<string>(mStricts.Count);
			foreach (cTutorStrict current in mStricts) {
				Result.Add(vUI.Translate(current.msCaption, cUI.nTranslationType.cTutorStrict_mstrCaption));
			}
			return Result.ToArray();
		}
		
		/// <summary>
		/// Gives the default level index as gV.HalfFloor of the level count. With the five default
		/// levels this is 2, the middle level "Mittel".
		/// </summary>
		public static int StrictDefaultIndex {
			get { return (gV.HalfFloor (mStricts.Count)); }
		}

		/// <summary>
		/// Filled by SetPrefs or Load; UnitSizeIndex compares against these exact values.
		/// </summary>
		public static List<int> miUnitSizes = new List<int>(); // 5 Sizes (als Anzahl der Vokabel pro Einheit)
		
		/// <summary>
		/// The captions come from resource 5671 as one '#'-separated string, split by
		/// cUI.ArrayOfItemList. They do not read miUnitSizes, so captions and sizes correspond only
		/// by position.
		/// </summary>
		public static string[] UnitSizeCaptions(cUI vUI)
		{
			return cUI.ArrayOfItemList(vUI.Res(5671, "Sehr groß#Groß#Mittel#Klein#Sehr klein"));
		}
		/// <summary>
		/// Index 2 is the middle caption; with the default sizes it means 30 per unit.
		/// </summary>
		public static int UnitSizeDefaultIndex {
			get { return (2); }
		}
				
		/// <summary>
		/// Skips null, which CheckCalendarFile returns for tutorials without an options file, with
		/// the tutor off, or without days.
		/// </summary>
		private void AddBlink(cTutorBlink vNewBlink)
		{
			if (vNewBlink != null) {
				mBlinks.Add(vNewBlink);
			}
		}
		
		/// <summary>
		/// Rebuilds mBlinks for the tutorials in the user's training folder, taking files by the V6
		/// tutorial suffix. Each file is checked with remarks turned off, so the blinks carry only
		/// an intensity. An empty folder path returns before mBlinks is cleared. A null file list
		/// returns after clearing, which leaves the list empty.
		/// </summary>
		internal void CheckCalendar(string vsUserDiryTrain, string vsUserName, cWinOpt vWinOpt, cUI vUI)
		{
			// Holds the path being checked, so an exception reports which tutorial failed. The
			// first exception ends the scan for the remaining files.
			string LASTPTH = "";
			try {
				if (string.IsNullOrEmpty(vsUserDiryTrain)) {
					return;
				}
				// StartTime lets the loop switch to the hourglass cursor once the scan has run
				// longer than one second. The finally block restores the default cursor in every
				// case.
				DateTime StartTime = DateTime.Now;
				mBlinks.Clear();
				string[] Pths = gIO.SecureGetFiles(vsUserDiryTrain, gIO.WithExtension("*", gM.msSUFFIX_TT(gM.nVersion.V6)), false);
				if (Pths == null) {
					return;
				}
				foreach (string Pth in Pths) {
					LASTPTH = Pth;
					if (DateTime.Now.Subtract(StartTime).TotalSeconds > 1) {
						gM.OS.CursorSetHourglass(); // Aktualisierung des Kalenders dauert länger als 1 Sekunde:
						// => hourglass an!
					}
					AddBlink(CheckCalendarFile(Pth, vsUserName, vWinOpt, vUI));
				}
			} catch(Exception ex) {
				gM.ErrorMsgDev(ex, LASTPTH);
			} finally {
				gM.OS.CursorSetDefault();
			}
		}
		
		/// <summary>
		/// Checks one tutorial file on disk. It derives the options path by swapping the tutorial
		/// suffix for the options suffix, and returns null if that file is missing or its tutor
		/// flag is off. Otherwise it loads the tutorial and delegates to the overload below with
		/// vbCalcRemark false. Both loaded objects are disposed before the result is returned.
		/// </summary>
		internal static cTutorBlink CheckCalendarFile(string vsTutorialPth, string vsUserName, cWinOpt vWinOpt, cUI vUI)
		{
			string VFUOPth = gIO.ChangeExtension(vsTutorialPth, gM.msSUFFIX_TT(gM.nVersion.V6), gM.msSUFFIX_TO(gM.nVersion.V6));
			if (!gIO.FileExists(VFUOPth)) {
				return null;
			}
			cVFUserOpt VFUserOpt = new cVFUserOpt();
			VFUserOpt.Load(gM.nVersion.V6, VFUOPth, vUI);
			if (!VFUserOpt.mbTutActive) {
				VFUserOpt.Dispose();
				return null;
			}
			cTutorial Tutorial = new cTutorial(null, null);
			Tutorial.Load(gM.nVersion.V6, vsTutorialPth, vWinOpt.mTutUnitOpt, vUI);
			cTutorBlink Result = CheckCalendarFile(VFUserOpt, Tutorial, vsUserName, false, vUI);
			VFUserOpt.Dispose();
			Tutorial.Dispose();
			return Result;
		}
		
		/// <summary>
		/// Builds the blink for one tutorial and returns null if the tutor is off or the tutorial
		/// has no days. When vbCalcRemark is set and the tutorial has a trait, it also builds one
		/// tutor remark. The remark is picked in three steps. It collects every remark of each
		/// enabled trait whose braced clauses all hold, then picks one at random, then fills its
		/// [XX] tags and finally its [{cond} a|b] choices.
		/// </summary>
		internal static cTutorBlink CheckCalendarFile(cVFUserOpt vVFUserOpt, cTutorial vTutorial, string vsUserName, bool vbCalcRemark, cUI vUI)
		{
			if (!vVFUserOpt.mbTutActive || vTutorial.DayCount <= 0) {
				return null;
			}
			string CheckFile = gM.NoSuffixVTCur(vVFUserOpt.msFileBase);
			// One day value drives both the intensity and the check values, so both describe the
			// same day.
			int CheckInt = cTutorial.IntOfNow;
			cTutorBlink.nIntensity Intensity = vTutorial.CheckCalendarCalcIntensity(CheckInt);
			cTutorBlink Result = new cTutorBlink(vVFUserOpt.msFolder, CheckFile, Intensity);
			if (!vTutorial.HasTrait || !vbCalcRemark) {
				return Result;
			}
			// The values are laid out in the slot order of msCHECK_VAR_NAME. Both the conditions
			// and the tag texts read them through CheckValue.
			float[] CheckValues = vTutorial.CheckCalendarCalcVar(CheckInt);
			// gefundenen Texte müssen später zusammengestellt werden:
			List<string> FoundRemarks = new List<string>();
			for (int i = 0; i < mTraits.Count; i++) {
				if (vTutorial.TraitOn(i)) {
					foreach (cTutorTrait.cRemark TraitRemark in mTraits[i].mRemarks) {
						string Cond = TraitRemark.Condition;
						bool RemarkMatches = true;
						while (gV.StrBeginsWithB(Cond, '{')) { // condition in {gesucht}: mehrere geschweifte Bedingungen werden mit UND verknüpft.
							// Worked example for "{HD > ND} {ND > 0} ": the first clause is "HD >
							// ND", which has length 7. Skipping '{', the clause, '}' and the
							// following space (7 + 3 characters) leaves "{ND > 0} ". After that
							// clause the rest is empty and the loop ends. The first failing clause
							// stops the check.
							string cond = Cond.Substring(1, Cond.IndexOf('}')-1);
							if (!CheckCalendarCond(cond, CheckValues)) {
								RemarkMatches = false;
								break;
							}
							Cond = Cond.Substring(cond.Length+3);
						}
						// A condition that does not start with '{' leaves RemarkMatches true, so
						// such a remark is always a candidate.
						if (RemarkMatches) {
							FoundRemarks.Add(TraitRemark.Remark(vUI));
						}
					}
				}
			}
			// With no matching remark, the blink is returned without one.
			if (FoundRemarks.Count == 0) {
				return Result;
			}
			// Text des Tutors ermitteln (ggf. zufällig wählen):
			string Remark = FoundRemarks[gV.RndInt(0, FoundRemarks.Count-1)];
			// Tags [NA] ersetzen:
			int Index = -1;
			// First pass, two-letter tags: a '[' whose character three places later is ']' marks a
			// tag such as [ND], and its four characters are replaced by the text from
			// CheckCalendarResolveTag. Choice openers such as "[{ST" fail this test and are left
			// for the second pass. Scanning resumes one past the '[', so tags inside choice texts
			// are replaced as well.
			while (true) {
				Index = Remark.IndexOf('[', Index+1);
				if (Index < 0) {
					break;
				}
				if (gV.StrContainsAtB(Remark, Index + 3, ']')) {
					string Value = CheckCalendarResolveTag(Remark.Substring(Index+1, 2), vsUserName, CheckFile, CheckValues, vUI);
					Remark = Remark.Substring(0, Index) + Value + Remark.Substring(Index + 4);
				}
			}
			// Bedingungsabhängige Ersetzungen: [{ST > 1} Tage|Tag]
			Index = -1; 
			// Second pass: in "[{ST > 1} Tage|Tag]" the condition is the text between "[{" and the
			// first '}'. Opt starts at Index + Condition.Length + 4, past "[{", the condition, '}'
			// and exactly one space, and runs to the next ']'. Text after '|' is the false branch,
			// which is empty when there is no '|'. The whole bracket, up to the first ']' after
			// it, is replaced by the chosen branch.
			do {
				Index = Remark.IndexOf("[{", Index+1, StringComparison.Ordinal);
				if (Index < 0) {
					break;
				}
				string Condition = Remark.Substring(Index+2);
				Condition = Condition.Substring(0, Condition.IndexOf('}'));
				string Opt = Remark.Substring(Index + Condition.Length + 4);
				Opt = Opt.Substring(0, Opt.IndexOf(']'));
				string Opt1 = "";
				if (gV.StrContains(Opt, '|')) {
					Opt1 = Opt.Substring(Opt.IndexOf('|') + "|".Length);
					Opt = Opt.Substring(0, Opt.IndexOf('|'));
				}
				string Result1 = CheckCalendarCond(Condition, CheckValues) ? Opt : Opt1;
				Remark = Remark.Substring(0, Index)
					+ Result1
					+ Remark.Substring(Remark.IndexOf(']', Index + 2) + "]".Length);
			} while (Index >= 0);
			// Hinweis speichern
			if (gV.StrHasContent(Remark)) {
				// The heading names the folder and the file through the ~1 and ~2 placeholders of
				// resource 10456. A remark that resolves to no content leaves the blink without
				// one.
				Result.SetRemark(gV.Tx(vUI.Res(10456, "Der Tutor von ~1, ~2"), new string[]{vVFUserOpt.msFolder, CheckFile}), Remark);
			}
			return Result;
		}
		
		/// <summary>
		/// Turns a two-letter tag into display text. NA gives the trimmed user name, or resource
		/// 5673 when the name is "anonym". TU gives the check file with the current suffix. Any
		/// other tag gives its value from vfCheckValues. The six date tags are converted with
		/// gV.DtmOfDbl and shown as culture date text. All other values are shown as numbers: 3
		/// becomes "3", while 2.5 is shown with two decimals. A tag not in msCHECK_VAR_NAME shows
		/// 0.
		/// </summary>
		private static string CheckCalendarResolveTag(string vsTag, string vsUserName, string vsCheckFile, float[] vfCheckValues, cUI vUI)
		{
			switch (vsTag) {
			case "NA":
				return (vsUserName.Trim() == "anonym") ? vUI.Res(5673, "Anwender") : vsUserName.Trim();
			case "TU":
				return gM.WithSuffixVTCur(vsCheckFile).Trim();
			}
			CheckValueIndex(vsTag);
			float Val = CheckValue(vsTag, vfCheckValues);
			if (vsTag=="SD" || vsTag=="ZD" || vsTag=="RD" || vsTag=="ND" || vsTag=="HD" || vsTag=="ED") {
				return gV.CultStr(gV.DtmOfDbl(Val)).Trim(); // =Datum
			}
			// "ST" etc
			if (Val == (float)Math.Floor(Val)) {
				return gV.CultStr(Val, 0, true); // kein Nachkommateil bei ganzen Zahlen.
			}
			return gV.CultStr(Val, 2, true); // genau 2 Nachkommastellen bei nicht ganden Zahlen.
		} // CheckCalendarResolveTag
		
		/// <summary>
		/// Evaluates one clause of the form "XX op YY" or "XX op N". The first two characters are
		/// the left tag. After trimming, the next two characters are operator slots, each mapped by
		/// its position in "&gt;=&lt;" to greater, equal or less, and the clause holds if either
		/// slot's comparison holds. So "HD &gt; ND" uses only '&gt;' (the space maps to -1), "HD
		/// &lt;= ND" means less OR equal, and "ZD &lt;&gt; HD" means less OR greater. A
		/// single-character operator therefore needs a space after it.
		/// </summary>
		private static bool CheckCalendarCond(string vsCond, float[] vfCheckValues)
		{
			float V0 = CheckValue(gV.SecureLeft(vsCond, 2), vfCheckValues);
			vsCond = vsCond.Substring(2).Trim();
			int O = ">=<".IndexOf(vsCond[0]);
			int O2 = ">=<".IndexOf(vsCond[1]);
			vsCond = vsCond.Substring(2).Trim();
			float V1 = 0;
			// On the right side, digits-only text is parsed as a number, as with "5" in "HV > 5".
			// Anything else is read as a tag from its first two characters.
			if (!gV.StrConsistsOfDigits(vsCond)) {
				V1 = CheckValue(gV.SecureLeft(vsCond, 2), vfCheckValues);
			} else {
				V1 = gV.DataSng(vsCond, 0f); // bisher nur float-Werte getestet
			}
			bool Result = false;
			switch (O) {
			case 0:
				Result = Result || V0 > V1;
				break;
			case 1:
				Result = Result || V0 == V1;
				break;
			case 2:
				Result = Result || V0 < V1;
				break;
			case -1:
				break;
			}
			switch (O2) {
			case 0:
				Result = Result || V0 > V1;
				break;
			case 1:
				Result = Result || V0 == V1;
				break;
			case 2:
				Result = Result || V0 < V1;
				break;
			case -1:
				break;
			}
			return Result;
		}
		
		/// <summary>
		/// Finds the first blink from the last scan that matches the given folder and file and
		/// carries a remark; otherwise it returns null. It compares upper-cased names and ignores
		/// the stored file's suffix.
		/// </summary>
		internal cTutorBlink RemarkOfFile_OLD(string vsFolder, string vsFileWithoutSuffix)
		{
			vsFolder = vsFolder.ToUpper();
			vsFileWithoutSuffix = vsFileWithoutSuffix.ToUpper();
			foreach (cTutorBlink TutorBlink in mBlinks) {
				if (TutorBlink.msFolder.ToUpper() == vsFolder
				    && gM.NoSuffixVTCur(TutorBlink.msFile).ToUpper() == vsFileWithoutSuffix
				    && TutorBlink.HasRemark) {
					return TutorBlink;
				}
			}
			return null;
		}

		/// <summary>
		/// Finds the tutor picture file for a stored picture name; an empty name returns an empty
		/// string. The name's prefix selects the location and the rest is the file base. The first
		/// file matching that base with any extension is returned.
		/// </summary>
		public static string TutOwnPicPth(cInstallInfo vInstallInfo, cUser vUser, string vsPicName)
		{
			if (string.IsNullOrEmpty(vsPicName)) {
				return "";
			}
			cFile.cLocationAndFile LocationAndFile = cFile.LocationOfPrefix(vsPicName);
			cFile PicFile = vInstallInfo.File(LocationAndFile.meLocation, cFile.nType.Tutor_, vUser, false);
			return gIO.FirstMatchingPth(PicFile.Diry, PicFile.File + LocationAndFile.msFileBase + ".*");
		}
		
		/// <summary>
		/// Looks up a tag's value. A null array is reported as an unexpected case and yields 0.
		/// </summary>
		private static float CheckValue(string vsTag, float[] vfCheckValues)
		{
			if (vfCheckValues == null) {
				gM.UnexpectedCase(); return 0;
			}
			int Index = CheckValueIndex(vsTag);
			// A tag missing from msCHECK_VAR_NAME also sees 0.
			if (Index < 0) {
				return 0;
			}
			return vfCheckValues[Index];
		}
		
		private static int CheckValueIndex(string vsTag)
		{
			// The search ignores case, so "hd" finds "HD" at offset 30 and gives slot 10.
			return gV.DivFloor(msCHECK_VAR_NAME.IndexOf(vsTag, StringComparison.OrdinalIgnoreCase), 3);
		}
		
		/// <summary>
		/// Returns the index of the first level whose Matches accepts the three values, or -1 if
		/// none does.
		/// </summary>
		public static int StrictIndex(short vhAccept, int viRefuseMin, int viRefuseMax)
		{
			for (int i = 0; i < mStricts.Count; i++) {
				if (mStricts[i].Matches(vhAccept, viRefuseMin, viRefuseMax)) {
					return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// Only exact matches count: with the default sizes, 30 gives index 2, while a value not in
		/// the list, such as 25, gives -1.
		/// </summary>
		public static int UnitSizeIndex(int viVocsPerDay)
		{
			for (int i = 0; i < miUnitSizes.Count; i++) {
				if (miUnitSizes[i] == viVocsPerDay) {
					return i;
				}
			}
			return -1;
		}
	}
}
