/// <summary>
/// Keeps French names and descriptions for sixteen organs in index-aligned public arrays, so
/// namesFR[i] and detailsFR[i] refer to the same organ. For example, index 11 is "Vessie" and
/// detailsFR[11] describes the bladder. The pairing rests only on order, so any change to one array
/// must be mirrored at the same position in the other, keeping sixteen entries in each.
/// </summary>
public class OrganDataFR {
	/// <summary>
	/// Field initialization creates a fresh OrganData for every OrganDataFR just to read its names,
	/// so OrganData's own setup runs each time; which English name sits at each index is decided by
	/// OrganData.
	/// </summary>
	public string[] namesEN = new OrganData ().names;
	
	/// <summary>
	/// Entries 0 to 12 follow the same system grouping as the German and Spanish lists and as
	/// SearchData's arrays. The last three, Marteau, Enclume and Étrier, are the ear ossicles,
	/// which appear in no SearchData array.
	/// </summary>
	public string[] namesFR = new string[] {
		"Cœur",
		"Aorte",
		"Cerveau",
		"Moelle épinière",
		"Estomac",
		"Langue",
		"Foie",
		"Poumon",
		"Trachée",
		"Prostate",
		"Rein",
		"Vessie",
		"Utérus",
		"Marteau",
		"Enclume",
		"Étrier"
	};
	
	/// <summary>
	/// Apostrophes inside these double-quoted literals need no escaping; the accented letters and œ
	/// depend on the file being compiled in the encoding it was saved in.
	/// </summary>
	public string[] detailsFR = new string[] {
		"Le cœur est un muscle creux à quatre cavités situé dans le thorax, entre les deux poumons. Il pompe le sang dans tout l'organisme.",
		"L'aorte est la plus grosse artère du corps. Elle naît du ventricule gauche et distribue le sang oxygéné à tout l'organisme.",
		"Le cerveau, formé des deux hémisphères cérébraux, est la plus grande partie de l'encéphale. Il gère les mouvements volontaires, la perception, le langage et la pensée.",
		"La moelle épinière est la partie du système nerveux central logée dans le canal vertébral. Elle relie l'encéphale au reste du corps et assure de nombreux réflexes.",
		"L'estomac est une poche musculaire du tube digestif située entre l'œsophage et le duodénum. Il brasse les aliments et commence la digestion des protéines grâce au suc gastrique.",
		"La langue est un organe musculaire de la cavité buccale. Elle intervient dans la mastication, la déglutition, le goût et la parole.",
		"Le foie est la plus grosse glande du corps, située dans la partie supérieure droite de l'abdomen. Il produit la bile, stocke le glycogène et détoxifie le sang.",
		"Les poumons sont les organes de la respiration, situés dans la cage thoracique. Dans leurs alvéoles, le sang capte l'oxygène et rejette le dioxyde de carbone.",
		"La trachée est le conduit qui relie le larynx aux bronches. Ses anneaux de cartilage en forme de C la maintiennent ouverte.",
		"La prostate est une glande de l'appareil génital masculin située sous la vessie, autour de l'urètre. Elle produit une partie du liquide séminal.",
		"Les reins sont deux organes en forme de haricot situés de part et d'autre de la colonne vertébrale. Ils filtrent le sang et produisent l'urine.",
		"La vessie est un organe creux et musculaire du petit bassin. Elle stocke l'urine avant son évacuation par l'urètre.",
		"L'utérus est un organe creux et musculaire du petit bassin de la femme. C'est là que l'embryon s'implante et que le fœtus se développe pendant la grossesse.",
		"Le marteau est le premier et le plus grand des trois osselets de l'oreille moyenne. Il est fixé au tympan et transmet ses vibrations à l'enclume.",
		"L'enclume est l'osselet intermédiaire de l'oreille moyenne. Elle transmet les vibrations du marteau à l'étrier.",
		"L'étrier est le plus petit os du corps humain. Sa base se loge dans la fenêtre ovale et transmet les vibrations à l'oreille interne."
	};
}
