/// <summary>
/// Holds Spanish names and descriptions of the bones beside the English names, which namesEN takes
/// from a new BoneData so they always match that table. All three arrays share one index, with nine
/// entries each: namesEN[4] "Humerus", namesES[4] "Húmero" and detailsES[4] all describe the same
/// bone. The position of an English name in namesEN therefore also picks its Spanish name and text.
/// Adding, removing or reordering a bone in BoneData needs the same change in namesES and
/// detailsES.
/// </summary>
public class BoneDataES {
	public string[] namesEN = new BoneData ().names;
	
	public string[] namesES = new string[] {
		"Hueso frontal",
		"Hueso parietal",
		"Mandíbula",
		"Esternón",
		"Húmero",
		"Radio",
		"Cúbito",
		"Escafoides",
		"Fémur"
	};
	
	public string[] detailsES = new string[] {
		"El hueso frontal forma la frente y el techo de las órbitas. Se articula con los dos huesos parietales en la sutura coronal.",
		"Los dos huesos parietales forman los lados y el techo del cráneo. Se unen en la línea media por la sutura sagital.",
		"La mandíbula es el hueso de la parte inferior de la cara y el único hueso móvil del cráneo. Aloja los dientes inferiores y se articula con el hueso temporal.",
		"El esternón es un hueso plano situado en el centro de la pared anterior del tórax. Consta de manubrio, cuerpo y apófisis xifoides, y se articula con las clavículas y las costillas.",
		"El húmero es el hueso largo del brazo, entre el hombro y el codo. Su cabeza se articula con la escápula para formar la articulación del hombro.",
		"El radio es el hueso lateral del antebrazo, del lado del pulgar. Gira alrededor del cúbito en los movimientos de pronación y supinación.",
		"El cúbito, también llamado ulna, es el hueso medial del antebrazo, del lado del meñique. Su olécranon forma la punta del codo.",
		"El escafoides es el hueso más grande de la fila proximal del carpo, del lado del pulgar. Es el hueso del carpo que se fractura con más frecuencia.",
		"El fémur es el hueso del muslo y el hueso más largo del cuerpo humano. Su cabeza se articula con el hueso coxal para formar la cadera."
	};
}
