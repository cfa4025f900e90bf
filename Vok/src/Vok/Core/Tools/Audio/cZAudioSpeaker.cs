/*
 * Describes an audio speaker by language, name, sex and publisher, all set once by the internal
 * constructor. ToString shows the name.
 */
namespace Vok.Core.Tools.Audio;

using Vok.Core.Lang;
/// <summary>Represents an audio speaker.</summary>
public class cZAudioSpeaker {
   public cIsoLang IsoLang { get; private set; }
   public string Name { get; private set; }
   public cAudioTableFile.nSex Sex { get; private set; }
   public nPublisher Publisher { get; private set; }
   internal cZAudioSpeaker (cIsoLang vIsoLang, string vsName, cAudioTableFile.nSex veSex, nPublisher vePublisher) {
      IsoLang = vIsoLang; Name = vsName; Sex = veSex; Publisher = vePublisher;
   }
   public override string ToString () {
      return Name;
   }
   public enum nPublisher { Undetermined = 0, LKG = 1, JMG = 2 }
   /// <summary>
   /// A null language matches any language. Otherwise the speaker's IsoLang is compared with
   /// IsEqual, passing false.
   /// </summary>
   public bool Matches (cZAudioSpeaker.nPublisher vePublisher, cIsoLang vIsoLang) => Publisher == vePublisher && (vIsoLang == null || IsoLang.IsEqual (vIsoLang, false));
}//cZAudioSpeaker
