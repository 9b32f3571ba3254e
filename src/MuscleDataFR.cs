/// <summary>
/// Holds French names and descriptions of the muscles beside the English names, which namesEN takes
/// from a new MuscleData so they always match that table. All three arrays share one index, with
/// seven entries each: namesEN[6] "Pectoralis Major", namesFR[6] "Muscle grand pectoral" and
/// detailsFR[6] all describe the same muscle. The position of an English name in namesEN therefore
/// also picks its French name and text. Adding, removing or reordering a muscle in MuscleData needs
/// the same change in namesFR and detailsFR.
/// </summary>
public class MuscleDataFR {
	public string[] namesEN = new MuscleData ().names;
	
	public string[] namesFR = new string[] {
		"Muscle droit de l'abdomen",
		"Muscle oblique externe de l'abdomen",
		"Muscle masséter",
		"Muscle deltoïde",
		"Muscle biceps brachial",
		"Muscle triceps brachial",
		"Muscle grand pectoral"
	};
	
	public string[] detailsFR = new string[] {
		"Le muscle droit de l'abdomen est un long muscle plat qui descend verticalement de chaque côté de la ligne médiane de la paroi abdominale. Il fléchit le tronc et comprime l'abdomen.",
		"L'oblique externe est le plus superficiel et le plus grand des muscles larges de l'abdomen. Il fléchit et fait tourner le tronc et comprime les viscères abdominaux.",
		"Le masséter est un puissant muscle masticateur tendu de l'arcade zygomatique à la mandibule. Il élève la mandibule pour fermer la bouche.",
		"Le deltoïde est le muscle triangulaire qui forme le galbe de l'épaule. C'est le principal abducteur du bras.",
		"Le biceps brachial est un muscle à deux chefs de la loge antérieure du bras. Il fléchit le coude et met l'avant-bras en supination.",
		"Le triceps brachial est le muscle à trois chefs de la loge postérieure du bras. C'est le principal extenseur du coude.",
		"Le grand pectoral est un large muscle en éventail de la partie antérieure du thorax. Il porte le bras en adduction et en rotation médiale."
	};
}
