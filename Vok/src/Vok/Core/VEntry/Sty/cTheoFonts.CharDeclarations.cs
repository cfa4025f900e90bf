/*
 * Declares the shared storage for the partial class cTheoFonts: static char fields named after
 * Greek letters and signs, Hebrew accents, points, letters and ligatures, plus five integer
 * constants and three static char arrays. Nothing here assigns a value. Each char field therefore
 * holds '\0' and each array reference is null until other members of the class store into them.
 * Because every member is static, one set of values serves all instances and all threads of the
 * process.
 */
namespace Vok.Core.VEntry.Sty
{
    public partial class cTheoFonts
    {
        /// <summary>
        /// Static rather than per-instance, so a value stored once is seen by every cTheoFonts
        /// object. Until assigned, each of these fields reads as '\0', which any lookup comparing
        /// characters would match against a real zero character.
        /// </summary>
        private	static char  maGP_ANO_TELEIA;
        private	static char  maGCL_ALPHA;
        private	static char  maGCL_BETA;
        private	static char  maGCL_GAMMA;
        private	static char  maGCL_DELTA;
        private	static char  maGCL_EPSILON;
        private	static char  maGCL_ZETA;
        private	static char  maGCL_ETA;
        private	static char  maGCL_THETA;
        private	static char  maGCL_KAPPA;
        private	static char  maGCL_LAMDA;
        private	static char  maGCL_MU;
        private	static char  maGCL_NU;
        private	static char  maGCL_XI;
        private	static char  maGCL_OMICRON;
        private	static char  maGCL_PI;
        private	static char  maGCL_SIGMA;
        private	static char  maGCL_TAU;
        private	static char  maGCL_PHI;
        private	static char  maGCL_CHI;
        private	static char  maGCL_PSI;
        private	static char  maGCL_OMEGA;
        private	static char  maGCL_ARCHAIC_KOPPA;
        private	static char  maGCL_DIGAMMA;
        /// <summary>
        /// The maGSL_ group keeps maGSL_FINAL_SIGMA and maGSL_SIGMA as separate fields. Callers can
        /// therefore hold a different char for each form rather than one shared value.
        /// </summary>
        private	static char  maGSL_ALPHA;
        private	static char  maGSL_BETA;
        private	static char  maGSL_GAMMA;
        private	static char  maGSL_DELTA;
        private	static char  maGSL_EPSILON;
        private	static char  maGSL_ZETA;
        private	static char  maGSL_ETA;
        private	static char  maGSL_THETA;
        private	static char  maGSL_KAPPA;
        private	static char  maGSL_LAMDA;
        private	static char  maGSL_MU;
        private	static char  maGSL_NU;
        private	static char  maGSL_XI;
        private	static char  maGSL_OMICRON;
        private	static char  maGSL_PI;
        private	static char  maGSL_FINAL_SIGMA;
        private	static char  maGSL_SIGMA;
        private	static char  maGSL_TAU;
        private	static char  maGSL_PHI;
        private	static char  maGSL_CHI;
        private	static char  maGSL_PSI;
        private	static char  maGSL_OMEGA;
        /// <summary>
        /// Symbol forms such as maGREEK_THETA_SYMBOL and maGREEK_LUNATE_SIGMA_SYMBOL get their own
        /// fields beside the maGSL_ letters. Code can then tell a symbol char apart from the plain
        /// letter char.
        /// </summary>
        private	static char  maGREEK_THETA_SYMBOL;
        private	static char  maGSL_ARCHAIC_KOPPA;
        private	static char  maGL_STIGMA;
        private	static char  maGSL_STIGMA;
        private	static char  maGSL_DIGAMMA;
        private	static char  maGSL_KOPPA;
        private	static char  maGL_SAMPI;
        private	static char  maGSL_SAMPI;
        private	static char  maGREEK_LUNATE_SIGMA_SYMBOL;

