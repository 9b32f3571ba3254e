// Quiz regions per system: title, regions, parts to hide, names asked (comma-separated).
public class QuizData {
	/// <summary>
	/// Entry i of skeletalName, skeletalData, skeletalHideObj and skeletalNameList together
	/// describe quiz i, so the four arrays need equal lengths (three here) and the same order; the
	/// muscular, circulatory and nervous groups follow that pattern.
	/// </summary>
	public string[] skeletalName = new string[] {
		"Skull",
		"Upper limb",
		"Whole skeleton"
	};
	public string[] skeletalData = new string[] {
		"skull",
		"upper limb",
		"skull,thorax,upper limb,lower limb"
	};
	/// <summary>
	/// "NONE" marks a quiz with nothing to hide; the other value names one part, Scaphoid L,
	/// spelled exactly as in SearchData.bonenames.
	/// </summary>
	public string[] skeletalHideObj = new string[] {
		"NONE",
		"Scaphoid L",
		"NONE"
	};
	/// <summary>
	/// The names asked have no L/R side suffix, whereas SearchData's part names do; for example,
	/// "Humerus" here corresponds to "Humerus L" and "Humerus R" there.
	/// </summary>
	public string[] skeletalNameList = new string[] {
		"Frontal bone,Parietal bone,Mandible",
		"Humerus,Radius,Ulna",
		"Frontal bone,Sternum,Humerus,Femur"
	};
	public string[] muscularName = new string[] {
		"Abdomen",
		"Upper limb",
		"Abdomen and thorax"
	};
	public string[] muscularData = new string[] {
		"abdomen",
		"upper limb",
		"abdomen,thorax"
	};
	public string[] muscularHideObj = new string[] {
		"NONE",
		"NONE",
		"NONE"
	};
	public string[] muscularNameList = new string[] {
		"Rectus Abdominis,External Oblique",
		"Biceps Brachii,Triceps Brachii",
		"Rectus Abdominis,Pectoralis Major"
	};
	public string[] CirculatoryName = new string[] {
		"Heart"
	};
	public string[] CirculatoryData = new string[] {
		"heart"
	};
	public string[] CirculatoryHideObj = new string[] {
		"NONE"
	};
	public string[] CirculatoryNameList = new string[] {
		"Heart"
	};
	public string[] NervousName = new string[] {
		"Central"
	};
	public string[] NervousData = new string[] {
		"central"
	};
	public string[] NervousHideObj = new string[] {
		"NONE"
	};
	public string[] NervousNameList = new string[] {
		"Cerebrum,Spinal cord"
	};
}
