/// <summary>
/// Holds German names and descriptions of the bones beside the English names, which namesEN takes
/// from a new BoneData so they always match that table. All three arrays share one index, with nine
/// entries each: namesEN[6] "Ulna", namesDE[6] "Elle" and detailsDE[6] all describe the same bone.
/// The position of an English name in namesEN therefore also picks its German name and text.
/// Adding, removing or reordering a bone in BoneData needs the same change in namesDE and
/// detailsDE.
/// </summary>
public class BoneDataDE {
	public string[] namesEN = new BoneData ().names;
	
	public string[] namesDE = new string[] {
		"Stirnbein",
		"Scheitelbein",
		"Unterkiefer",
		"Brustbein",
		"Oberarmknochen",
		"Speiche",
		"Elle",
		"Kahnbein",
		"Oberschenkelknochen"
	};
	
	public string[] detailsDE = new string[] {
		"Das Stirnbein bildet die Stirn und das Dach der Augenhöhlen. Mit den beiden Scheitelbeinen ist es über die Kranznaht verbunden.",
		"Die beiden Scheitelbeine bilden die Seitenwände und das Dach des Schädels. In der Mitte sind sie durch die Pfeilnaht miteinander verbunden.",
		"Der Unterkiefer ist der einzige bewegliche Knochen des Schädels. Er trägt die unteren Zähne und ist über das Kiefergelenk mit dem Schläfenbein verbunden.",
		"Das Brustbein ist ein flacher Knochen in der Mitte der vorderen Brustwand. Es besteht aus Handgriff, Körper und Schwertfortsatz und ist mit den Schlüsselbeinen und den Rippen verbunden.",
		"Der Oberarmknochen ist der lange Knochen des Oberarms zwischen Schulter und Ellenbogen. Sein Kopf bildet mit dem Schulterblatt das Schultergelenk.",
		"Die Speiche ist der daumenseitige Knochen des Unterarms. Bei der Drehung des Unterarms bewegt sie sich um die Elle.",
		"Die Elle ist der kleinfingerseitige Knochen des Unterarms. Ihr Olekranon bildet die Spitze des Ellenbogens.",
		"Das Kahnbein ist der größte Knochen der körpernahen Handwurzelreihe und liegt auf der Daumenseite. Es ist der am häufigsten gebrochene Handwurzelknochen.",
		"Der Oberschenkelknochen ist der längste Knochen des menschlichen Körpers. Sein Kopf bildet mit der Hüftpfanne das Hüftgelenk."
	};
}
