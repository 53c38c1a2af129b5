/*
 * Keeps the state of a room puzzle game in one MonoBehaviour: view indices, item slots, touch and
 * ad timing values, gimmick progress flags, button arrays and references to scene objects. Awake
 * makes sure an ad manager instance exists before anything else runs, creating it from a Resources
 * prefab only when none is found by name. DateSave copies the volume settings and a set of
 * progress fields into PlayerPrefs, using one key per value named after the field. Arrays are
 * stored one element per key, and bools are stored as 0 or 1.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using UnityEngine.Analytics;
using System.Collections.Generic;

public partial class GameMain : MonoBehaviour
{
	//Viewの数.
	const int VIEW_MAX 		= 30;
	/// <summary>
	/// View indices run from 0 to 30: six base views (0–5) followed by 25 zoom views (6–30). Views
	/// is sized VIEW_MAX+1 = 31, so the last index, 30 (_30_VIEW_ZOOM24), is still in range.
	/// </summary>
	const int _00_VIEW_BASE0 = 0;
	const int _01_VIEW_BASE1 = 1;
	const int _02_VIEW_BASE2 = 2;
	const int _03_VIEW_BASE3 = 3;
	const int _04_VIEW_BASE4 = 4;
	const int _05_VIEW_BASE5 = 5;
	const int _06_VIEW_ZOOM0 = 6;
	const int _07_VIEW_ZOOM1 = 7;
	const int _08_VIEW_ZOOM2 = 8;
	const int _09_VIEW_ZOOM3 = 9;
	const int _10_VIEW_ZOOM4 = 10;
	const int _11_VIEW_ZOOM5 = 11;
	const int _12_VIEW_ZOOM6 = 12;
	const int _13_VIEW_ZOOM7 = 13;
	const int _14_VIEW_ZOOM8 = 14;
	const int _15_VIEW_ZOOM9 = 15;
	const int _16_VIEW_ZOOM10 = 16;
	const int _17_VIEW_ZOOM11 = 17;
	const int _18_VIEW_ZOOM12 = 18;
	const int _19_VIEW_ZOOM13 = 19;
	const int _20_VIEW_ZOOM14 = 20;
	const int _21_VIEW_ZOOM15 = 21;
	const int _22_VIEW_ZOOM16 = 22;
	const int _23_VIEW_ZOOM17 = 23;
	const int _24_VIEW_ZOOM18 = 24;
	const int _25_VIEW_ZOOM19 = 25;
	const int _26_VIEW_ZOOM20 = 26;
	const int _27_VIEW_ZOOM21 = 27;
	const int _28_VIEW_ZOOM22 = 28;
	const int _29_VIEW_ZOOM23 = 29;
	const int _30_VIEW_ZOOM24 = 30;
	//鐘の種類.
	enum BELL { none, small, medium, large }
	//矢印の向き.
	enum ARROW { none, left, right, top, bottom }
	//所持Itemの数.
	const int ITEM_MAX 		= 5;

	//SEフラグ.
	const int SE_CLICK			= 0;
	/// <summary>
	/// Sound effect ids are consecutive integers from 0 (SE_CLICK) to 10 (SE_DOOR2OPEN), eleven
	/// values in all.
	/// </summary>
	const int SE_VIEWCHANGE		= 1;
	const int SE_ITEMSELECT		= 2;
	const int SE_ITEMGET		= 3;
	const int SE_SAVE			= 4;
	const int SE_KINUZURE		= 5;
	const int SE_SWITCHON		= 6;
	const int SE_EVCLEAR		= 7;
	const int SE_R2BOXOPEN		= 8;
	const int SE_DOOR1OPEN		= 9;
	const int SE_DOOR2OPEN		= 10;
	
	//ログの一時保存場所.
	const int MAX_LOGS = 30;
	/// <summary>
	/// The list has no built-in capacity; MAX_LOGS, declared beside it, is 30.
	/// </summary>
	List<string> logs = new List<string>();

	//Itemフラグ.
	int[] ItemGet_Flag 			= new int[ITEM_MAX+1];
	/// <summary>
	/// ItemGet_Flag and ItemGets are both sized ITEM_MAX+1 = 6, so slot indices 0 through 5 are
	/// valid in each.
	/// </summary>
	GameObject[] ItemGets		= new GameObject[ITEM_MAX+1];
	/// <summary>
	/// Both selection indices start at -1, which lies outside the 0–5 slot range, so no item slot
	/// is selected at startup.
	/// </summary>
	int ItemSelect_Flag 		= -1;
	int ItemSelectBig_Flag 		= -1;
	bool ItemSelectBigSENot_Flag = false;
	bool ItemWindow_Flag 		= false;
	Vector3 Odd_ItemGets_Pos;
	Vector3 Odd_ItemGets_Scale;
	bool FirstItemGet_Flag 		= false;
	
	//点滅させるかどうか.
	bool FlickFlag = false;

	//終了時のレポート送信済みか.
	bool QuitReport_Flag = false;
	
	//Viewフラグ.
	int ViewSpot 				= 0;
	/// <summary>
	/// Both return targets start at -1, which lies outside the 0–30 view index range.
	/// </summary>
	int ViewReturn 				= -1;
	int ViewReturn2 			= -1;
	GameObject[] Views			= new GameObject[VIEW_MAX+1];
	
	//説明画像.
	GameObject DescriptionObj;
	bool DescriptionFlag = false;

	//クリックエフェクト.
	GameObject ClickEffect;
	GameObject ReturnBtnEffect;
	GameObject Odd_Colliderobj;
	Vector3 aTapPoint;
	GameObject Obj_icon_CirclePR1;
	GameObject Obj_icon_CirclePR2;

	//cameraのwidth・height.
	public Camera cam;
	/// <summary>
	/// At 100 pixels per unit, the 640 by 960 reference size corresponds to 6.4 by 9.6 world units.
	/// </summary>
	float cam_width				= 640f;
	float cam_height			= 960f;
	float pixelPerUnit 			= 100f;
	
	//クリック判定用.
	float OnTouchStart_x 		= 0.0f;
	float OnTouchStart_y 		= 0.0f;
	float OnTouchrange_play 	= 10.0f;
	
	//移動元ローテーターのGameObject.
	GameObject UIObj;
	GameObject OPObj;

	/// <summary>
	/// These flags are public, so Unity serializes them. A value set in the Inspector replaces the
	/// false initializer at runtime.
	/// </summary>
	public bool DateLoad_Flag 	= false;
	public bool InputWait_Flag 	= false;
	public bool FirstLRSwipe_Flag = false;

	//広告のタイーマー.
	float AdWaitTime			= 5.0f;
	bool OPEnd_Flag 			= false;
	bool NotInputAd_Flag		= false;
	bool NotInputAd_TimeInputFlag = false;
	float NotInputAd_On			= 90.0f;
	float NotInputAd_OnTime 	= 0.0f;
	
	//ギミック用フラグ.
	bool[] Prog_Item_Poster_Flag	= new bool[7];
	bool Prog_Item_Drumstick_Flag 		= false;
	bool Prog_Item_Matches_Flag 		= false;
	bool Prog_Item_PaperAirplane_Flag   = false;
	bool Prog_Item_PaperAirplaneOpen_Flag = false;
	bool Prog_Item_MazePoster_Flag 		= false;
	bool Prog_Gimmic_BuddhistaltarOpen_Flag = false;
	
	/// <summary>
	/// Sized 3+1 = 4. DateSave writes all four elements, indices 0–3, so any index added here would
	/// also need its own key there.
	/// </summary>
	int[] NumberBoxBtn 			= new int[3+1];
	bool Prog_Gimmic_Poster1_Flag 		= false;
	bool Prog_Gimmic_Poster2_Flag 		= false;
	bool Prog_Gimmic_Poster3_Flag 		= false;
	
	/// <summary>
	/// Also four elements (3+1); DateSave writes indices 0 through 3.
	/// </summary>
	int[] SquareBoxBtn 			= new int[3+1];
	bool Prog_Gimmic_Poster4_Flag 		= false;
	bool Prog_Gimmic_Poster5_Flag 		= false;
	
	/// <summary>
	/// Also four elements (3+1); DateSave writes indices 0 through 3.
	/// </summary>
	int[] IconBoxBtn 			= new int[3+1];
	bool Prog_Gimmic_Poster6_Flag 		= false;
	bool Prog_Gimmic_Poster7_Flag 		= false;
	
	int Prog_Gimmic_PosterGetOrder_Flag = 0;

	bool Prog_Gimmic_DoorOpen1_Flag 	= false;
	bool Prog_Gimmic_PosterInput2_Flag 	= false;
	bool Prog_Gimmic_DoorOpen2_Flag 	= false;
	bool Prog_Gimmic_DrawerOpen_Flag 	= false;
	bool Prog_Gimmic_PotOpen_Flag		= false;

	bool Prog_Gimmic_SlidingDoor1_Flag 	= false;
	bool Prog_Gimmic_SlidingDoor2L_Flag = false;
	bool Prog_Gimmic_SlidingDoor2R_Flag = false;

	/// <summary>
	/// BellBtn holds 7 ints and IncenseStickBtn holds 10 bools; DateSave does not write either
	/// array.
	/// </summary>
	int[] BellBtn 				= new int[6+1];
	bool[] IncenseStickBtn 				= new bool[9+1];//ボタンフラグ.

	/// <summary>
	/// Four elements; DateSave does not write this array.
	/// </summary>
	int[] ArrowBoxBtn 			= new int[3+1];

	int Prog_Gimmic_PosterInputOrder_Flag = 0;
	/// <summary>
	/// The explicit size 6+1 must equal the seven initializer values, or the compiler rejects the
	/// declaration. Every element starts at -1.
	/// </summary>
	int[] PosterInput1Btn 		= new int[6+1]{-1,-1,-1,-1,-1,-1,-1};
	bool PosterInput2BtnFlag 	= false;
	bool Prog_Gimmic_MazePoster_Flag 	= false;
	/// <summary>
	/// Four bools, indices 0–3; SealCorrect starts at 0.
	/// </summary>
	bool[] Prog_Gimmic_SealOff_Flag 	= new bool[3+1];
	int SealCorrect 			= 0;

	//***ゲームに登場するObject***
	//0_00_base0.
	GameObject Obj_00_base0_2_ArrowBoxOpen;
	GameObject Obj_00_base0_2_BuddhistAltarOpen;
	GameObject Obj_00_base0_2_SquareBoxOpen;

	//1_01_base1.
	GameObject Obj_01_base1_2_ArrowBoxOpen;
	GameObject Obj_01_base1_2_BuddhistAltarOpen;
	GameObject Obj_01_base1_2_SquareBoxOpen;

	//2_02_base2.
	GameObject Obj_02_base2_2_ArrowBoxOpen;
	GameObject Obj_02_base2_2_MatchesNot;
	GameObject Obj_02_base2_2_NumberBoxOpen;
	GameObject Obj_02_base2_2_Poster2;
	GameObject Obj_02_base2_2_SquareBoxOpen;

	//3_03_base3.
	GameObject Obj_03_base3_2_MatchesNot;
	GameObject Obj_03_base3_2_Poster2;
	GameObject Obj_03_base3_2_SquareBoxOpen;

	//4_04_base4.
	GameObject Obj_04_base4_2_ArmoireLittleOpen;
	GameObject Obj_04_base4_2_MatchesNot;

	//5_05_base5.
	GameObject Obj_05_base5_2_ArmoireLittleOpen;
	GameObject Obj_05_base5_2_BuddhistAltarOpen;
	GameObject Obj_05_base5_2_IconBoxOpen;

	//6_06_zoom0.
	GameObject Obj_06_zoom0_2_ArrowBoxOpen;

	//9_09_zoom3.
	GameObject Obj_09_zoom3_2_SquareBoxOpen;
	GameObject Obj_09_zoom3_3_DrawerOpen;

	//14_14_zoom8.
	GameObject Obj_14_zoom8_2;
	
	//16_16_zoom10.
	GameObject Obj_16_zoom10_2_IconBoxOpen;

	//19_19_zoom13.
	GameObject Obj_19_zoom13_2_PotOpen;
	GameObject Obj_19_zoom13_3_PaperNot;

	//20_20_zoom14.
	GameObject Obj_20_zoom14_2_PaperNot;

	//21_21_zoom15.
	GameObject Obj_21_zoom15_3;

	//22_22_zoom16.
	GameObject Obj_22_zoom16_2_Seal1Not;
	GameObject Obj_22_zoom16_2_Seal2Not;
	GameObject Obj_22_zoom16_2_Seal3Not;
	GameObject Obj_22_zoom16_2_Seal4Not;
	GameObject Obj_22_zoom16_4;

	//23_23_zoom17.
	GameObject Obj_23_zoom17_2_MatchesNot;
	GameObject Obj_23_zoom17_2_NumberBoxOpen;
	GameObject Obj_23_zoom17_2_PaperAirplaneNot;

	//26_26_zoom20.
	GameObject Obj_26_zoom20_2;
	GameObject Obj_26_zoom20_3_DrumstickNot;
	GameObject Obj_26_zoom20_4;

	//27_27_zoom21.
	GameObject Obj_27_zoom21_3;

	//28_28_zoom22.
	GameObject Obj_28_zoom22_2_Paste0;
	GameObject Obj_28_zoom22_2_Paste1;
	GameObject Obj_28_zoom22_2_Paste2;
	GameObject Obj_28_zoom22_2_Paste3;
	GameObject Obj_28_zoom22_2_Paste4;
	GameObject Obj_28_zoom22_2_Paste5;
	GameObject Obj_28_zoom22_2_Paste6;

	//29_29_zoom23.
	GameObject Obj_29_zoom23_2;
	GameObject Obj_29_zoom23_3;
	GameObject Obj_29_zoom23_4_MazePosterNot;

	//アイテムのObject.
	//7_07_zoom1.
	GameObject Obj_PosterNot0;
	GameObject Obj_PosterNot1;
	GameObject Obj_PosterNot2;
	GameObject Obj_PosterNot3;
	GameObject Obj_PosterNot4;
	GameObject Obj_PosterNot5;
	GameObject Obj_PosterNot6;
	
	//25_25_zoom19.
	GameObject Obj_25_Number_0;
	GameObject Obj_25_Number_1;
	GameObject Obj_25_Number_2;
	GameObject Obj_25_Number_3;
	//13_13_zoom7.
	GameObject Obj_13_zoom7_squ00;
	GameObject Obj_13_zoom7_squ01;
	GameObject Obj_13_zoom7_squ02;
	GameObject Obj_13_zoom7_squ03;
	GameObject Obj_13_zoom7_squ04;
	GameObject Obj_13_zoom7_squ05;
	GameObject Obj_13_zoom7_squ10;
	GameObject Obj_13_zoom7_squ11;
	GameObject Obj_13_zoom7_squ12;
	GameObject Obj_13_zoom7_squ13;
	GameObject Obj_13_zoom7_squ14;
	GameObject Obj_13_zoom7_squ15;
	GameObject Obj_13_zoom7_squ20;
	GameObject Obj_13_zoom7_squ21;
	GameObject Obj_13_zoom7_squ22;
	GameObject Obj_13_zoom7_squ23;
	GameObject Obj_13_zoom7_squ24;
	GameObject Obj_13_zoom7_squ25;
	GameObject Obj_13_zoom7_squ30;
	GameObject Obj_13_zoom7_squ31;
	GameObject Obj_13_zoom7_squ32;
	GameObject Obj_13_zoom7_squ33;
	GameObject Obj_13_zoom7_squ34;
	GameObject Obj_13_zoom7_squ35;

	//15_15_zoom9.
	GameObject Obj_15_zoom9_Btn0;
	GameObject Obj_15_zoom9_Btn1;
	GameObject Obj_15_zoom9_Btn2;
	GameObject Obj_15_zoom9_Btn3;
	GameObject Obj_15_zoom9_Btn4;
	GameObject Obj_15_zoom9_Btn5;
	GameObject Obj_15_zoom9_Btn6;
	GameObject Obj_15_zoom9_Btn7;
	GameObject Obj_15_zoom9_Btn8;
	GameObject Obj_15_zoom9_Btn9;

	//17_17_zoom11.
	GameObject Obj_17_zoom11_Btn00;
	GameObject Obj_17_zoom11_Btn01;
	GameObject Obj_17_zoom11_Btn02;
	GameObject Obj_17_zoom11_Btn03;
	GameObject Obj_17_zoom11_Btn04;
	GameObject Obj_17_zoom11_Btn10;
	GameObject Obj_17_zoom11_Btn11;
	GameObject Obj_17_zoom11_Btn12;
	GameObject Obj_17_zoom11_Btn13;
	GameObject Obj_17_zoom11_Btn14;
	GameObject Obj_17_zoom11_Btn20;
	GameObject Obj_17_zoom11_Btn21;
	GameObject Obj_17_zoom11_Btn22;
	GameObject Obj_17_zoom11_Btn23;
	GameObject Obj_17_zoom11_Btn24;
	GameObject Obj_17_zoom11_Btn30;
	GameObject Obj_17_zoom11_Btn31;
	GameObject Obj_17_zoom11_Btn32;
	GameObject Obj_17_zoom11_Btn33;
	GameObject Obj_17_zoom11_Btn34;

	//28_28_zoom22.
	GameObject Obj_28_Number_0;
	GameObject Obj_28_Number_1;
	GameObject Obj_28_Number_2;
	GameObject Obj_28_Number_3;
	GameObject Obj_28_Number_4;
	GameObject Obj_28_Number_5;
	GameObject Obj_28_Number_6;

	//21_21_zoom15.
	GameObject Obj_21_zoom15_2_Poster0;
	GameObject Obj_21_zoom15_2_Poster1;
	GameObject Obj_21_zoom15_2_Poster2;
	GameObject Obj_21_zoom15_2_Poster3;
	GameObject Obj_21_zoom15_2_Poster4;
	GameObject Obj_21_zoom15_2_Poster5;
	GameObject Obj_21_zoom15_2_Poster6;

	//***鍵Object***
	GameObject Col_move_view_15;
	GameObject Col_move_view_12;
	GameObject Col_move_view_13;

	//***ギミックのCollider***.
	GameObject Col_09_zoom3_DrawerClose;
	GameObject Col_26_zoom20_2_Close;
	GameObject Col_26_zoom20_4_Close;

	//14_14_zoom8.
	GameObject Col_14_zoom8_Bell_Small;
	GameObject Col_14_zoom8_Bell_Medium;
	GameObject Col_14_zoom8_Bell_Big;

	//NendAdのNativeパネル.
	GameObject Obj_NendAdNativePanel;

	//AdMobManagerが無ければ生成.
	void Awake()
	{
		// Unity appends "(Clone)" to the name of an object made by Instantiate. This lookup
		// therefore finds an instance created earlier from the same prefab and skips creating a
		// second one. GameObject.Find only finds active objects, so a renamed or inactive instance
		// is not found and a new one is created.
		if(GameObject.Find("AdMobManager(Clone)") == null)
		{
			Vector3 pos = new Vector3(0f,0f,0f);
			// Resources.Load resolves this path relative to a Resources folder, so the prefab must
			// sit at Resources/Prefabs/AdMobManager. The cast requires the loaded asset to be a
			// GameObject.
			GameObject prefab = (GameObject)Resources.Load("Prefabs/AdMobManager");
			// The instance is placed at the origin with no rotation.
			Instantiate(prefab, pos, Quaternion.identity);
		}
	}

	//セーブデータ保存.
	public void DateSave()
	{
		// This flag is always true here, so key VolumeSave_Flag is always written as 1 beside the
		// two volume values.
		bool VolumeSave_Flag = true;

		//BGM・SEの音量設定.
		PlayerPrefs.SetInt("VolumeSave_Flag",Convert.ToInt32(VolumeSave_Flag));
		// Volumes are read from the SoundManager.Instance singleton at the moment of saving, so
		// values changed after this call are not stored until the next DateSave.
		PlayerPrefs.SetFloat("volume_BGM",SoundManager.Instance.volume.BGM);
		PlayerPrefs.SetFloat("volume_SE",SoundManager.Instance.volume.SE);

		// Convert.ToInt32 maps true to 1 and false to 0, because PlayerPrefs has no bool setter.
		// The brackets are literal characters in the key string; for example, element 3 is stored
		// under "Prog_Item_Poster_Flag[3]".
		PlayerPrefs.SetInt("Prog_Item_Poster_Flag[0]",		Convert.ToInt32(Prog_Item_Poster_Flag[0]));
		PlayerPrefs.SetInt("Prog_Item_Poster_Flag[1]",		Convert.ToInt32(Prog_Item_Poster_Flag[1]));
		PlayerPrefs.SetInt("Prog_Item_Poster_Flag[2]",		Convert.ToInt32(Prog_Item_Poster_Flag[2]));
		PlayerPrefs.SetInt("Prog_Item_Poster_Flag[3]",		Convert.ToInt32(Prog_Item_Poster_Flag[3]));
		PlayerPrefs.SetInt("Prog_Item_Poster_Flag[4]",		Convert.ToInt32(Prog_Item_Poster_Flag[4]));
		PlayerPrefs.SetInt("Prog_Item_Poster_Flag[5]",		Convert.ToInt32(Prog_Item_Poster_Flag[5]));
		PlayerPrefs.SetInt("Prog_Item_Poster_Flag[6]",		Convert.ToInt32(Prog_Item_Poster_Flag[6]));
		// Each single flag below is stored under a key identical to its field name, so renaming a
		// field while keeping its key, or the other way round, must be done consistently wherever
		// the key is read.
		PlayerPrefs.SetInt("Prog_Item_Drumstick_Flag",		Convert.ToInt32(Prog_Item_Drumstick_Flag));
		PlayerPrefs.SetInt("Prog_Item_Matches_Flag",		Convert.ToInt32(Prog_Item_Matches_Flag));
		PlayerPrefs.SetInt("Prog_Item_PaperAirplane_Flag",	Convert.ToInt32(Prog_Item_PaperAirplane_Flag));
		PlayerPrefs.SetInt("Prog_Item_PaperAirplaneOpen_Flag",Convert.ToInt32(Prog_Item_PaperAirplaneOpen_Flag));
		PlayerPrefs.SetInt("Prog_Item_MazePoster_Flag",		Convert.ToInt32(Prog_Item_MazePoster_Flag));
		PlayerPrefs.SetInt("Prog_Gimmic_BuddhistaltarOpen_Flag",Convert.ToInt32(Prog_Gimmic_BuddhistaltarOpen_Flag));

		// These int arrays are written without conversion. Each element gets its own key, for
		// example NumberBoxBtn[2] under "NumberBoxBtn[2]".
		PlayerPrefs.SetInt("NumberBoxBtn[0]",				NumberBoxBtn[0]);
		PlayerPrefs.SetInt("NumberBoxBtn[1]",				NumberBoxBtn[1]);
		PlayerPrefs.SetInt("NumberBoxBtn[2]",				NumberBoxBtn[2]);
		PlayerPrefs.SetInt("NumberBoxBtn[3]",				NumberBoxBtn[3]);

		// The three poster flags tied to NumberBoxBtn are saved immediately after that array's
		// four keys.
		PlayerPrefs.SetInt("Prog_Gimmic_Poster1_Flag",		Convert.ToInt32(Prog_Gimmic_Poster1_Flag));
		PlayerPrefs.SetInt("Prog_Gimmic_Poster2_Flag",		Convert.ToInt32(Prog_Gimmic_Poster2_Flag));
		PlayerPrefs.SetInt("Prog_Gimmic_Poster3_Flag",		Convert.ToInt32(Prog_Gimmic_Poster3_Flag));

		// SquareBoxBtn follows the same per-element key scheme as NumberBoxBtn.
		PlayerPrefs.SetInt("SquareBoxBtn[0]",				SquareBoxBtn[0]);
		PlayerPrefs.SetInt("SquareBoxBtn[1]",				SquareBoxBtn[1]);
		PlayerPrefs.SetInt("SquareBoxBtn[2]",				SquareBoxBtn[2]);
		PlayerPrefs.SetInt("SquareBoxBtn[3]",				SquareBoxBtn[3]);

		PlayerPrefs.SetInt("Prog_Gimmic_Poster4_Flag",		Convert.ToInt32(Prog_Gimmic_Poster4_Flag));
		PlayerPrefs.SetInt("Prog_Gimmic_Poster5_Flag",		Convert.ToInt32(Prog_Gimmic_Poster5_Flag));

		// IconBoxBtn follows the same per-element key scheme.
		PlayerPrefs.SetInt("IconBoxBtn[0]",					IconBoxBtn[0]);
		PlayerPrefs.SetInt("IconBoxBtn[1]",					IconBoxBtn[1]);
		PlayerPrefs.SetInt("IconBoxBtn[2]",					IconBoxBtn[2]);
		PlayerPrefs.SetInt("IconBoxBtn[3]",					IconBoxBtn[3]);

		PlayerPrefs.SetInt("Prog_Gimmic_Poster6_Flag",		Convert.ToInt32(Prog_Gimmic_Poster6_Flag));
		PlayerPrefs.SetInt("Prog_Gimmic_Poster7_Flag",		Convert.ToInt32(Prog_Gimmic_Poster7_Flag));

		// This progress counter is an int, so it is stored as-is rather than converted.
		PlayerPrefs.SetInt("Prog_Gimmic_PosterGetOrder_Flag",Prog_Gimmic_PosterGetOrder_Flag);
		
		// Door and poster-input flags are the last values written. Later fields, such as the
		// drawer, pot and sliding-door flags, are not included in this method.
		PlayerPrefs.SetInt("Prog_Gimmic_DoorOpen1_Flag",	Convert.ToInt32(Prog_Gimmic_DoorOpen1_Flag));
		PlayerPrefs.SetInt("Prog_Gimmic_PosterInput2_Flag",	Convert.ToInt32(Prog_Gimmic_PosterInput2_Flag));
		PlayerPrefs.SetInt("Prog_Gimmic_DoorOpen2_Flag",	Convert.ToInt32(Prog_Gimmic_DoorOpen2_Flag));

		// PlayerPrefs.Set calls keep values in memory until Unity writes them to disk, either on a
		// normal quit or when PlayerPrefs.Save is called. This method logs completion without
		// calling Save.
		Debug.Log("★データセーブ完了");
	}
}
