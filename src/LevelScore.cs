/*
 * Fills a level-select screen from saved progress when the object starts: for each of 40 levels it
 * reads an integer star count and an integer score from PlayerPrefs, switches on that many star
 * objects and writes the score into a text element. Level N uses the keys "StarN" and "Score_N",
 * the star array _starN (level 1 uses _star) and the label _score[N-1]. All the work happens once
 * in Start and nothing is read again later, so progress saved while this scene is open shows only
 * after it loads again.
 */
using UnityEngine;

using UnityEngine.UI;

public class LevelScore : MonoBehaviour {

	/// <summary>
	/// Score labels indexed by level minus one: slot 0 shows Score_1 and slot 39 shows Score_40, so
	/// the array needs at least 40 entries, or Start throws at the first missing slot and every
	/// later level is left unfilled.
	/// </summary>
	public Text[] _score;
	
	/// <summary>
	/// Star objects for level 1, the only set whose name has no level number. Start indexes up to
	/// element 2, so each star array needs three entries whenever its saved count can reach 3.
	/// </summary>
	public GameObject[] _star;
	public GameObject[] _star2;
	public GameObject[] _star3;
	public GameObject[] _star4;
	public GameObject[] _star5;
	public GameObject[] _star6;
	public GameObject[] _star7;
	public GameObject[] _star8;
	public GameObject[] _star9;
	public GameObject[] _star10;
	
	/// <summary>
	/// Star sets for levels 11 to 20, read from keys Star11 to Star20.
	/// </summary>
	public GameObject[] _star11;
	public GameObject[] _star12;
	public GameObject[] _star13;
	public GameObject[] _star14;
	public GameObject[] _star15;
	public GameObject[] _star16;
	public GameObject[] _star17;
	public GameObject[] _star18;
	public GameObject[] _star19;
	public GameObject[] _star20;
	
	/// <summary>
	/// Star sets for levels 21 to 30, read from keys Star21 to Star30.
	/// </summary>
	public GameObject[] _star21;
	public GameObject[] _star22;
	public GameObject[] _star23;
	public GameObject[] _star24;
	public GameObject[] _star25;
	public GameObject[] _star26;
	public GameObject[] _star27;
	public GameObject[] _star28;
	public GameObject[] _star29;
	public GameObject[] _star30;
	
	/// <summary>
	/// Star sets for levels 31 to 40; Star40 and Score_40 are the highest keys Start reads, so each
	/// extra level needs its own field here and its own block in Start.
	/// </summary>
	public GameObject[] _star31;
	public GameObject[] _star32;
	public GameObject[] _star33;
	public GameObject[] _star34;
	public GameObject[] _star35;
	public GameObject[] _star36;
	public GameObject[] _star37;
	public GameObject[] _star38;
	public GameObject[] _star39;
	public GameObject[] _star40;
	
	
	
