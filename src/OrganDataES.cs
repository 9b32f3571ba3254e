/// <summary>
/// Supplies Spanish names and descriptions for sixteen organs in parallel public arrays, where
/// namesES[i] and detailsES[i] belong to the same organ. For example, index 10 is "Riñón" and
/// detailsES[10] holds the kidney text. No code here keeps the arrays aligned, so an organ added,
/// removed or reordered must be edited in both at the same index.
/// </summary>
public class OrganDataES {
	/// <summary>
	/// Constructing an OrganDataES also constructs a separate OrganData only to take its names
	/// field, which runs that class's initializers each time; the contents of namesEN depend
	/// entirely on OrganData.
	/// </summary>
	public string[] namesEN = new OrganData ().names;
	
	/// <summary>
	/// The order matches the German list: thirteen organs grouped as in SearchData (circulatory,
	/// nervous, digestive, respiratory, then urinary and reproductive), followed by Martillo,
	/// Yunque and Estribo, the ear ossicles, which appear in no SearchData array.
	/// </summary>
	public string[] namesES = new string[] {
		"Corazón",
		"Aorta",
		"Cerebro",
		"Médula espinal",
		"Estómago",
		"Lengua",
		"Hígado",
		"Pulmón",
		"Tráquea",
		"Próstata",
		"Riñón",
		"Vejiga urinaria",
		"Útero",
		"Martillo",
		"Yunque",
		"Estribo"
	};
	
	/// <summary>
	/// The accented letters, ñ and ú in these literals rely on the source file being compiled in
	/// the encoding it was saved in; a mismatch garbles them without any compile error.
	/// </summary>
	public string[] detailsES = new string[] {
		"El corazón es un órgano muscular hueco con cuatro cavidades, situado en el tórax entre los dos pulmones. Bombea la sangre a todo el cuerpo.",
		"La aorta es la arteria más grande del cuerpo. Sale del ventrículo izquierdo y distribuye la sangre oxigenada a todo el organismo.",
		"El cerebro, formado por los dos hemisferios cerebrales, es la parte más grande del encéfalo. Controla los movimientos voluntarios, la percepción, el lenguaje y el pensamiento.",
		"La médula espinal es la parte del sistema nervioso central alojada en el conducto vertebral. Conecta el encéfalo con el resto del cuerpo y controla muchos reflejos.",
		"El estómago es una bolsa muscular del tubo digestivo situada entre el esófago y el duodeno. Mezcla los alimentos y comienza la digestión de las proteínas con el jugo gástrico.",
		"La lengua es un órgano muscular de la cavidad bucal. Interviene en la masticación, la deglución, el gusto y el habla.",
		"El hígado es la glándula más grande del cuerpo y se encuentra en la parte superior derecha del abdomen. Produce la bilis, almacena glucógeno y depura la sangre.",
		"Los pulmones son los órganos de la respiración y se alojan en la caja torácica. En sus alvéolos la sangre capta oxígeno y elimina dióxido de carbono.",
		"La tráquea es el conducto que une la laringe con los bronquios. Sus anillos de cartílago en forma de C la mantienen abierta.",
		"La próstata es una glándula del aparato reproductor masculino situada debajo de la vejiga, alrededor de la uretra. Produce parte del líquido seminal.",
		"Los riñones son dos órganos con forma de judía situados a ambos lados de la columna vertebral. Filtran la sangre y producen la orina.",
		"La vejiga urinaria es un órgano hueco y muscular de la pelvis. Almacena la orina hasta su expulsión por la uretra.",
		"El útero es un órgano hueco y muscular de la pelvis femenina. En él se implanta el embrión y se desarrolla el feto durante el embarazo.",
		"El martillo es el primero y el más grande de los tres huesecillos del oído medio. Está unido al tímpano y transmite sus vibraciones al yunque.",
		"El yunque es el huesecillo intermedio del oído medio. Transmite las vibraciones del martillo al estribo.",
		"El estribo es el hueso más pequeño del cuerpo humano. Su base encaja en la ventana oval y transmite las vibraciones al oído interno."
	};
}
