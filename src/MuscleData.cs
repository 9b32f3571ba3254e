// English names and descriptions of the muscles, index-aligned.
public class MuscleData {
	/// <summary>
	/// This order sets the index shared with details and with the translated tables, which copy
	/// this array as namesEN. Scene parts add a side to these names, as in "Biceps Brachii L".
	/// </summary>
	public string[] names = new string[] {
		"Rectus Abdominis",
		"External Oblique",
		"Masseter",
		"Deltoid",
		"Biceps Brachii",
		"Triceps Brachii",
		"Pectoralis Major"
	};
	/// <summary>
	/// details[i] describes names[i], seven entries each, and the translated tables follow the same
	/// order, so any change here needs the matching change there.
	/// </summary>
	public string[] details = new string[] {
		"The rectus abdominis runs vertically down the front of the abdomen, from the lower ribs to the pubis. It bends the trunk forward.",
		"The external oblique is the largest and outermost flat muscle of the side of the abdomen. It bends and turns the trunk and compresses the abdomen.",
		"The masseter runs from the cheekbone to the angle of the mandible. It raises the lower jaw to close the mouth when chewing.",
		"The deltoid is the triangular muscle that gives the shoulder its rounded shape. It raises the arm away from the side of the body.",
		"The biceps brachii is the two-headed muscle at the front of the upper arm. It bends the elbow and turns the palm up.",
		"The triceps brachii is the three-headed muscle at the back of the upper arm. It straightens the elbow.",
		"The pectoralis major is the large fan-shaped muscle of the chest. It pulls the arm forward and across the body."
	};
}
