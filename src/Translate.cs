/*
 * Looks up localized names and detail texts for anatomy parts from per-language tables of bones,
 * muscles and organs. Each table holds parallel arrays: the namesEN entry at index i pairs with
 * the entry at the same index in the language's name and detail arrays. TranslateName picks a
 * table from the selected object's ancestor system and returns name and detail, while
 * TranslateQuizName picks one from a system number and returns only the name. Both try an exact
 * match first and then looser matches, falling back to the input name. Language 1 is French, 2
 * Spanish and 3 German, and any other value uses the French tables.
 */
using UnityEngine;
using System;

public class Translate {
		/// <summary>
		/// One table object per language for each of the three systems, all built once in the
		/// constructor.
		/// </summary>
		BoneDataFR boneInfoDetailFR;
		BoneDataES boneInfoDetailES;
		BoneDataDE boneInfoDetailDE;
		
		MuscleDataFR muscleInfoDetailFR;
		MuscleDataES muscleInfoDetailES;
		MuscleDataDE muscleInfoDetailDE;
		
		OrganDataFR organInfoDetailFR;
		OrganDataES organInfoDetailES;
		OrganDataDE organInfoDetailDE;
		
		public Translate() {
				boneInfoDetailFR = new BoneDataFR();
				boneInfoDetailES = new BoneDataES();
				boneInfoDetailDE = new BoneDataDE();
				
				muscleInfoDetailFR = new MuscleDataFR();
				muscleInfoDetailES = new MuscleDataES();
				muscleInfoDetailDE = new MuscleDataDE();
				
				organInfoDetailFR = new OrganDataFR();
				organInfoDetailES = new OrganDataES();
				organInfoDetailDE = new OrganDataDE();
		}

