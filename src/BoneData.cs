// English names and descriptions of the bones, index-aligned.
public class BoneData {
	/// <summary>
	/// This order sets the index shared with details and with the German, Spanish and French
	/// tables, which copy this array as namesEN. Host also makes one audio clip per name, such as
	/// "Audio/Bones/femur".
	/// </summary>
	public string[] names = new string[] {
		"Frontal bone",
		"Parietal bone",
		"Mandible",
		"Sternum",
		"Humerus",
		"Radius",
		"Ulna",
		"Scaphoid",
		"Femur"
	};
	/// <summary>
	/// details[i] describes names[i], nine entries each, so an added bone needs an entry in both
	/// arrays and in every translated table.
	/// </summary>
	public string[] details = new string[] {
		"The frontal bone forms the forehead and the roofs of the eye sockets. It is a single bone at the front of the skull.",
		"The two parietal bones form the top and sides of the skull. They meet each other at the sagittal suture.",
		"The mandible, or lower jaw, is the largest and strongest bone of the face. It holds the lower teeth and moves at the temporomandibular joints.",
		"The sternum, or breastbone, is a flat bone in the middle of the front of the chest. The upper ribs join it through their costal cartilages.",
		"The humerus is the long bone of the upper arm. It runs from the shoulder to the elbow.",
		"The radius is the forearm bone on the thumb side. It turns around the ulna when the palm is turned over.",
		"The ulna is the forearm bone on the little finger side. Its olecranon forms the point of the elbow.",
		"The scaphoid is the largest bone of the first row of wrist bones, on the thumb side. It is the wrist bone most often broken.",
		"The femur, or thigh bone, is the longest and strongest bone of the body. It runs from the hip to the knee."
	};
}