	/// <summary>
	/// Runs once when the component starts. Each level block compares the saved star count with 1,
	/// 2 and 3; the tests exclude each other, so at most one branch runs per level. Stars are only
	/// switched on, never off, so an object already active in the scene stays visible whatever the
	/// count. PlayerPrefs.GetInt returns 0 for a key never saved, which matches no branch: the
	/// level shows no stars and its label reads 0.
	/// </summary>
	void Start () {
		
		//1
		if (PlayerPrefs.GetInt("Star1")==1){
			_star[0].SetActive(true);
			
		}
		// Count 2 lights elements 0 and 1 and leaves element 2 as the scene set it.
		if (PlayerPrefs.GetInt("Star1")==2){
			_star[0].SetActive(true);
			_star[1].SetActive(true);
			
		}
		// Count 3 is the only branch that touches element 2.
		if (PlayerPrefs.GetInt("Star1")==3){
			_star[0].SetActive(true);
			_star[1].SetActive(true);
			_star[2].SetActive(true);
			
		}
		// The stored integer is shown as plain digits: a saved 1250 appears as "1250", and a
		// missing key as "0".
		_score[0].text=PlayerPrefs.GetInt("Score_1").ToString();
		
		//2
		
		if (PlayerPrefs.GetInt("Star2")==1){
			_star2[0].SetActive(true);
			
		}
		if (PlayerPrefs.GetInt("Star2")==2){
			_star2[0].SetActive(true);
			_star2[1].SetActive(true);
			
		}
		if (PlayerPrefs.GetInt("Star2")==3){
			_star2[0].SetActive(true);
			_star2[1].SetActive(true);
			_star2[2].SetActive(true);
			
		}
		// Score_2 goes to slot 1, one below the level number.
		_score[1].text=PlayerPrefs.GetInt("Score_2").ToString();
		
			//3
		
		if (PlayerPrefs.GetInt("Star3")==1){
			_star3[0].SetActive(true);
			
		}
		if (PlayerPrefs.GetInt("Star3")==2){
			_star3[0].SetActive(true);
			_star3[1].SetActive(true);
			
		}
		if (PlayerPrefs.GetInt("Star3")==3){
			_star3[0].SetActive(true);
			_star3[1].SetActive(true);
			_star3[2].SetActive(true);
			
		}
		// Score_3 fills slot 2.
		_score[2].text=PlayerPrefs.GetInt("Score_3").ToString();
		
				//4
		
		if (PlayerPrefs.GetInt("Star4")==1){
			_star4[0].SetActive(true);
			
		}
		if (PlayerPrefs.GetInt("Star4")==2){
			_star4[0].SetActive(true);
			_star4[1].SetActive(true);
			
		}
		if (PlayerPrefs.GetInt("Star4")==3){
			_star4[0].SetActive(true);
			_star4[1].SetActive(true);
			_star4[2].SetActive(true);
			
		}
		// Score_4 fills slot 3.
		_score[3].text=PlayerPrefs.GetInt("Score_4").ToString();
		
						//5
		
		if (PlayerPrefs.GetInt("Star5")==1){
			_star5[0].SetActive(true);
			
		}
		if (PlayerPrefs.GetInt("Star5")==2){
			_star5[0].SetActive(true);
			_star5[1].SetActive(true);
			
		}
		if (PlayerPrefs.GetInt("Star5")==3){
			_star5[0].SetActive(true);
			_star5[1].SetActive(true);
			_star5[2].SetActive(true);
			
		}
		// Score_5 fills slot 4.
		_score[4].text=PlayerPrefs.GetInt("Score_5").ToString();
		
						//6
		
		if (PlayerPrefs.GetInt("Star6")==1){
			_star6[0].SetActive(true);
			
		}
		if (PlayerPrefs.GetInt("Star6")==2){
			_star6[0].SetActive(true);
			_star6[1].SetActive(true);
			
		}
		if (PlayerPrefs.GetInt("Star6")==3){
			_star6[0].SetActive(true);
			_star6[1].SetActive(true);
			_star6[2].SetActive(true);
			
		}
		// Score_6 fills slot 5.
		_score[5].text=PlayerPrefs.GetInt("Score_6").ToString();
		
						//7
		
		if (PlayerPrefs.GetInt("Star7")==1){
			_star7[0].SetActive(true);
			
		}
		if (PlayerPrefs.GetInt("Star7")==2){
			_star7[0].SetActive(true);
			_star7[1].SetActive(true);
			
		}
		if (PlayerPrefs.GetInt("Star7")==3){
			_star7[0].SetActive(true);
			_star7[1].SetActive(true);
			_star7[2].SetActive(true);
			
		}
		// Score_7 fills slot 6; a saved 980 shows "980".
		_score[6].text=PlayerPrefs.GetInt("Score_7").ToString();
		
						//8
		
		if (PlayerPrefs.GetInt("Star8")==1){
			_star8[0].SetActive(true);
			
		}
		if (PlayerPrefs.GetInt("Star8")==2){
			_star8[0].SetActive(true);
			_star8[1].SetActive(true);
			
		}
		if (PlayerPrefs.GetInt("Star8")==3){
			_star8[0].SetActive(true);
			_star8[1].SetActive(true);
			_star8[2].SetActive(true);
			
		}
		// Score_8 fills slot 7.
		_score[7].text=PlayerPrefs.GetInt("Score_8").ToString();
		
						//9
		
		if (PlayerPrefs.GetInt("Star9")==1){
			_star9[0].SetActive(true);
			
		}
		if (PlayerPrefs.GetInt("Star9")==2){
			_star9[0].SetActive(true);
			_star9[1].SetActive(true);
			
		}
		if (PlayerPrefs.GetInt("Star9")==3){
			_star9[0].SetActive(true);
			_star9[1].SetActive(true);
			_star9[2].SetActive(true);
			
		}
		// Score_9 fills slot 8.
		_score[8].text=PlayerPrefs.GetInt("Score_9").ToString();
		
						//10
		
		if (PlayerPrefs.GetInt("Star10")==1){
			_star10[0].SetActive(true);
			
		}
		if (PlayerPrefs.GetInt("Star10")==2){
			_star10[0].SetActive(true);
			_star10[1].SetActive(true);
			
		}
		if (PlayerPrefs.GetInt("Star10")==3){
			_star10[0].SetActive(true);
			_star10[1].SetActive(true);
			_star10[2].SetActive(true);
			
		}
		// Score_10 fills slot 9, the last of the first ten labels.
		_score[9].text=PlayerPrefs.GetInt("Score_10").ToString();
		
		//11
		
		if (PlayerPrefs.GetInt("Star11")==1){
			_star11[0].SetActive(true);
			
		}
		if (PlayerPrefs.GetInt("Star11")==2){
			_star11[0].SetActive(true);
			_star11[1].SetActive(true);
			
		}
		if (PlayerPrefs.GetInt("Star11")==3){
			_star11[0].SetActive(true);
			_star11[1].SetActive(true);
			_star11[2].SetActive(true);
			
		}
		// Score_11 fills slot 10.
		_score[10].text=PlayerPrefs.GetInt("Score_11").ToString();
		
		//12
		
		if (PlayerPrefs.GetInt("Star12")==1){
			_star12[0].SetActive(true);
			
		}
		if (PlayerPrefs.GetInt("Star12")==2){
			_star12[0].SetActive(true);
			_star12[1].SetActive(true);
			
		}
		if (PlayerPrefs.GetInt("Star12")==3){
			_star12[0].SetActive(true);
			_star12[1].SetActive(true);
			_star12[2].SetActive(true);
			
		}
		// Score_12 fills slot 11.
		_score[11].text=PlayerPrefs.GetInt("Score_12").ToString();
		
			//13
		
		if (PlayerPrefs.GetInt("Star13")==1){
			_star13[0].SetActive(true);
			
		}
		if (PlayerPrefs.GetInt("Star13")==2){
			_star13[0].SetActive(true);
			_star13[1].SetActive(true);
			
		}
		if (PlayerPrefs.GetInt("Star13")==3){
			_star13[0].SetActive(true);
			_star13[1].SetActive(true);
			_star13[2].SetActive(true);
			
		}
		// Score_13 fills slot 12.
		_score[12].text=PlayerPrefs.GetInt("Score_13").ToString();
		
				//14
		
		if (PlayerPrefs.GetInt("Star14")==1){
			_star14[0].SetActive(true);
			
		}
		if (PlayerPrefs.GetInt("Star14")==2){
			_star14[0].SetActive(true);
			_star14[1].SetActive(true);
			
		}
		if (PlayerPrefs.GetInt("Star14")==3){
			_star14[0].SetActive(true);
			_star14[1].SetActive(true);
			_star14[2].SetActive(true);
			
		}
		// Score_14 fills slot 13.
		_score[13].text=PlayerPrefs.GetInt("Score_14").ToString();
		
						//15
		
		if (PlayerPrefs.GetInt("Star15")==1){
			_star15[0].SetActive(true);
			
		}
		if (PlayerPrefs.GetInt("Star15")==2){
			_star15[0].SetActive(true);
			_star15[1].SetActive(true);
			
		}
		if (PlayerPrefs.GetInt("Star15")==3){
			_star15[0].SetActive(true);
			_star15[1].SetActive(true);
			_star15[2].SetActive(true);
			
		}
		// Score_15 fills slot 14.
		_score[14].text=PlayerPrefs.GetInt("Score_15").ToString();
		
						//16
		
		if (PlayerPrefs.GetInt("Star16")==1){
			_star16[0].SetActive(true);
			
		}
		if (PlayerPrefs.GetInt("Star16")==2){
			_star16[0].SetActive(true);
			_star16[1].SetActive(true);
			
		}
		if (PlayerPrefs.GetInt("Star16")==3){
			_star16[0].SetActive(true);
			_star16[1].SetActive(true);
			_star16[2].SetActive(true);
			
		}
		// Score_16 fills slot 15.
		_score[15].text=PlayerPrefs.GetInt("Score_16").ToString();
		
						//17
		
		if (PlayerPrefs.GetInt("Star17")==1){
			_star17[0].SetActive(true);
			
		}
		if (PlayerPrefs.GetInt("Star17")==2){
			_star17[0].SetActive(true);
			_star17[1].SetActive(true);
			
		}
		if (PlayerPrefs.GetInt("Star17")==3){
			_star17[0].SetActive(true);
			_star17[1].SetActive(true);
			_star17[2].SetActive(true);
			
		}
		// Score_17 fills slot 16.
		_score[16].text=PlayerPrefs.GetInt("Score_17").ToString();
		
				//18
		
		if (PlayerPrefs.GetInt("Star18")==1){
			_star18[0].SetActive(true);
			
		}
		if (PlayerPrefs.GetInt("Star18")==2){
			_star18[0].SetActive(true);
			_star18[1].SetActive(true);
			
		}
		if (PlayerPrefs.GetInt("Star18")==3){
			_star18[0].SetActive(true);
			_star18[1].SetActive(true);
			_star18[2].SetActive(true);
			
		}
		// Score_18 fills slot 17.
		_score[17].text=PlayerPrefs.GetInt("Score_18").ToString();
		
						//19
		
		if (PlayerPrefs.GetInt("Star19")==1){
			_star19[0].SetActive(true);
			
		}
		if (PlayerPrefs.GetInt("Star19")==2){
			_star19[0].SetActive(true);
			_star19[1].SetActive(true);
			
		}
		if (PlayerPrefs.GetInt("Star19")==3){
			_star19[0].SetActive(true);
			_star19[1].SetActive(true);
			_star19[2].SetActive(true);
			
		}
		// Score_19 fills slot 18.
		_score[18].text=PlayerPrefs.GetInt("Score_19").ToString();
		
						//20
		
		if (PlayerPrefs.GetInt("Star20")==1){
			_star20[0].SetActive(true);
			
		}
		if (PlayerPrefs.GetInt("Star20")==2){
			_star20[0].SetActive(true);
			_star20[1].SetActive(true);
			
		}
		if (PlayerPrefs.GetInt("Star20")==3){
			_star20[0].SetActive(true);
			_star20[1].SetActive(true);
			_star20[2].SetActive(true);
			
		}
		// Score_20 fills slot 19.
		_score[19].text=PlayerPrefs.GetInt("Score_20").ToString();
		
		//21
		
		if (PlayerPrefs.GetInt("Star21")==1){
			_star21[0].SetActive(true);
			
		}
		if (PlayerPrefs.GetInt("Star21")==2){
			_star21[0].SetActive(true);
			_star21[1].SetActive(true);
			
		}
		if (PlayerPrefs.GetInt("Star21")==3){
			_star21[0].SetActive(true);
			_star21[1].SetActive(true);
			_star21[2].SetActive(true);
			
		}
		// Score_21 fills slot 20.
		_score[20].text=PlayerPrefs.GetInt("Score_21").ToString();
		
		//22
		
		if (PlayerPrefs.GetInt("Star22")==1){
			_star22[0].SetActive(true);
			
		}
		if (PlayerPrefs.GetInt("Star22")==2){
			_star22[0].SetActive(true);
			_star22[1].SetActive(true);
			
		}
		if (PlayerPrefs.GetInt("Star22")==3){
			_star22[0].SetActive(true);
			_star22[1].SetActive(true);
			_star22[2].SetActive(true);
			
		}
		_score[21].text=PlayerPrefs.GetInt("Score_22").ToString();
		
			//23
		
		if (PlayerPrefs.GetInt("Star23")==1){
			_star23[0].SetActive(true);
			
		}
		if (PlayerPrefs.GetInt("Star23")==2){
			_star23[0].SetActive(true);
			_star23[1].SetActive(true);
			
		}
		if (PlayerPrefs.GetInt("Star23")==3){
			_star23[0].SetActive(true);
			_star23[1].SetActive(true);
			_star23[2].SetActive(true);
			
		}
		_score[22].text=PlayerPrefs.GetInt("Score_23").ToString();
		
				//24
		
		if (PlayerPrefs.GetInt("Star24")==1){
			_star24[0].SetActive(true);
			
		}
		if (PlayerPrefs.GetInt("Star24")==2){
			_star24[0].SetActive(true);
			_star24[1].SetActive(true);
			
		}
		if (PlayerPrefs.GetInt("Star24")==3){
			_star24[0].SetActive(true);
			_star24[1].SetActive(true);
			_star24[2].SetActive(true);
			
		}
		_score[23].text=PlayerPrefs.GetInt("Score_24").ToString();
		
						//25
		
		if (PlayerPrefs.GetInt("Star25")==1){
			_star25[0].SetActive(true);
			
		}
		if (PlayerPrefs.GetInt("Star25")==2){
			_star25[0].SetActive(true);
			_star25[1].SetActive(true);
			
		}
		if (PlayerPrefs.GetInt("Star25")==3){
			_star25[0].SetActive(true);
			_star25[1].SetActive(true);
			_star25[2].SetActive(true);
			
		}
		_score[24].text=PlayerPrefs.GetInt("Score_25").ToString();
		
						//26
		
		if (PlayerPrefs.GetInt("Star26")==1){
			_star26[0].SetActive(true);
			
		}
		if (PlayerPrefs.GetInt("Star26")==2){
			_star26[0].SetActive(true);
			_star26[1].SetActive(true);
			
		}
		if (PlayerPrefs.GetInt("Star26")==3){
			_star26[0].SetActive(true);
			_star26[1].SetActive(true);
			_star26[2].SetActive(true);
			
		}
		_score[25].text=PlayerPrefs.GetInt("Score_26").ToString();
		
						//27
		
		if (PlayerPrefs.GetInt("Star27")==1){
			_star27[0].SetActive(true);
			
		}
		if (PlayerPrefs.GetInt("Star27")==2){
			_star27[0].SetActive(true);
			_star27[1].SetActive(true);
			
		}
		if (PlayerPrefs.GetInt("Star27")==3){
			_star27[0].SetActive(true);
			_star27[1].SetActive(true);
			_star27[2].SetActive(true);
			
		}
		_score[26].text=PlayerPrefs.GetInt("Score_27").ToString();
		
				//28
		
		if (PlayerPrefs.GetInt("Star28")==1){
			_star28[0].SetActive(true);
			
		}
		if (PlayerPrefs.GetInt("Star28")==2){
			_star28[0].SetActive(true);
			_star28[1].SetActive(true);
			
		}
		if (PlayerPrefs.GetInt("Star28")==3){
			_star28[0].SetActive(true);
			_star28[1].SetActive(true);
			_star28[2].SetActive(true);
			
		}
		_score[27].text=PlayerPrefs.GetInt("Score_28").ToString();
		
						//29
		
		if (PlayerPrefs.GetInt("Star29")==1){
			_star29[0].SetActive(true);
			
		}
		if (PlayerPrefs.GetInt("Star29")==2){
			_star29[0].SetActive(true);
			_star29[1].SetActive(true);
			
		}
		if (PlayerPrefs.GetInt("Star29")==3){
			_star29[0].SetActive(true);
			_star29[1].SetActive(true);
			_star29[2].SetActive(true);
			
		}
		_score[28].text=PlayerPrefs.GetInt("Score_29").ToString();
		
						//30
		
		if (PlayerPrefs.GetInt("Star30")==1){
			_star30[0].SetActive(true);
			
		}
		if (PlayerPrefs.GetInt("Star30")==2){
			_star30[0].SetActive(true);
			_star30[1].SetActive(true);
			
		}
		if (PlayerPrefs.GetInt("Star30")==3){
			_star30[0].SetActive(true);
			_star30[1].SetActive(true);
			_star30[2].SetActive(true);
			
		}
		// Score_30 fills slot 29.
		_score[29].text=PlayerPrefs.GetInt("Score_30").ToString();
		
			//31
		
		if (PlayerPrefs.GetInt("Star31")==1){
			_star31[0].SetActive(true);
			
		}
		if (PlayerPrefs.GetInt("Star31")==2){
			_star31[0].SetActive(true);
			_star31[1].SetActive(true);
			
		}
		if (PlayerPrefs.GetInt("Star31")==3){
			_star31[0].SetActive(true);
			_star31[1].SetActive(true);
			_star31[2].SetActive(true);
			
		}
		_score[30].text=PlayerPrefs.GetInt("Score_31").ToString();
		
				//32
		
		if (PlayerPrefs.GetInt("Star32")==1){
			_star32[0].SetActive(true);
			
		}
		if (PlayerPrefs.GetInt("Star32")==2){
			_star32[0].SetActive(true);
			_star32[1].SetActive(true);
			
		}
		if (PlayerPrefs.GetInt("Star32")==3){
			_star32[0].SetActive(true);
			_star32[1].SetActive(true);
			_star32[2].SetActive(true);
			
		}
		_score[31].text=PlayerPrefs.GetInt("Score_32").ToString();
		
						//33
		
		if (PlayerPrefs.GetInt("Star33")==1){
			_star33[0].SetActive(true);
			
		}
		if (PlayerPrefs.GetInt("Star33")==2){
			_star33[0].SetActive(true);
			_star33[1].SetActive(true);
			
		}
		if (PlayerPrefs.GetInt("Star33")==3){
			_star33[0].SetActive(true);
			_star33[1].SetActive(true);
			_star33[2].SetActive(true);
			
		}
		_score[32].text=PlayerPrefs.GetInt("Score_33").ToString();
		
						//34
		
		if (PlayerPrefs.GetInt("Star34")==1){
			_star34[0].SetActive(true);
			
		}
		if (PlayerPrefs.GetInt("Star34")==2){
			_star34[0].SetActive(true);
			_star34[1].SetActive(true);
			
		}
		if (PlayerPrefs.GetInt("Star34")==3){
			_star34[0].SetActive(true);
			_star34[1].SetActive(true);
			_star34[2].SetActive(true);
			
		}
		_score[33].text=PlayerPrefs.GetInt("Score_34").ToString();
		
						//35
		
		if (PlayerPrefs.GetInt("Star35")==1){
			_star35[0].SetActive(true);
			
		}
		if (PlayerPrefs.GetInt("Star35")==2){
			_star35[0].SetActive(true);
			_star35[1].SetActive(true);
			
		}
		if (PlayerPrefs.GetInt("Star35")==3){
			_star35[0].SetActive(true);
			_star35[1].SetActive(true);
			_star35[2].SetActive(true);
			
		}
		_score[34].text=PlayerPrefs.GetInt("Score_35").ToString();
		
						//36
		
		if (PlayerPrefs.GetInt("Star36")==1){
			_star36[0].SetActive(true);
			
		}
		if (PlayerPrefs.GetInt("Star36")==2){
			_star36[0].SetActive(true);
			_star36[1].SetActive(true);
			
		}
		if (PlayerPrefs.GetInt("Star36")==3){
			_star36[0].SetActive(true);
			_star36[1].SetActive(true);
			_star36[2].SetActive(true);
			
		}
		_score[35].text=PlayerPrefs.GetInt("Score_36").ToString();
		
		//37
		
		if (PlayerPrefs.GetInt("Star37")==1){
			_star37[0].SetActive(true);
			
		}
		if (PlayerPrefs.GetInt("Star37")==2){
			_star37[0].SetActive(true);
			_star37[1].SetActive(true);
			
		}
		if (PlayerPrefs.GetInt("Star37")==3){
			_star37[0].SetActive(true);
			_star37[1].SetActive(true);
			_star37[2].SetActive(true);
			
		}
		_score[36].text=PlayerPrefs.GetInt("Score_37").ToString();
		
		//38
		
		if (PlayerPrefs.GetInt("Star38")==1){
			_star38[0].SetActive(true);
			
		}
		if (PlayerPrefs.GetInt("Star38")==2){
			_star38[0].SetActive(true);
			_star38[1].SetActive(true);
			
		}
		if (PlayerPrefs.GetInt("Star38")==3){
			_star38[0].SetActive(true);
			_star38[1].SetActive(true);
			_star38[2].SetActive(true);
			
		}
		_score[37].text=PlayerPrefs.GetInt("Score_38").ToString();
		
			//39
		
		if (PlayerPrefs.GetInt("Star39")==1){
			_star39[0].SetActive(true);
			
		}
		if (PlayerPrefs.GetInt("Star39")==2){
			_star39[0].SetActive(true);
			_star39[1].SetActive(true);
			
		}
		if (PlayerPrefs.GetInt("Star39")==3){
			_star39[0].SetActive(true);
			_star39[1].SetActive(true);
			_star39[2].SetActive(true);
			
		}
		_score[38].text=PlayerPrefs.GetInt("Score_39").ToString();
		
				//40
		
		if (PlayerPrefs.GetInt("Star40")==1){
			_star40[0].SetActive(true);
			
		}
		if (PlayerPrefs.GetInt("Star40")==2){
			_star40[0].SetActive(true);
			_star40[1].SetActive(true);
			
		}
		if (PlayerPrefs.GetInt("Star40")==3){
			_star40[0].SetActive(true);
			_star40[1].SetActive(true);
			_star40[2].SetActive(true);
			
		}
		// Score_40 fills slot 39, the highest index Start uses in _score.
		_score[39].text=PlayerPrefs.GetInt("Score_40").ToString();
		
		
		
		
		
		
		
		
		
	}
	
	
}