		/// <summary>
		/// Returns a two-element array: the looked-up name and its detail text, or the lowercased
		/// object name and a fixed message when nothing matches.
		/// </summary>
		public string[] TranslateName(GameObject SelectedObject, int WhichLang) {
				GameObject toClass = null; // Class of object that was selected, ex. Biceps Brachii -> Skeletal/Muscular etc.
				string testName;
				int findID, howMany;
				int BelongsTo = -1; // -1 = Undefined, 0 = Skeletal, 1 = Muscular, 2 = Circulatory, 3 = Digestive, 4 = Nervous, 6 = Respiratory, 7 = Urogenital, 8 = Ear
				string inputname;
				GameObject cc;
			
				string[] curNamesEN;
				string[] curNamesLA;
				string[] curDetails;
			
				char letS;

				string[] ret = new string[2];
				
				testName = SelectedObject.name.ToLower();
				toClass = SelectedObject;
				
				// Walks up from the selected object's parent and stops at the first ancestor with
				// a system name, or at the root, leaving BelongsTo at -1 so no table is searched.
				// The object itself is never tested, and code 5 is never assigned.
				while(true) {
						if(toClass.transform.parent == null) break; // Reached top
						cc = toClass.transform.parent.gameObject;
					
						if(cc.name == "Skeletal") {
								BelongsTo = 0;
								break;
						} else if(cc.name == "Muscular") {
								BelongsTo = 1;
								break;
						} else if(cc.name == "Circulatory") {
								BelongsTo = 2;
								break;
						} else if(cc.name == "Digestive") {
								BelongsTo = 3;
								break;
						} else if(cc.name == "Nervous") {
								BelongsTo = 4;
								break;
						} else if(cc.name == "Respiratory") {
								BelongsTo = 6;
								break;
						} else if(cc.name == "Urogenital") {
								BelongsTo = 7;
								break;
						} else if(cc.name == "ear") {
								BelongsTo = 8;
								break;
						}
					
						toClass = cc;
				}
				
				// Bones: exact match against namesEN after stripping a side marker, then a
				// containment search.
				if(BelongsTo == 0) {
						if(WhichLang == 1) { // FR
								curNamesEN = boneInfoDetailFR.namesEN;
								curNamesLA = boneInfoDetailFR.namesFR;
								curDetails = boneInfoDetailFR.detailsFR;
						} else if (WhichLang == 2) { // ES
								curNamesEN = boneInfoDetailES.namesEN;
								curNamesLA = boneInfoDetailES.namesES;
								curDetails = boneInfoDetailES.detailsES;
						} else if (WhichLang == 3) { // DE
								curNamesEN = boneInfoDetailDE.namesEN;
								curNamesLA = boneInfoDetailDE.namesDE;
								curDetails = boneInfoDetailDE.detailsDE;
						} else {
								curNamesEN = boneInfoDetailFR.namesEN;
								curNamesLA = boneInfoDetailFR.namesFR;
								curDetails = boneInfoDetailFR.detailsFR;
						}
						
						findID = -1;
						howMany = curNamesEN.Length;
						// Example: an object named "Femur_L" becomes "femur_l", then "femur",
						// which is compared with each lowercased namesEN entry.
						inputname = getRealString(testName).ToLower();
						for(int i = 0; i < howMany; ++i) {
								string tn = curNamesEN[i].ToLower();
								if(inputname == tn) { // Match found
										findID = i;
										break;
								}
						}
						if(findID >= 0) {
								ret[0] = curNamesLA[findID];
								ret[1] = curDetails[findID];
								return ret;
						} else {
								// Try searching dynamically
								for(int i = 0; i < howMany; ++i) {
										// The first namesEN entry in table order that occurs
										// anywhere in the lowercased name wins, so a short entry
										// listed before a longer one containing it matches first.
										string dn = curNamesEN[i].ToLower();
										if(testName.ToLower().Contains(dn)) {
												findID = i;
												break;
										}
								}
								if(findID >= 0) {
										ret[0] = curNamesLA[findID];
										ret[1] = curDetails[findID];
										return ret;
								}
						}
				}
				
				// Muscles get only the stripped exact match. When it fails, control reaches the
				// fixed message, because the organ block does not apply to code 1.
				if(BelongsTo == 1) {
						if(WhichLang == 1) { // FR
								curNamesEN = muscleInfoDetailFR.namesEN;
								curNamesLA = muscleInfoDetailFR.namesFR;
								curDetails = muscleInfoDetailFR.detailsFR;
						} else if (WhichLang == 2) { // ES
								curNamesEN = muscleInfoDetailES.namesEN;
								curNamesLA = muscleInfoDetailES.namesES;
								curDetails = muscleInfoDetailES.detailsES;
						} else if (WhichLang == 3) { // DE
								curNamesEN = muscleInfoDetailDE.namesEN;
								curNamesLA = muscleInfoDetailDE.namesDE;
								curDetails = muscleInfoDetailDE.detailsDE;
						} else {
									curNamesEN = muscleInfoDetailFR.namesEN;
									curNamesLA = muscleInfoDetailFR.namesFR;
									curDetails = muscleInfoDetailFR.detailsFR;
						}
						
						findID = -1;
						howMany = curNamesEN.Length;
						inputname = getRealString(testName).ToLower();
						for(int i = 0; i < howMany; ++i) {
								string tn = curNamesEN[i].ToLower();
								if(inputname == tn) { // Match found
										findID = i;
										break;
								}
						}
						if(findID >= 0) {
								ret[0] = curNamesLA[findID];
								ret[1] = curDetails[findID];
								return ret;
						}
				}

				// Codes 2 through 8 all share the organ tables.
				if(BelongsTo > 1) {
						if(WhichLang == 1) { // FR
								curNamesEN = organInfoDetailFR.namesEN;
								curNamesLA = organInfoDetailFR.namesFR;
								curDetails = organInfoDetailFR.detailsFR;
						} else if (WhichLang == 2) { // ES
								curNamesEN = organInfoDetailES.namesEN;
								curNamesLA = organInfoDetailES.namesES;
								curDetails = organInfoDetailES.detailsES;
						} else if (WhichLang == 3) { // DE
								curNamesEN = organInfoDetailDE.namesEN;
								curNamesLA = organInfoDetailDE.namesDE;
								curDetails = organInfoDetailDE.detailsDE;
						} else {
								curNamesEN = organInfoDetailFR.namesEN;
								curNamesLA = organInfoDetailFR.namesFR;
								curDetails = organInfoDetailFR.detailsFR;
						}
						
						findID = -1;
						howMany = curNamesEN.Length;
						for(int i = 0; i < howMany; ++i) {
								string dn = curNamesEN[i].ToLower();
								// The first try compares the whole lowercased name, so an entry
								// that itself ends in 'l' or 'r' is found before the stripping
								// below can cut it short.
								if(testName == dn) {
										findID = i;
										break;
								}
						}
						if(findID >= 0) {
								ret[0] = curNamesLA[findID];
								ret[1] = curDetails[findID];
								return ret;
						}
					
						howMany = curNamesEN.Length;
						// Unlike getRealString, a final 'l' or 'r' drops two characters whatever
						// precedes it, so "lung_l" becomes "lung". An empty name throws here, and
						// a one-character name ending in 'l' or 'r' throws in Substring.
						letS = testName[testName.Length-1];
						if(letS == 'l' || letS == 'r') {
								inputname = testName.Substring(0, testName.Length-2);
						} else if(letS == ' ') { // space?
								inputname = testName.Substring(0, testName.Length-1);
						} else {
								inputname = testName;
						}
						for(int i = 0; i < howMany; ++i) { // No need to take account for exact pos.
								string tn = curNamesEN[i].ToLower();
								if(inputname == tn) { // Match found
										findID = i;
										break;
								}
						}
						if(findID >= 0) {
								ret[0] = curNamesLA[findID];
								ret[1] = curDetails[findID];
								return ret;
						}
					
						findID = -1;
						howMany = curNamesEN.Length;
						// Last resort: the first table entry contained anywhere in the name.
						for(int i = 0; i < howMany; ++i) {
								string dn = curNamesEN[i].ToLower();
								if(testName.Contains(dn)) {
										findID = i;
										break;
								}
						}
						if(findID >= 0) {
								ret[0] = curNamesLA[findID];
								ret[1] = curDetails[findID];
								return ret;
						}
				}
			
				// Reached when no system ancestor was found or every search for that system
				// failed. The name returned is the lowercased one.
				ret[0] = testName;
				ret[1] = "information is not available!";
				return ret;
		}
		
