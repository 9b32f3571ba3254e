/// <summary>
/// Holds German names and descriptions for sixteen organs in public arrays that are read by index:
/// namesDE[i] names the organ that detailsDE[i] describes. For example, index 7 is "Lunge" and
/// detailsDE[7] is the lung text. Nothing here ties the two arrays together, so adding, removing or
/// moving an organ means changing both at the same index, keeping sixteen entries each.
/// </summary>
public class OrganDataDE {
	/// <summary>
	/// Every OrganDataDE builds a new OrganData during field initialization just to read its names,
	/// so OrganData's constructor and initializers run each time; what index i of namesEN holds is
	/// set by OrganData alone.
	/// </summary>
	public string[] namesEN = new OrganData ().names;
	
	/// <summary>
	/// Entries 0 to 12 follow the grouping of SearchData's arrays: heart and aorta, brain and
	/// spinal cord, stomach, tongue and liver, lung and trachea, then prostate, kidney, bladder and
	/// uterus. Entries 13 to 15 are the three ear ossicles, which appear in no SearchData array.
	/// </summary>
	public string[] namesDE = new string[] {
		"Herz",
		"Aorta",
		"Großhirn",
		"Rückenmark",
		"Magen",
		"Zunge",
		"Leber",
		"Lunge",
		"Luftröhre",
		"Prostata",
		"Niere",
		"Harnblase",
		"Gebärmutter",
		"Hammer",
		"Amboss",
		"Steigbügel"
	};
	
	/// <summary>
	/// The umlauts and ß in these literals only come out right if the source file is compiled in
	/// the encoding it was saved in.
	/// </summary>
	public string[] detailsDE = new string[] {
		"Das Herz ist ein muskuläres Hohlorgan mit zwei Vorhöfen und zwei Kammern, das im Brustkorb zwischen den Lungenflügeln liegt. Es pumpt das Blut durch den ganzen Körper.",
		"Die Aorta (Hauptschlagader) ist die größte Arterie des Körpers. Sie entspringt der linken Herzkammer und versorgt den Körper mit sauerstoffreichem Blut.",
		"Das Großhirn besteht aus den beiden Großhirnhälften und ist der größte Teil des Gehirns. Es steuert willkürliche Bewegungen, Wahrnehmung, Sprache und Denken.",
		"Das Rückenmark ist der Teil des zentralen Nervensystems, der im Wirbelkanal liegt. Es verbindet das Gehirn mit dem übrigen Körper und vermittelt viele Reflexe.",
		"Der Magen ist ein muskulöser Abschnitt des Verdauungstrakts zwischen Speiseröhre und Zwölffingerdarm. Er durchmischt die Nahrung und beginnt mit dem Magensaft die Eiweißverdauung.",
		"Die Zunge ist ein muskulöses Organ in der Mundhöhle. Sie wirkt beim Kauen, Schlucken, Schmecken und Sprechen mit.",
		"Die Leber ist die größte Drüse des Körpers und liegt im rechten Oberbauch. Sie bildet Galle, speichert Glykogen und entgiftet das Blut.",
		"Die Lunge ist das Atmungsorgan und liegt im Brustkorb. In ihren Lungenbläschen nimmt das Blut Sauerstoff auf und gibt Kohlendioxid ab.",
		"Die Luftröhre verbindet den Kehlkopf mit den Bronchien. Hufeisenförmige Knorpelspangen halten sie offen.",
		"Die Prostata (Vorsteherdrüse) ist eine Drüse des männlichen Geschlechtsapparats, die unterhalb der Harnblase die Harnröhre umschließt. Sie bildet einen Teil der Samenflüssigkeit.",
		"Die Nieren sind zwei bohnenförmige Organe beiderseits der Wirbelsäule. Sie filtern das Blut und bilden den Harn.",
		"Die Harnblase ist ein muskuläres Hohlorgan im kleinen Becken. Sie speichert den Harn, bis er über die Harnröhre ausgeschieden wird.",
		"Die Gebärmutter ist ein muskuläres Hohlorgan im kleinen Becken der Frau. In ihr nistet sich der Embryo ein und wächst während der Schwangerschaft heran.",
		"Der Hammer ist das erste und größte der drei Gehörknöchelchen im Mittelohr. Er ist mit dem Trommelfell verwachsen und überträgt dessen Schwingungen auf den Amboss.",
		"Der Amboss ist das mittlere der drei Gehörknöchelchen im Mittelohr. Er überträgt die Schwingungen vom Hammer auf den Steigbügel.",
		"Der Steigbügel ist der kleinste Knochen des menschlichen Körpers. Seine Fußplatte sitzt im ovalen Fenster und leitet die Schwingungen ins Innenohr weiter."
	};
}
