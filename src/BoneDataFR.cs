/// <summary>
/// Holds French names and descriptions of the bones beside the English names, which namesEN takes
/// from a new BoneData so they always match that table. All three arrays share one index, with nine
/// entries each: namesEN[8] "Femur", namesFR[8] "Fémur" and detailsFR[8] all describe the same
/// bone. Some French names, such as Sternum and Radius, are spelled as in English but still need
/// their own entry. Any change to BoneData's list needs the same change here.
/// </summary>
public class BoneDataFR {
	public string[] namesEN = new BoneData ().names;
	
	public string[] namesFR = new string[] {
		"Os frontal",
		"Os pariétal",
		"Mandibule",
		"Sternum",
		"Humérus",
		"Radius",
		"Ulna",
		"Scaphoïde",
		"Fémur"
	};
	
	public string[] detailsFR = new string[] {
		"L'os frontal forme le front et la partie supérieure des orbites. Il s'articule avec les deux os pariétaux par la suture coronale.",
		"Les deux os pariétaux forment les côtés et le toit du crâne. Ils sont unis sur la ligne médiane par la suture sagittale.",
		"La mandibule est l'os de la mâchoire inférieure et le seul os mobile du crâne. Elle porte les dents inférieures et s'articule avec l'os temporal.",
		"Le sternum est un os plat situé au milieu de la paroi antérieure du thorax. Il se compose du manubrium, du corps et du processus xiphoïde, et s'articule avec les clavicules et les côtes.",
		"L'humérus est l'os long du bras, entre l'épaule et le coude. Sa tête s'articule avec la scapula pour former l'articulation de l'épaule.",
		"Le radius est l'os latéral de l'avant-bras, du côté du pouce. Il tourne autour de l'ulna lors de la pronation et de la supination.",
		"L'ulna, anciennement appelée cubitus, est l'os médial de l'avant-bras, du côté de l'auriculaire. Son olécrane forme la pointe du coude.",
		"Le scaphoïde est le plus grand os de la rangée proximale du carpe, du côté du pouce. C'est l'os du carpe le plus souvent fracturé.",
		"Le fémur est l'os de la cuisse et l'os le plus long du corps humain. Sa tête s'articule avec l'os coxal pour former la hanche."
	};
}