		/// <summary>
		/// mQuizSystemID 0 selects bones, 1 muscles and any other value organs. Returns the matched
		/// name or, when all searches fail, testName unchanged.
		/// </summary>
		public string TranslateQuizName(string testName, int mQuizSystemID, int WhichLang) {
				char letS;

				string myName = string.Empty;
				string[] curNamesEN, curNamesLA;
				int findID, howMany;
				
				if(mQuizSystemID == 0) {
						if(WhichLang == 1) {
								curNamesEN = boneInfoDetailFR.namesEN;
								curNamesLA = boneInfoDetailFR.namesFR;
						} else if (WhichLang == 2) {
								curNamesEN = boneInfoDetailES.namesEN;
								curNamesLA = boneInfoDetailES.namesES;
						} else if (WhichLang == 3) {
								curNamesEN = boneInfoDetailDE.namesEN;
								curNamesLA = boneInfoDetailDE.namesDE;
						} else {
								curNamesEN = boneInfoDetailFR.namesEN;
								curNamesLA = boneInfoDetailFR.namesFR;
						}
						
						findID = -1;
						howMany = curNamesEN.Length;
						// Bones and muscles lowercase the input here, so callers may pass any
						// case. An empty testName throws inside getRealString.
						string selfname = getRealString(testName).ToLower();
						for(int i = 0; i < howMany; ++i) {
								string sn = curNamesEN[i].ToLower();
								if(selfname == sn) { // Match found
										findID = i;
										break;
								}
						}
						if(findID >= 0) {
								myName = curNamesLA[findID];
								return myName;
						}
						
						for(int i = 0; i < howMany; ++i) {
								string sn = curNamesEN[i].ToLower();
								if(testName.ToLower().Contains(sn)) {
										findID = i;
										// Instead of the bare table entry, this fallback returns
										// the whole lowercased input with the matched part
										// replaced, so surrounding words or a side marker survive.
										// Example: "left femur" with a "femur" entry gives "left "
										// followed by that entry's name from the language's table.
										myName = testName.ToLower().Replace(sn, curNamesLA[findID]);
										break;
								}
						}
						if(findID >= 0) {
							return myName;
						}						
				} else if(mQuizSystemID == 1) {
						if(WhichLang == 1) {
								curNamesEN = muscleInfoDetailFR.namesEN;
								curNamesLA = muscleInfoDetailFR.namesFR;
						} else if (WhichLang == 2) {
								curNamesEN = muscleInfoDetailES.namesEN;
								curNamesLA = muscleInfoDetailES.namesES;
						} else if (WhichLang == 3) {
								curNamesEN = muscleInfoDetailDE.namesEN;
								curNamesLA = muscleInfoDetailDE.namesDE;
						} else {
								curNamesEN = muscleInfoDetailFR.namesEN;
								curNamesLA = muscleInfoDetailFR.namesFR;
						}
						
						// Muscles, as in TranslateName, get only the exact match after stripping.
						findID = -1;
						howMany = curNamesEN.Length;
						string selfname = getRealString(testName).ToLower();
						for(int i = 0; i < howMany; ++i) {
								string sn = curNamesEN[i].ToLower();
								if(selfname == sn) { // Match found
										findID = i;
										break;
								}
						}
						if(findID >= 0) {
								myName = curNamesLA[findID];
								return myName;
						}
				} else {
						if(WhichLang == 1) {
								curNamesEN = organInfoDetailFR.namesEN;
								curNamesLA = organInfoDetailFR.namesFR;
						} else if (WhichLang == 2) {
								curNamesEN = organInfoDetailES.namesEN;
								curNamesLA = organInfoDetailES.namesES;
						} else if (WhichLang == 3) {
								curNamesEN = organInfoDetailDE.namesEN;
								curNamesLA = organInfoDetailDE.namesDE;
						} else {
								curNamesEN = organInfoDetailFR.namesEN;
								curNamesLA = organInfoDetailFR.namesFR;
						}
						
						findID = -1;
						howMany = curNamesEN.Length;
						for(int i = 0; i < howMany; ++i) {
								string en = curNamesEN[i].ToLower();
								// The organ searches compare testName as passed, without
								// lowercasing, against lowercased entries, so they match only when
								// the caller supplies a lowercase name.
								if(testName == en) {
										findID = i;
										break;
								}
						}
						if(findID >= 0) {
								myName = curNamesLA[findID];
								return myName;
						}
					
						howMany = curNamesEN.Length;
						// Same side-marker stripping as in TranslateName, with the same throws on
						// an empty name or a one-character 'l' or 'r'.
						letS = testName[testName.Length-1];
						string spName;
						if(letS == 'l' || letS == 'r') {
								spName = testName.Substring(0, testName.Length-2);
						} else if(letS == ' ') { // space?
								spName = testName.Substring(0, testName.Length-1);
						} else {
								spName = testName;
						}
						for(int i = 0; i < howMany; ++i) { // No need to take account for exact pos.
								string sn = curNamesEN[i].ToLower();
								if(spName == sn) { // Match found
										findID = i;
										break;
								}
						}
						if(findID >= 0) {
								myName = curNamesLA[findID];
								return myName;
						}
					
						findID = -1;
						howMany = curNamesEN.Length;
						for(int i = 0; i < howMany; ++i) {
								string sn = curNamesEN[i].ToLower();
								// Returns only the matched entry's name, unlike the bone fallback,
								// which keeps the rest of the input.
								if(testName.Contains(sn)) {
										findID = i;
										break;
								}
						}
						if(findID >= 0) {
								myName = curNamesLA[findID];
								return myName;
						}
				}
				// When no search matches, the input comes back with its original case.
				myName = testName;
				return myName;
		}
		
		/// <summary>
		/// Removes a trailing side marker: two characters when the name ends in 'l' or 'r' after a
		/// separator, one when it ends in a space. A name whose own last letter is 'l' or 'r' stays
		/// whole. An empty string throws.
		/// </summary>
		private string getRealString(string testName) {
				char letS;
				int len;
				string realString = string.Empty;
				
				len = testName.Length;
				letS = testName[testName.Length-1];
				// A one-character name "l" reads index -1 here and throws. A name ending in a
				// space loses only that space, so "x l " becomes "x l" and keeps its marker.
				if((letS == 'l' || letS == 'r') && !Char.IsLetter(testName[len-2])) {
						realString = testName.Substring(0, testName.Length-2);
				} else if(letS == ' ') { // space?
						realString = testName.Substring(0, testName.Length-1);
				} else {
						realString = testName;
				}
				return realString;
		}
}
