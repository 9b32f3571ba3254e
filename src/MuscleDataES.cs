/// <summary>
/// Holds Spanish names and descriptions of the muscles beside the English names, which namesEN
/// takes from a new MuscleData so they always match that table. All three arrays share one index,
/// with seven entries each: namesEN[3] "Deltoid", namesES[3] "Músculo deltoides" and detailsES[3]
/// all describe the same muscle. The position of an English name in namesEN therefore also picks
/// its Spanish name and text. Adding, removing or reordering a muscle in MuscleData needs the same
/// change in namesES and detailsES.
/// </summary>
public class MuscleDataES {
	public string[] namesEN = new MuscleData ().names;
	
	public string[] namesES = new string[] {
		"Músculo recto del abdomen",
		"Músculo oblicuo externo del abdomen",
		"Músculo masetero",
		"Músculo deltoides",
		"Músculo bíceps braquial",
		"Músculo tríceps braquial",
		"Músculo pectoral mayor"
	};
	
	public string[] detailsES = new string[] {
		"El recto del abdomen es un músculo largo y plano que recorre verticalmente la pared anterior del abdomen a cada lado de la línea media. Flexiona el tronco y comprime el abdomen.",
		"El oblicuo externo es el más superficial y el más grande de los músculos anchos del abdomen. Flexiona y rota el tronco y comprime las vísceras abdominales.",
		"El masetero es un potente músculo de la masticación que va del arco cigomático a la mandíbula. Eleva la mandíbula para cerrar la boca.",
		"El deltoides es el músculo triangular que da su forma redondeada al hombro. Es el principal abductor del brazo.",
		"El bíceps braquial es un músculo de dos cabezas situado en la parte anterior del brazo. Flexiona el codo y lleva el antebrazo a supinación.",
		"El tríceps braquial es el músculo de tres cabezas de la parte posterior del brazo. Es el principal extensor del codo.",
		"El pectoral mayor es un músculo ancho en forma de abanico de la parte anterior del tórax. Aduce el brazo y lo rota hacia dentro."
	};
}