        /// <summary>
        /// The maHA_ group is named for Hebrew cantillation accents. Like the Greek fields, each is
        /// a single char, so a sign needing more than one UTF-16 unit cannot be stored in one
        /// field.
        /// </summary>
        private	static char  maHA_ETNAHTA;
        private	static char  maHA_SEGOL;
        private	static char  maHA_SHALSHELET;
        private	static char  maHA_ZAQEF_QATAN;
        private	static char  maHA_ZAQEF_GADOL;
        private	static char  maHA_TIPEHA;
        private	static char  maHA_REVIA;
        private	static char  maHA_ZARQA;
        private	static char  maHA_PASHTA;
        private	static char  maHA_YETIV;
        private	static char  maHA_TEVIR;
        private	static char  maHA_GERESH;
        private	static char  maHA_GERESH_MUQDAM;
        private	static char  maHA_GERSHAYIM;
        private	static char  maHA_QARNEY_PARA;
        private	static char  maHA_TELISHA_GEDOLA;
        private	static char  maHA_PAZER;
        private	static char  maHA_ATNAH_HAFUKH;
        private	static char  maHA_MUNAH;
        private	static char  maHA_MAHAPAKH;
        private	static char  maHA_MERKHA;
        private	static char  maHA_MERKHA_KEFULA;
        private	static char  maHA_DARGA;
        private	static char  maHA_QADMA;
        private	static char  maHA_TELISHA_QETANA;
        private	static char  maHA_YERAH_BEN_YOMO;
        private	static char  maHA_OLE;
        private	static char  maHA_ILUY;
        private	static char  maHA_DEHI;
        private	static char  maHA_ZINOR;
        private	static char  maHMARK_MASORA_CIRCLE;
        /// <summary>
        /// The maHP_ group is named for Hebrew points and punctuation. Dagesh and mapiq share the
        /// single field maHP_DAGESH_OR_MAPIQ, so code reading it cannot tell the two apart.
        /// </summary>
        private	static char  maHP_SHEVA;
        private	static char  maHP_HATAF_SEGOL;
        private	static char  maHP_HATAF_PATAH;
        private	static char  maHP_HATAF_QAMATS;
        private	static char  maHP_HIRIQ;
        private	static char  maHP_TSERE;
        private	static char  maHP_SEGOL;
        private	static char  maHP_PATAH;
        private	static char  maHP_QAMATS;
        private	static char  maHP_HOLAM;
        private	static char  maHP_HOLAM_HASER_FOR_VAV;
        private	static char  maHP_QUBUTS;
        private	static char  maHP_DAGESH_OR_MAPIQ;
        private	static char  maHP_METEG;
        private	static char  maHP_MAQAF;
        private	static char  maHP_RAFE;
        private	static char  maHP_PASEQ;
        private	static char  maHP_SHIN_DOT;
        private	static char  maHP_SIN_DOT;
        private	static char  maHP_SOF_PASUQ;
        private	static char  maHP_MARK_UPPER_DOT;

        /// <summary>
        /// The maHL_ group has separate FINAL_ fields for kaf, mem, nun, pe and tsadi. These come
        /// just before their ordinary forms, so both forms can be held at once.
        /// </summary>
        private	static char  maHL_ALEF;
        private	static char  maHL_BET;
        private	static char  maHL_GIMEL;
        private	static char  maHL_DALET;
        private	static char  maHL_HE;
        private	static char  maHL_VAV;
        private	static char  maHL_ZAYIN;
        private	static char  maHL_HET;
        private	static char  maHL_TET;
        private	static char  maHL_YOD;
        private	static char  maHL_FINAL_KAF;
        private	static char  maHL_KAF;
        private	static char  maHL_LAMED;
        private	static char  maHL_FINAL_MEM;
        private	static char  maHL_MEM;
        private	static char  maHL_FINAL_NUN;
        private	static char  maHL_NUN;
        private	static char  maHL_SAMEKH;
        private	static char  maHL_AYIN;
        private	static char  maHL_FINAL_PE;
        private	static char  maHL_PE;
        private	static char  maHL_FINAL_TSADI;
        private	static char  maHL_TSADI;
        private	static char  maHL_QOF;
        private	static char  maHL_RESH;
        private	static char  maHL_SHIN;
        private	static char  maHL_TAV;
        /// <summary>
        /// The maHY_ fields are named for two-letter ligatures, yet each is still one char.
        /// maHP_GERESH sits here, apart from maHA_GERESH, so the two can hold different chars.
        /// </summary>
        private	static char  maHY_DOUBLE_VAV;
        private	static char  maHY_VAV_YOD;
        private	static char  maHY_DOUBLE_YOD;
        private	static char  maHP_GERESH;

        /// <summary>
        /// These are compile-time constants, so their values are copied into any code that uses
        /// them. A five-dimensional array sized by them in this order would hold 2 × 9 × 6 × 3 × 2
        /// = 648 chars.
        /// </summary>
        private const int miN_SIZE = 2;
        private const int miN_VOWEL = 9;
        private const int miN_ACCENT = 6;
        private const int miN_SPIRITUS = 3;
        private const int miN_ADD = 2;
        /// <summary>
        /// maGreekVowel declares five dimensions but no lengths. It stays null until created, so
        /// indexing it first throws NullReferenceException.
        /// </summary>
        private static char[,,,,] maGreekVowel;
        /// <summary>
        /// Like maGreekVowel, these two arrays are null until assigned. Reading one before it is
        /// filled throws rather than returning '\0'.
        /// </summary>
        private static char[] maGreekSimple_H0370;
        private static char[] maGreekSimple_H1F00;
};
}
