/// <summary>
/// Holds German names and descriptions of the muscles beside the English names, which namesEN takes
/// from a new MuscleData so they always match that table. All three arrays share one index, with
/// seven entries each: namesEN[2] "Masseter", namesDE[2] "Kaumuskel" and detailsDE[2] all describe
/// the same muscle. The position of an English name in namesEN therefore also picks its German name
/// and text. Adding, removing or reordering a muscle in MuscleData needs the same change in namesDE
/// and detailsDE.
/// </summary>
public class MuscleDataDE {
	public string[] namesEN = new MuscleData ().names;
	
	public string[] namesDE = new string[] {
		"Gerader Bauchmuskel",
		"Äußerer schräger Bauchmuskel",
		"Kaumuskel",
		"Deltamuskel",
		"Zweiköpfiger Armmuskel",
		"Dreiköpfiger Armmuskel",
		"Großer Brustmuskel"
	};
	
	public string[] detailsDE = new string[] {
		"Der gerade Bauchmuskel verläuft beiderseits der Mittellinie senkrecht in der vorderen Bauchwand. Er beugt den Rumpf und erhöht den Druck im Bauchraum.",
		"Der äußere schräge Bauchmuskel ist der oberflächlichste und größte der seitlichen Bauchmuskeln. Er beugt und dreht den Rumpf und erhöht den Druck im Bauchraum.",
		"Der Kaumuskel (Masseter) ist ein kräftiger Muskel, der vom Jochbogen zum Unterkiefer zieht. Er hebt den Unterkiefer und schließt so den Mund.",
		"Der Deltamuskel ist der dreieckige Muskel, der die Rundung der Schulter bildet. Er ist der wichtigste Muskel zum seitlichen Anheben des Arms.",
		"Der zweiköpfige Armmuskel (Bizeps) liegt an der Vorderseite des Oberarms. Er beugt den Ellenbogen und dreht den Unterarm nach außen.",
		"Der dreiköpfige Armmuskel (Trizeps) liegt an der Rückseite des Oberarms. Er ist der wichtigste Strecker des Ellenbogens.",
		"Der große Brustmuskel ist ein breiter, fächerförmiger Muskel an der Vorderseite des Brustkorbs. Er zieht den Arm an den Körper heran und dreht ihn nach innen."
	};
}
