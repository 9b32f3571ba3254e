// Exact scene part names of each system, searched by name.
public class SearchData {
	/// <summary>
	/// Parts found on both sides carry an " L" or " R" suffix, and some are listed for one side
	/// only; for example, "Radius L" has no "Radius R".
	/// </summary>
	public string[] bonenames = new string[] {
		"Frontal bone",
		"Parietal bone L",
		"Parietal bone R",
		"Mandible",
		"Sternum",
		"Humerus L",
		"Humerus R",
		"Radius L",
		"Ulna L",
		"Scaphoid L",
		"Femur L",
		"Femur R"
	};
	public string[] musclenames = new string[] {
		"Rectus Abdominis L",
		"Rectus Abdominis R",
		"External Oblique L",
		"Masseter L",
		"Deltoid L",
		"Biceps Brachii L",
		"Biceps Brachii R",
		"Triceps Brachii L",
		"Pectoralis Major L",
		"Pectoralis Major R"
	};
	public string[] circunames = new string[] {
		"Heart",
		"Aorta"
	};
	public string[] digestnames = new string[] {
		"Stomach",
		"Tongue",
		"Liver"
	};
	public string[] nervnames = new string[] {
		"Cerebrum",
		"Spinal cord"
	};
	public string[] respnames = new string[] {
		"Lung L",
		"Lung R",
		"Trachea"
	};
	/// <summary>
	/// murognames and furognames differ only in their first entry; "Kidney L", "Kidney R" and
	/// "Urinary bladder" are listed in both arrays.
	/// </summary>
	public string[] murognames = new string[] {
		"Prostate",
		"Kidney L",
		"Kidney R",
		"Urinary bladder"
	};
	public string[] furognames = new string[] {
		"Uterus",
		"Kidney L",
		"Kidney R",
		"Urinary bladder"
	};
}
