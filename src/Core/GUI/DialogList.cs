/*
 * Declares the TextNode enum of dialog and tutorial text identifiers and nothing else.
 */
using UnityEngine;

public class DialogList : MonoBehaviour {	
	/// <summary>
	/// Values are numbered by position, starting from none at 0, so inserting or reordering names
	/// shifts every later value. Unity stores enum fields in scenes and prefabs by that number, so
	/// such a change would point saved fields at different names. Add new names at the end to keep
	/// existing numbers.
	/// </summary>
	public enum TextNode {
		none, tutText1, tutText2, tutText3, tutRace, tutDialog1, tutDialog2, tutDialog3, tutDialog4, tutDialog5, tutDialog6, tutDialog7, 
		tutDialog8, tutDialog9, tutDialog10, tutDialog11, tutDialog12, tutDialog13, tutDialog14, tutDialog14b, tutDialog14c, tutDialog15, 
		tutDialog16, tutDialog17, tutDialog18, tutDialog19, tutDialog20, tutDialog21, tutDialog22, tutDialog22b, tutDialog23, tutDialog24, 
		tutDialog25, tutDialog26, tutDialog27, tutDialog28, tutDialog29, tutDialog30, tutDialog31, tutDialog32, tutDialog33, tutDialog34, 
		tutDialog35, tutDialog36, tutDialog37, tutDialog38, tutDialog38b, tutDialog39, tutDialog40, tutDialog41, tutDialog42, tutDialog43, 
		tutDialog44, TXT_Stadt_Dialog1, TXT_Stadt_Dialog2, TXT_Stadt_Dialog3, TXT_Marktplatz_Dialog1, TXT_Abenteuer_Dialog1, 
		TXT_Diamantshop_Dialog1, TXT_Diamantshop_Dialog2, TXT_Diamantshop_Dialog3, TXT_Ebene5_Dialog1, TXT_Ebene5_Dialog2, TXT_Bossgegner1_Dialog1, 
		TXT_Bossgegner1_Dialog2, TXT_Bossgegner1_Dialog3, TXT_Bossgegner1_Dialog4, TXT_Bossgegner1tot_Dialog1, TXT_Bossgegner1tot_Dialog2, 
		TXT_Bossgegner1tot_Dialog3, TXT_EliteGegner_Dialog1, TXT_EliteGegner_Dialog2, TXT_EliteGegner_Dialog3, TXT_EliteGegner_Dialog4,
		TXT_HP_Dialog1, TXT_Goblinhaendler_Dialog1, TXT_Schatzkiste_Dialog1, TXT_Heilbrunnen_Dialog1, TXT_tot_Dialog1, TXT_tot_Dialog2,
		TXT_Bossgegner2_Dialog1, TXT_Bossgegner3_Dialog1, TXT_Bossgegner3_Dialog2, TXT_Bossgegner3_Dialog3, TXT_Bossgegner3_Dialog4, 
		TXT_Bossgegner3tot_Dialog1, TXT_Catacombsaktiv_Dialog1, TXT_Catacombsaktiv_Dialog2, TXT_Catacombsaktiv_Dialog3, TXT_Catacombs_Dialog1, 
		TXT_Catacombs_Dialog2, TXT_Catacombs_Dialog3, TXT_Catacombs100_Dialog1, TXT_Catacombs100_Dialog2, TXT_Catacombs100_Dialog3, 
		TXT_Catacombs100_Dialog4, TXT_Catacombs100_Bossdown1, TXT_Catacombs100_Bossdown2, TXT_Cave_Aktiv, TXT_Cave_Dialog1, TXT_Cave_Dialog2, 
		TXT_Cave_Dialog3, TXT_Cave_Dialog4, TXT_Cave60_Dialog1, TXT_Cave60_Dialog2, TXT_Cave60_Dialog3, TXT_Cave60_Dialog4, tut3b_human, 
		/// <summary>
		/// This is the last value, so a name added after TXT_ZuStark leaves every existing number
		/// unchanged.
		/// </summary>
		tut3b_elf, tut3b_undead, TXT_Marktplatz_Dialog2, TXT_MP_Dialog1, TXT_ZuStark
	};
}
