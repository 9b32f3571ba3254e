// English names and descriptions of the organs, index-aligned.
public class OrganData {
	/// <summary>
	/// Sixteen names, each paired with the details entry at the same index. They cover organs from
	/// several systems and the three ossicles, which Host builds under the ear with the Bone
	/// material. Names are singular and carry no side, while scene parts are named "Lung L",
	/// "Kidney R" and the like.
	/// </summary>
	public string[] names = new string[] {
		"Heart",
		"Aorta",
		"Cerebrum",
		"Spinal cord",
		"Stomach",
		"Tongue",
		"Liver",
		"Lung",
		"Trachea",
		"Prostate",
		"Kidney",
		"Urinary bladder",
		"Uterus",
		"Malleus",
		"Incus",
		"Stapes"
	};
	/// <summary>
	/// The texts follow the same order and count as names. The Lung and Kidney entries speak of the
	/// pair in the plural although their names are singular. An added organ needs a name and a text
	/// at the same index, or the two arrays end up with different lengths.
	/// </summary>
	public string[] details = new string[] {
		"The heart is a muscular pump with four chambers in the middle of the chest. It drives blood through the lungs and the rest of the body.",
		"The aorta is the largest artery of the body. It carries oxygen-rich blood away from the left ventricle of the heart.",
		"The cerebrum is the largest part of the brain and has two hemispheres. It controls thought, memory, speech and voluntary movement.",
		"The spinal cord runs from the brainstem down the vertebral canal. It carries nerve signals between the brain and the body.",
		"The stomach is a J-shaped muscular bag between the esophagus and the small intestine. It stores food and starts digesting it with acid and enzymes.",
		"The tongue is a muscular organ on the floor of the mouth. It moves food for chewing and swallowing, carries taste buds and helps form speech.",
		"The liver is the largest internal organ, in the upper right part of the abdomen. It makes bile, stores energy and clears toxins from the blood.",
		"The lungs are the two spongy organs of breathing in the chest. In their air sacs oxygen passes into the blood and carbon dioxide leaves it.",
		"The trachea, or windpipe, is a tube held open by C-shaped rings of cartilage. It carries air from the larynx to the bronchi.",
		"The prostate is a male gland below the urinary bladder that surrounds the urethra. It makes part of the fluid of semen.",
		"The kidneys are two bean-shaped organs at the back of the abdomen. They filter the blood and make urine.",
		"The urinary bladder is a hollow muscular organ in the pelvis. It stores urine until it is emptied through the urethra.",
		"The uterus, or womb, is a hollow muscular organ in the female pelvis. A fertilized egg implants and grows in it during pregnancy.",
		"The malleus, or hammer, is the first of the three ossicles of the middle ear. It is attached to the eardrum and passes its vibrations to the incus.",
		"The incus, or anvil, is the middle ossicle of the middle ear. It passes vibrations from the malleus to the stapes.",
		"The stapes, or stirrup, is the smallest bone of the body. It passes sound vibrations to the oval window of the inner ear."
	};
}
