// UI texts; index = mLang: 0 English, 1 French, 2 Spanish, 3 German.
public class LangData {
	/// <summary>
	/// Quiz result words. Every array in this class keeps exactly four entries in the language
	/// order above, so a new language needs an entry at the same index in each array; reading an
	/// index past the last entry throws.
	/// </summary>
	public string[] welldonenames = new string[] {
		"Well done!",
		"Bravo !",
		"¡Muy bien!",
		"Gut gemacht!"
	};
	public string[] passnames = new string[] {
		"Pass!",
		"Réussi !",
		"¡Aprobado!",
		"Bestanden!"
	};
	public string[] failnames = new string[] {
		"Fail!",
		"Échec !",
		"¡Suspenso!",
		"Nicht bestanden!"
	};
	/// <summary>
	/// The leading and trailing spaces belong to the entries: joined with 7 and 10, " You scored "
	/// and " out of " read " You scored 7 out of 10".
	/// </summary>
	public string[] youscorenames = new string[] {
		" You scored ",
		" Votre score : ",
		" Has acertado ",
		" Ergebnis: "
	};
	public string[] outofnames = new string[] {
		" out of ",
		" sur ",
		" de ",
		" von "
	};
	/// <summary>
	/// The button name Next stays in English in all four entries.
	/// </summary>
	public string[] quizinstrnames = new string[] {
		"Press Next to go on.",
		"Appuyez sur « Next » pour continuer.",
		"Pulse «Next» para continuar.",
		"Drücken Sie „Next“, um fortzufahren."
	};
	/// <summary>
	/// Heading of the systems list; each system below has its own array, indexed by language like
	/// the rest.
	/// </summary>
	public string[] systemnames = new string[] {
		"Systems",
		"Systèmes",
		"Sistemas",
		"Systeme"
	};
	/// <summary>
	/// Some entries repeat across languages, such as the Spanish "Muscular" and three of the
	/// "Urogenital" entries, but every index must still be filled.
	/// </summary>
	public string[] musclesysnames = new string[] {
		"Muscular",
		"Musculaire",
		"Muscular",
		"Muskulatur"
	};
	public string[] cirsysnames = new string[] {
		"Circulatory",
		"Circulatoire",
		"Circulatorio",
		"Kreislauf"
	};
	public string[] digsysnames = new string[] {
		"Digestive",
		"Digestif",
		"Digestivo",
		"Verdauung"
	};
	public string[] nersysnames = new string[] {
		"Nervous",
		"Nerveux",
		"Nervioso",
		"Nervensystem"
	};
	public string[] ressysnames = new string[] {
		"Respiratory",
		"Respiratoire",
		"Respiratorio",
		"Atmung"
	};
	public string[] urosysnames = new string[] {
		"Urogenital",
		"Urogénital",
		"Urogenital",
		"Urogenital"
	};
	/// <summary>
	/// Settings box texts: the title, the gender choice and its two options, then the save and load
	/// heading and its two buttons.
	/// </summary>
	public string[] settingnames = new string[] {
		"Settings",
		"Paramètres",
		"Ajustes",
		"Einstellungen"
	};
	public string[] gendergnames = new string[] {
		"Gender",
		"Sexe",
		"Sexo",
		"Geschlecht"
	};
	public string[] malenames = new string[] {
		"Male",
		"Homme",
		"Hombre",
		"Männlich"
	};
	public string[] femalenames = new string[] {
		"Female",
		"Femme",
		"Mujer",
		"Weiblich"
	};
	public string[] loadsavenames = new string[] {
		"Save and load",
		"Enregistrer et charger",
		"Guardar y cargar",
		"Speichern und laden"
	};
	public string[] savenames = new string[] {
		"Save",
		"Enregistrer",
		"Guardar",
		"Speichern"
	};
	public string[] loadnames = new string[] {
		"Load",
		"Charger",
		"Cargar",
		"Laden"
	};
	/// <summary>
	/// Quiz setup texts: the chooser title, the System and Region labels and the Start button.
	/// </summary>
	public string[] quizselectnames = new string[] {
		"Choose a quiz",
		"Choisissez un quiz",
		"Elija un cuestionario",
		"Quiz auswählen"
	};
	public string[] sysnames = new string[] {
		"System",
		"Système",
		"Sistema",
		"System"
	};
	public string[] regionnames = new string[] {
		"Region",
		"Région",
		"Región",
		"Region"
	};
	public string[] startnames = new string[] {
		"Start",
		"Commencer",
		"Empezar",
		"Starten"
	};
	/// <summary>
	/// Heading, then help lines for the four touch gestures: tap, one-finger drag, pinch and
	/// two-finger drag.
	/// </summary>
	public string[] touchnames = new string[] {
		"Touch controls",
		"Commandes tactiles",
		"Controles táctiles",
		"Touch-Steuerung"
	};
	public string[] selectnames = new string[] {
		"Tap: select a part",
		"Toucher : sélectionner une partie",
		"Tocar: seleccionar una parte",
		"Tippen: Teil auswählen"
	};
	public string[] rotatenames = new string[] {
		"Drag with one finger: rotate",
		"Glisser avec un doigt : pivoter",
		"Arrastrar con un dedo: girar",
		"Mit einem Finger ziehen: drehen"
	};
	public string[] zoomames = new string[] {
		"Pinch: zoom",
		"Pincer : zoomer",
		"Pellizcar: zoom",
		"Zwei Finger spreizen: zoomen"
	};
	public string[] pannames = new string[] {
		"Drag with two fingers: pan",
		"Glisser avec deux doigts : déplacer",
		"Arrastrar con dos dedos: desplazar",
		"Mit zwei Fingern ziehen: verschieben"
	};
	/// <summary>
	/// Heading, then one help line per side button.
	/// </summary>
	public string[] sidenames = new string[] {
		"Side buttons",
		"Boutons latéraux",
		"Botones laterales",
		"Seitliche Tasten"
	};
	public string[] resetnames = new string[] {
		"Reset the view",
		"Réinitialiser la vue",
		"Restablecer la vista",
		"Ansicht zurücksetzen"
	};
	public string[] shownames = new string[] {
		"Show the selection",
		"Afficher la sélection",
		"Mostrar la selección",
		"Auswahl anzeigen"
	};
	public string[] fadenames = new string[] {
		"Fade the selection",
		"Rendre la sélection transparente",
		"Hacer transparente la selección",
		"Auswahl transparent machen"
	};
	public string[] hidenames = new string[] {
		"Hide the selection",
		"Masquer la sélection",
		"Ocultar la selección",
		"Auswahl ausblenden"
	};
	public string[] searchnames = new string[] {
		"Search a part by its name",
		"Rechercher une partie par son nom",
		"Buscar una parte por su nombre",
		"Teil nach Namen suchen"
	};
	public string[] morenames = new string[] {
		"Turn body systems on or off",
		"Afficher ou masquer les systèmes du corps",
		"Activar o desactivar los sistemas del cuerpo",
		"Körpersysteme ein- oder ausblenden"
	};
	/// <summary>
	/// Its wording lists what the Settings box holds: gender, save and load.
	/// </summary>
	public string[] optionnames = new string[] {
		"Gender, save and load",
		"Sexe, enregistrer et charger",
		"Sexo, guardar y cargar",
		"Geschlecht, speichern und laden"
	};
	public string[] infonames = new string[] {
		"Information about the selection",
		"Informations sur la sélection",
		"Información sobre la selección",
		"Informationen zur Auswahl"
	};
	public string[] quizdesnames = new string[] {
		"Test your knowledge with a quiz",
		"Testez vos connaissances avec un quiz",
		"Ponga a prueba sus conocimientos con un cuestionario",
		"Testen Sie Ihr Wissen mit einem Quiz"
	};
	/// <summary>
	/// Each entry names the Settings box and the Save and Load buttons with the same words as
	/// settingnames, savenames and loadnames at that index, so a change to one of those needs the
	/// same change here.
	/// </summary>
	public string[] loadsavedesnames = new string[] {
		"In the Settings box, choose a slot, type a name and press Save. Later, choose the same slot and press Load to restore the view.",
		"Dans la boîte Paramètres, choisissez un emplacement, saisissez un nom et appuyez sur Enregistrer. Plus tard, choisissez le même emplacement et appuyez sur Charger pour retrouver la vue.",
		"En el cuadro Ajustes, elija una ranura, escriba un nombre y pulse Guardar. Más tarde, elija la misma ranura y pulse Cargar para recuperar la vista.",
		"Wählen Sie im Feld Einstellungen einen Speicherplatz, geben Sie einen Namen ein und drücken Sie Speichern. Wählen Sie ihn später erneut und drücken Sie Laden, um die Ansicht wiederherzustellen."
	};
	public string[] quiznames = new string[] {
		"Quiz",
		"Quiz",
		"Cuestionario",
		"Quiz"
	};
	/// <summary>
	/// The Start word matches startnames in each language, while Done, Next, Finish and Leave stay
	/// in English in all four entries.
	/// </summary>
	public string[] quizlongnames = new string[] {
		"Choose a system and a region, then press Start. Tap the part whose name is shown at the top and press Done. Next goes to the following question, Finish shows your score and Leave ends the quiz.",
		"Choisissez un système et une région, puis appuyez sur Commencer. Touchez la partie dont le nom s'affiche en haut et appuyez sur « Done ». « Next » passe à la question suivante, « Finish » affiche votre score et « Leave » termine le quiz.",
		"Elija un sistema y una región y pulse Empezar. Toque la parte cuyo nombre aparece arriba y pulse «Done». «Next» pasa a la siguiente pregunta, «Finish» muestra su puntuación y «Leave» termina el cuestionario.",
		"Wählen Sie ein System und eine Region und drücken Sie Starten. Tippen Sie auf den Teil, dessen Name oben steht, und drücken Sie „Done“. „Next“ geht zur nächsten Frage, „Finish“ zeigt Ihr Ergebnis und „Leave“ beendet das Quiz."
	};
	/// <summary>
	/// Heading and paragraph on selecting a whole group or region after a part.
	/// </summary>
	public string[] groupnames = new string[] {
		"Groups",
		"Groupes",
		"Grupos",
		"Gruppen"
	};
	public string[] groupdesnames = new string[] {
		"After selecting a part, tap the group or region name buttons at the top to select the whole group or region.",
		"Après avoir sélectionné une partie, touchez les boutons de groupe ou de région en haut pour sélectionner tout le groupe ou toute la région.",
		"Tras seleccionar una parte, toque arriba los botones con el nombre del grupo o de la región para seleccionar todo el grupo o toda la región.",
		"Tippen Sie nach der Auswahl eines Teils oben auf die Schaltflächen mit dem Gruppen- oder Regionsnamen, um die ganze Gruppe oder Region auszuwählen."
	};
}
