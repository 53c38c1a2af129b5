/*
 * Handles one press of the primary mouse button or touch in the escape-room scene. It first
 * timestamps the press for the ad idle timer. Unless an input-wait flag blocks it, it hit-tests
 * the press point against 2D colliders and dispatches on the name of the chosen GameObject. The
 * cases dismiss the opening or the description window, move between views, pick up items, and
 * drive puzzle state held in the shared Prog_ flags and button arrays. A puzzle that reaches its
 * target starts a named coroutine on this component. While the item window is open, the press goes
 * to enlarging, selecting or closing items instead.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Analytics;
using System.Collections.Generic;

public partial class GameMain : MonoBehaviour
{
	/// <summary>
	/// Reads Input directly, so it acts only in a frame where GetMouseButtonDown(0) is true; other
	/// frames change nothing beyond the opening check below. All state is in GameMain fields shared
	/// with the other partial files, so each case reads and writes flags such as ItemSelect_Flag
	/// and the Prog_ flags in place.
	/// </summary>
	void OnTouchEV()
	{
		// Starts unset for each call and is set to true by the branches that accept the tap.
		bool Flag;
		// 初回のみクリック判定の猶予を作る
		if (OPEnd_Flag)
		{
			// Once the opening has been dismissed, this forces NotInputAd_Flag on in every call,
			// which keeps the press timestamp below active from then on.
			NotInputAd_Flag = true;
		}
		if (NotInputAd_Flag && Input.GetMouseButtonDown(0))
		{
			// Records the press in real time, which Time.timeScale does not affect, and raises
			// NotInputAd_TimeInputFlag. This comes before the input-wait check, so presses are
			// recorded even while taps are otherwise ignored.
			NotInputAd_OnTime = Time.realtimeSinceStartup;
			NotInputAd_TimeInputFlag = true;
		}
		// Either wait flag discards the press: the one on GameMain, or InputWait_UI_Flag on
		// StartOptions. That includes taps that would close the description window.
		if (!InputWait_Flag && !UIObj.GetComponent<StartOptions>().InputWait_UI_Flag)
		{
			if (Input.GetMouseButtonDown(0))
			{
				// Start of the tap in screen pixels, taken at the moment of the press.
				OnTouchStart_x = Input.mousePosition.x;
				OnTouchStart_y = Input.mousePosition.y;

				Flag = false;
				Debug.Log(string.Format("OnTouchEnd X={0} Y={1}", Input.mousePosition.x, Input.mousePosition.y));

				// Tap-versus-flick test: each axis must lie within OnTouchrange_play pixels of the
				// start point, and FlickFlag must be off. The start point was copied from
				// Input.mousePosition just above, so both differences are 0. For a press at (120,
				// 300), the test comes down to OnTouchrange_play being at least 0 and FlickFlag
				// being false.
				if ((OnTouchStart_x <= Input.mousePosition.x + OnTouchrange_play) && (OnTouchStart_x >= Input.mousePosition.x - OnTouchrange_play) &&
					(OnTouchStart_y <= Input.mousePosition.y + OnTouchrange_play) && (OnTouchStart_y >= Input.mousePosition.y - OnTouchrange_play) && !FlickFlag)
				{
					// With the item window closed, the press is hit-tested against scene
					// colliders. With it open, the else branch further down handles item
					// enlargement and closing instead.
					if (!ItemWindow_Flag)
					{
						// マウスクリック座標と同じ位置にあるCollider2Dを配列で返す
						aTapPoint = Camera.main.ScreenToWorldPoint(Input.mousePosition);
						// Every 2D collider that contains the world-space point is returned, so
						// overlapping buttons all appear. The code below takes index 0 as the one
						// tapped.
						Collider2D[] colliderArr = Physics2D.OverlapPointAll(aTapPoint);

						// Debug listing of every collider that was hit.
						for (int ii = 0; ii < colliderArr.Length; ii++)
						{
							Debug.Log("colliderArr" + colliderArr.Length + ":" + colliderArr[ii].name);
						}

						// A press that hits nothing falls to the else branch near the end, which
						// plays the miss sound.
						if (colliderArr.Length >= 1)
						{
							GameObject clickedObj;

							//重なっているのに最前面に来ないバグ対処(重なったコライダーがあって、沸いたコライダーが手前に来ないバグ対処)
							if ((colliderArr.Length >= 2 && colliderArr[0].name == "BottomScreen") ||
								(colliderArr.Length >= 2 && colliderArr[0].name == "DescriptionEnd") ||
								(colliderArr.Length >= 2 && colliderArr[0].name == "22_zoom16_4"))
							{
								// If BottomScreen, DescriptionEnd or 22_zoom16_4 is first and
								// something else was also hit, the second hit is used. For
								// example, hits [BottomScreen, move_view_3] dispatch move_view_3,
								// while a lone BottomScreen hit dispatches BottomScreen itself.
								clickedObj = colliderArr[1].transform.gameObject;
								Debug.Log("実行：" + clickedObj.name);
							}
							else
							{
								// Otherwise the first hit is used, which covers the single-hit
								// case.
								clickedObj = colliderArr[0].transform.gameObject;
								Debug.Log("実行：" + clickedObj.name);
							}

							// While a description is shown, the tap ends here. DescriptionEnd
							// closes the window with the click sound. Any other target returns
							// without reaching the switch.
							if (DescriptionFlag)
							{
								//現在の表示を制御する
								if (clickedObj.name == "DescriptionEnd")
								{
									Flag = true;
									DescriptionFlag = false;
									DescriptionObj.SetActive(false);
									SoundManager.Instance.PlaySE(SE_CLICK);
								}
								// Returning here also skips clearing FirstItemGet_Flag at the end
								// of the method for this press.
								return;
							}

							// Dispatch is by exact GameObject name. Renaming a scene object sends
							// its taps to the default case, which just plays the click sound.
							switch (clickedObj.name)
							{
								// Dismissing the opening hides OPObj, activates view 0 (which
								// Start deactivated), and marks the opening finished. From then
								// on, NotInputAd_Flag stays on for later presses.
								case "Opening_jp":
									OPObj.SetActive(false);
									SoundManager.Instance.PlaySE(SE_CLICK);
									Flag = true;
									Views[0].SetActive(true);
									OPEnd_Flag = true;
									NotInputAd_Flag = true;
									break;
								// Same handling for the English opening image.
								case "Opening_us":
									OPObj.SetActive(false);
									SoundManager.Instance.PlaySE(SE_CLICK);
									Flag = true;
									Views[0].SetActive(true);
									OPEnd_Flag = true;
									NotInputAd_Flag = true;
									break;

								case "icon_options":
									// The options tap count is kept on AnalyticsManager, and the
									// running total goes out with each GameMain event.
									AnalyticsManager.Instance.AnGameMain_Options++;
									// ゲームメイン自画面ｵﾌﾟｼｮﾝアイコンをクリックした回数
									Analytics.CustomEvent("GameMain", new Dictionary<string, object> {
										{ "AnGameMain_Options",AnalyticsManager.Instance.AnGameMain_Options },
									});

									Flag = true;
									// Raises the pause flag on StartOptions and then calls
									// Pause.Update directly, so the pause component sees the flag
									// during this call.
									UIObj.GetComponent<StartOptions>().UIPauseFlag = true;
									UIObj.GetComponent<Pause>().Update();
									break;

								//==============================アイテム欄選択処理==============================

								case "itemget0":
									// Item bar slots: the digit in the name is the slot index
									// passed to Dis_ItemSelect. Slots itemget0 through itemget6
									// have cases here; a slot with a higher number would reach the
									// default case.
									Dis_ItemSelect(0);
									break;
								case "itemget1":
									Dis_ItemSelect(1);
									break;
								case "itemget2":
									Dis_ItemSelect(2);
									break;
								case "itemget3":
									Dis_ItemSelect(3);
									break;
								case "itemget4":
									Dis_ItemSelect(4);
									break;
								case "itemget5":
									Dis_ItemSelect(5);
									break;
								case "itemget6":
									Dis_ItemSelect(6);
									break;


								//==============================最背面ボタン処理==============================

								//ゲームメイン画面触れないボタン系
								case "BottomScreen":
									// The backdrop collider accepts the tap silently, unlike the
									// default case, which plays the click sound.
									Flag = true;
									break;


								//==============================移動移動ボタン処理==============================

								//šｰšｰšｰšｰšｰおうち内移動šｰšｰšｰšｰšｰ

								//----第一の場所----
								//基礎生活エリア
								case "move_view_1":
									// Movement pattern: Change_ViewSpotInit runs first, the
									// current ViewSpot is saved as the place to return to, then
									// Change_ViewSpot switches to the target and the move sound
									// plays. Moves 1 to 6 save into ViewReturn.
									Change_ViewSpotInit();
									ViewReturn = ViewSpot;
									Change_ViewSpot(_01_VIEW_BASE1);
									Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;
								case "move_view_2":
									Change_ViewSpotInit();
									ViewReturn = ViewSpot;
									Change_ViewSpot(_02_VIEW_BASE2);
									Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;
								case "move_view_3":
									Change_ViewSpotInit();
									ViewReturn = ViewSpot;
									Change_ViewSpot(_03_VIEW_BASE3);
									Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;
								case "move_view_4":
									Change_ViewSpotInit();
									ViewReturn = ViewSpot;
									Change_ViewSpot(_04_VIEW_BASE4);
									Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;
								case "move_view_5":
									Change_ViewSpotInit();
									ViewReturn = ViewSpot;
									Change_ViewSpot(_05_VIEW_BASE5);
									Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;
								case "move_view_6":
									Change_ViewSpotInit();
									ViewReturn = ViewSpot;
									Change_ViewSpot(_06_VIEW_ZOOM0);
									Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;

								//トイレ手洗い
								case "move_view_7":
									// The toilet zoom can be entered only while
									// Prog_Gimmic_Poster7_Flag is false. After the arrow puzzle is
									// cleared, the tap gets the click sound and the view stays
									// put.
									if (!Prog_Gimmic_Poster7_Flag)
									{
										Change_ViewSpotInit();
										// This destination saves its origin in ViewReturn2 rather
										// than ViewReturn. The Return_view cases call ReturnView
										// with no argument, so keep each destination's slot
										// unchanged when editing it.
										ViewReturn2 = ViewSpot;
										Change_ViewSpot(_07_VIEW_ZOOM1);
										Flag = true;
										SoundManager.Instance.PlaySE(SE_KINUZURE);
									}
									else
									{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
									break;

								//----第二の場所----
								//仏壇ポーズ達成報酬部屋
								case "move_view_8":
									// The altar reward zoom also saves its origin in ViewReturn2.
									Change_ViewSpotInit();
									ViewReturn2 = ViewSpot;
									Change_ViewSpot(_08_VIEW_ZOOM2);
									Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;

								//ダイニング
								case "move_view_9":
									Change_ViewSpotInit();
									// The dining view saves its origin in ViewReturn, like the
									// base moves.
									ViewReturn = ViewSpot;
									Change_ViewSpot(_09_VIEW_ZOOM3);
									Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;

								//ダイニング左物置
								case "move_view_10":
									// move_view_10, 11 and 12 switch views without calling
									// Change_ViewSpotInit first, unlike the other moves.
									ViewReturn2 = ViewSpot;
									Change_ViewSpot(_10_VIEW_ZOOM4);
									Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;

								//玄関
								case "move_view_11":
									ViewReturn2 = ViewSpot;
									Change_ViewSpot(_11_VIEW_ZOOM5);
									Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;

								//玄関横
								case "move_view_12":
									ViewReturn2 = ViewSpot;
									// This collider is active only while the dining drawer is
									// open; the drawer cases below switch it on and off.
									Change_ViewSpot(_12_VIEW_ZOOM6);
									Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;

								//ダイニング食器棚
								case "move_view_13":
									// The cupboard zoom closes once the shelf puzzle sets
									// Prog_Gimmic_Poster4_Flag; its collider is also switched off
									// while the drawer is open.
									if (!Prog_Gimmic_Poster4_Flag)
									{
										Change_ViewSpotInit();
										ViewReturn2 = ViewSpot;
										Change_ViewSpot(_13_VIEW_ZOOM7);
										Flag = true;
										SoundManager.Instance.PlaySE(SE_KINUZURE);
									}
									else
									{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
									break;

								//----第三の場所----
								//ベッドルーム
								case "move_view_14":
									Change_ViewSpotInit();
									ViewReturn = ViewSpot;
									Change_ViewSpot(_14_VIEW_ZOOM8);
									Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;

								//アコーナー仏壇
								case "move_view_15":
									// The altar zoom needs the bell puzzle solved and the incense
									// puzzle not yet solved. Before the altar opens, and after the
									// incense is cleared, the tap just clicks.
									if (Prog_Gimmic_BuddhistaltarOpen_Flag && !Prog_Gimmic_Poster5_Flag)
									{
										Change_ViewSpotInit();
										ViewReturn2 = ViewSpot;
										Change_ViewSpot(_15_VIEW_ZOOM9);
										Flag = true;
										SoundManager.Instance.PlaySE(SE_KINUZURE);
									}
									else
									{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
									break;

								//アコーナー下の動かす箱
								case "move_view_16":
									// The movable box under the corner saves its origin in
									// ViewReturn.
									Change_ViewSpotInit();
									ViewReturn = ViewSpot;
									Change_ViewSpot(_16_VIEW_ZOOM10);
									Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;

								//ベランダ
								case "move_view_17":
									// The balcony zoom stays reachable until the icon box puzzle
									// sets Prog_Gimmic_Poster6_Flag.
									if (!Prog_Gimmic_Poster6_Flag)
									{
										Change_ViewSpotInit();
										ViewReturn2 = ViewSpot;
										Change_ViewSpot(_17_VIEW_ZOOM11);
										Flag = true;
										SoundManager.Instance.PlaySE(SE_KINUZURE);
									}
									else
									{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
									break;

								//おくの引き戸部屋
								case "move_view_18":
									// The back sliding-door room through this entry uses
									// ViewReturn2. move_view_23 reaches a view of the same name
									// but saves into ViewReturn.
									Change_ViewSpotInit();
									ViewReturn2 = ViewSpot;
									Change_ViewSpot(_18_VIEW_ZOOM12);
									Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;

								//ベットルーム奥
								case "move_view_19":
									// Bedroom back view; its origin goes to ViewReturn.
									Change_ViewSpotInit();
									ViewReturn = ViewSpot;
									Change_ViewSpot(_19_VIEW_ZOOM13);
									Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;

								//マジック隠し部屋
								case "move_view_20":
									// Hidden magic room; its origin goes to ViewReturn.
									Change_ViewSpotInit();
									ViewReturn = ViewSpot;
									Change_ViewSpot(_20_VIEW_ZOOM14);
									Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;

								//仏壇部屋
								case "move_view_21":
									// The altar room holds the second poster input. Leaving it
									// through Return_view_21 can undo an unfinished attempt.
									Change_ViewSpotInit();
									ViewReturn = ViewSpot;
									Change_ViewSpot(_21_VIEW_ZOOM15);
									Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;

								//迷路仕掛け部屋
								case "move_view_22":
									// The maze room holds the maze poster placement and the seal
									// puzzle; its origin goes to ViewReturn2.
									Change_ViewSpotInit();
									ViewReturn2 = ViewSpot;
									Change_ViewSpot(_22_VIEW_ZOOM16);
									Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;

								//おくの引き戸部屋
								case "move_view_23":
									Change_ViewSpotInit();
									ViewReturn = ViewSpot;
									Change_ViewSpot(_23_VIEW_ZOOM17);
									Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;

								//脱出部屋
								case "move_view_24":
									// Escape room; its origin goes to ViewReturn2.
									Change_ViewSpotInit();
									ViewReturn2 = ViewSpot;
									Change_ViewSpot(_24_VIEW_ZOOM18);
									Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;

								//屋根裏
								case "move_view_25":
									// The attic zoom stays reachable until the dial puzzle sets
									// Prog_Gimmic_Poster1_Flag.
									if (!Prog_Gimmic_Poster1_Flag)
									{
										Change_ViewSpotInit();
										ViewReturn2 = ViewSpot;
										Change_ViewSpot(_25_VIEW_ZOOM19);
										Flag = true;
										SoundManager.Instance.PlaySE(SE_KINUZURE);
									}
									else
									{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
									break;

								//玄関側クローゼット
								case "move_view_26":
									// Entrance-side closet with the two sliding doors; its origin
									// goes to ViewReturn.
									Change_ViewSpotInit();
									ViewReturn = ViewSpot;
									Change_ViewSpot(_26_VIEW_ZOOM20);
									Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;

								//謎の扉
								case "move_view_27":
									Change_ViewSpotInit();
									ViewReturn = ViewSpot;
									Change_ViewSpot(_27_VIEW_ZOOM21);
									Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;

								//報酬部屋
								case "move_view_28":
									// The reward room holds the seven paste targets. Leaving it
									// through Return_view_28 rolls back any pending first-stage
									// input.
									Change_ViewSpotInit();
									ViewReturn2 = ViewSpot;
									Change_ViewSpot(_28_VIEW_ZOOM22);
									Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;

								//死の階段
								case "move_view_29":
									// Stairs view; its origin goes to ViewReturn.
									Change_ViewSpotInit();
									ViewReturn = ViewSpot;
									Change_ViewSpot(_29_VIEW_ZOOM23);
									Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;

								//外部
								case "move_view_30":
									// Outside view; its origin goes to ViewReturn2.
									Change_ViewSpotInit();
									ViewReturn2 = ViewSpot;
									Change_ViewSpot(_30_VIEW_ZOOM24);
									Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;

								//šｰšｰšｰšｰšｰここまでおうち内移動šｰšｰšｰšｰšｰ

								//šｰšｰšｰšｰšｰ見る方向変更šｰšｰšｰšｰšｰ

								//基礎生活エリア
								case "LBtn_view_0":
									// The left and right arrows move among the six base views as a
									// ring. From base n, left goes to n-1 and right goes to n+1,
									// wrapping so that base 0's left is base 5 and base 5's right
									// is base 0. All of them save the origin in ViewReturn.
									Change_ViewSpotInit();
									ViewReturn = ViewSpot;
									Change_ViewSpot(_05_VIEW_BASE5);
									Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;
								case "RBtn_view_0":
									Change_ViewSpotInit();
									ViewReturn = ViewSpot;
									Change_ViewSpot(_01_VIEW_BASE1);
									Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;
								//トイレのレバー
								case "LBtn_view_1":
									// From base 1, left wraps back to base 0 and right moves on to
									// base 2.
									Change_ViewSpotInit();
									ViewReturn = ViewSpot;
									Change_ViewSpot(_00_VIEW_BASE0);
									Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;
								case "RBtn_view_1":
									Change_ViewSpotInit();
									ViewReturn = ViewSpot;
									Change_ViewSpot(_02_VIEW_BASE2);
									Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;
								//救急箱
								case "LBtn_view_2":
									Change_ViewSpotInit();
									ViewReturn = ViewSpot;
									Change_ViewSpot(_01_VIEW_BASE1);
									Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;
								case "RBtn_view_2":
									Change_ViewSpotInit();
									ViewReturn = ViewSpot;
									Change_ViewSpot(_03_VIEW_BASE3);
									Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;
								//おトイレ
								case "LBtn_view_3":
									Change_ViewSpotInit();
									ViewReturn = ViewSpot;
									Change_ViewSpot(_02_VIEW_BASE2);
									Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;
								case "RBtn_view_3":
									Change_ViewSpotInit();
									ViewReturn = ViewSpot;
									Change_ViewSpot(_04_VIEW_BASE4);
									Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;
								//扉
								case "LBtn_view_4":
									Change_ViewSpotInit();
									ViewReturn = ViewSpot;
									Change_ViewSpot(_03_VIEW_BASE3);
									Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;
								case "RBtn_view_4":
									Change_ViewSpotInit();
									ViewReturn = ViewSpot;
									Change_ViewSpot(_05_VIEW_BASE5);
									Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;
								//ベッド
								case "LBtn_view_5":
									Change_ViewSpotInit();
									ViewReturn = ViewSpot;
									Change_ViewSpot(_04_VIEW_BASE4);
									Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;
								// From base 5, right wraps round to base 0, which closes the ring.
								case "RBtn_view_5":
									Change_ViewSpotInit();
									ViewReturn = ViewSpot;
									Change_ViewSpot(_00_VIEW_BASE0);
									Flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
									break;

								//šｰšｰšｰešｰ元の画面に戻るボタンšｰešｰšｰ

								//基礎生活エリア
								case "Return_view_1":
									// Each return button resets the view spot and then lets
									// ReturnView pick where to go. No sound is played in these
									// cases.
									Change_ViewSpotInit();
									ReturnView();
									break;
								case "Return_view_2":
									Change_ViewSpotInit();
									ReturnView();
									break;
								case "Return_view_3":
									Change_ViewSpotInit();
									ReturnView();
									break;
								case "Return_view_4":
									Change_ViewSpotInit();
									ReturnView();
									break;
								case "Return_view_5":
									Change_ViewSpotInit();
									ReturnView();
									break;
								case "Return_view_6":
									Change_ViewSpotInit();
									ReturnView();
									break;
								case "Return_view_7":
									Change_ViewSpotInit();
									ReturnView();
									break;

								//仏壇
								case "Return_view_8":
									Change_ViewSpotInit();
									ReturnView();
									break;
								//ダイニング
								case "Return_view_9":
									Change_ViewSpotInit();
									ReturnView();
									break;
								//ダイニング左物置
								case "Return_view_10":
									Change_ViewSpotInit();
									ReturnView();
									break;
								//玄関
								case "Return_view_11":
									Change_ViewSpotInit();
									ReturnView();
									break;
								//玄関横
								case "Return_view_12":
									Change_ViewSpotInit();
									ReturnView();
									break;
								//ダイニング食器棚
								case "Return_view_13":
									Change_ViewSpotInit();
									ReturnView();
									break;
								//ベッドルーム
								case "Return_view_14":
									Change_ViewSpotInit();
									ReturnView();
									break;
								//アコーナー仏壇
								case "Return_view_15":
									Change_ViewSpotInit();
									ReturnView();
									break;
								//アコーナー下の動かす箱
								case "Return_view_16":
									Change_ViewSpotInit();
									ReturnView();
									break;
								//ベランダ
								case "Return_view_17":
									Change_ViewSpotInit();
									ReturnView();
									break;
								//おくの引き戸部屋
								case "Return_view_18":
									Change_ViewSpotInit();
									ReturnView();
									break;
								//ベットルーム奥
								case "Return_view_19":
									Change_ViewSpotInit();
									ReturnView();
									break;
								//マジック隠し部屋
								case "Return_view_20":
									Change_ViewSpotInit();
									ReturnView();
									break;
								//仏壇部屋
								case "Return_view_21":
									Change_ViewSpotInit();
									// Leaving the altar room after tapping the poster but before
									// finishing undoes the attempt. Markers of owned posters and
									// all seven overlays are hidden, Dis_ItemGet(0) is called as
									// on a poster pickup, and PosterInput2BtnFlag is cleared so
									// the next visit starts over.
									ReturnView();

									//ポスター入力解除時に元に戻せるようにする
									if (PosterInput2BtnFlag && !Prog_Gimmic_PosterInput2_Flag)
									{
										//ポスター入力オフ
										if (Prog_Item_Poster_Flag[0])
										{
											// Restores each owned poster's marker to the hidden
											// state it had after pickup. Markers of posters not
											// yet owned are left as they are.
											Obj_PosterNot0.GetComponent<Renderer>().enabled = false;
										}
										if (Prog_Item_Poster_Flag[1])
										{
											Obj_PosterNot1.GetComponent<Renderer>().enabled = false;
										}
										if (Prog_Item_Poster_Flag[2])
										{
											Obj_PosterNot2.GetComponent<Renderer>().enabled = false;
										}
										if (Prog_Item_Poster_Flag[3])
										{
											Obj_PosterNot3.GetComponent<Renderer>().enabled = false;
										}
										if (Prog_Item_Poster_Flag[4])
										{
											Obj_PosterNot4.GetComponent<Renderer>().enabled = false;
										}
										if (Prog_Item_Poster_Flag[5])
										{
											Obj_PosterNot5.GetComponent<Renderer>().enabled = false;
										}
										if (Prog_Item_Poster_Flag[6])
										{
											Obj_PosterNot6.GetComponent<Renderer>().enabled = false;
										}
										// All seven overlays are hidden whether owned or not,
										// which covers every overlay the poster tap could have
										// revealed.
										Obj_21_zoom15_2_Poster0.GetComponent<Renderer>().enabled = false;
										Obj_21_zoom15_2_Poster1.GetComponent<Renderer>().enabled = false;
										Obj_21_zoom15_2_Poster2.GetComponent<Renderer>().enabled = false;
										Obj_21_zoom15_2_Poster3.GetComponent<Renderer>().enabled = false;
										Obj_21_zoom15_2_Poster4.GetComponent<Renderer>().enabled = false;
										Obj_21_zoom15_2_Poster5.GetComponent<Renderer>().enabled = false;
										Obj_21_zoom15_2_Poster6.GetComponent<Renderer>().enabled = false;

										//縛りでポスターを手にしたことにする
										Dis_ItemGet(0);

										// Cleared last, so this undo runs once per attempt.
										PosterInput2BtnFlag = false;
									}

									break;
								//迷路仕掛け部屋
								case "Return_view_22":
									Change_ViewSpotInit();
									ReturnView();
									break;
								//おくの引き戸部屋
								case "Return_view_23":
									Change_ViewSpotInit();
									ReturnView();
									break;
								//脱出部屋
								case "Return_view_24":
									Change_ViewSpotInit();
									ReturnView();
									break;
								//屋根裏
								case "Return_view_25":
									Change_ViewSpotInit();
									ReturnView();
									break;
								//玄関側クローゼット
								case "Return_view_26":
									Change_ViewSpotInit();
									ReturnView();
									break;
								//謎の扉
								case "Return_view_27":
									Change_ViewSpotInit();
									ReturnView();
									break;
								//報酬部屋
								case "Return_view_28":
									Change_ViewSpotInit();
									// Leaving the reward room with any first-stage input pending
									// rolls it back. Owned markers are hidden, Dis_ItemGet(0) is
									// called, the seven PosterInput1Btn entries are reset, and the
									// order counter returns to 0.
									ReturnView();

									//ポスター入力先にアイテム全部集めていると、
									//一度入力先に入って戻った時一手戻せなくなる対策
									//報酬空間の一番目に戻ったらすべての入力を一度戻し、移動手段画像を消すことにする
									if (Prog_Gimmic_PosterInputOrder_Flag >= 1)
									{
										//ポスター入力オフ
										if (Prog_Item_Poster_Flag[0])
										{
											Obj_PosterNot0.GetComponent<Renderer>().enabled = false;
										}
										if (Prog_Item_Poster_Flag[1])
										{
											Obj_PosterNot1.GetComponent<Renderer>().enabled = false;
										}
										if (Prog_Item_Poster_Flag[2])
										{
											Obj_PosterNot2.GetComponent<Renderer>().enabled = false;
										}
										if (Prog_Item_Poster_Flag[3])
										{
											Obj_PosterNot3.GetComponent<Renderer>().enabled = false;
										}
										if (Prog_Item_Poster_Flag[4])
										{
											Obj_PosterNot4.GetComponent<Renderer>().enabled = false;
										}
										if (Prog_Item_Poster_Flag[5])
										{
											Obj_PosterNot5.GetComponent<Renderer>().enabled = false;
										}
										if (Prog_Item_Poster_Flag[6])
										{
											Obj_PosterNot6.GetComponent<Renderer>().enabled = false;
										}
										//縛りでポスターを手にしたことにする
										Dis_ItemGet(0);


										// Seven entries, one for each paste target 0 to 6. Each is
										// set to -1, its reset value.
										for (int i = 0; i < 7; i++)
										{
											PosterInput1Btn[i] = -1;
										}

										// For example, a counter of 2 drops to 0, so the next
										// paste starts from an empty sequence.
										Prog_Gimmic_PosterInputOrder_Flag = 0;
									}
									break;
								//死の階段
								case "Return_view_29":
									Change_ViewSpotInit();
									ReturnView();
									break;
								//外部
								case "Return_view_30":
									Change_ViewSpotInit();
									ReturnView();
									break;

								//šｰšｰšｰešｰここまで元の画面に戻るボタンšｰešｰšｰ

								//šｰšｰšｰšｰšｰここまで見る方向変更šｰšｰšｰšｰšｰ


								//==============================謎解きボタン処理==============================

								//屋根裏ポスター取得
								case "20_zoom14_2_PaperNot":
									// Attic poster pickup, allowed once. It sets
									// Prog_Gimmic_Poster3_Flag together with poster slot 2, hides
									// that poster's marker, and turns on the paper's taken-state
									// sprite. It calls Dis_ItemGet(0) and adds the poster to the
									// count. A second tap just clicks.
									if (!Prog_Gimmic_Poster3_Flag)
									{
										Prog_Gimmic_Poster3_Flag = true;
										// Poster slot numbers run one below the gimmic numbers:
										// Poster3 pairs with slot 2 and Poster2 with slot 1.
										Prog_Item_Poster_Flag[2] = true;
										Obj_PosterNot2.GetComponent<Renderer>().enabled = false;//ポスター未取得表示を消す

																								//ポスターの取得時
																								//ポスターの裏
										Obj_20_zoom14_2_PaperNot.GetComponent<Renderer>().enabled = true;

										//縛りで紙を手にしたことにする
										Dis_ItemGet(0);

										// This count gates the poster inputs. One poster enables
										// the paste targets and the overlay tap; seven completes
										// the second input.
										Prog_Gimmic_PosterGetOrder_Flag++;
									}
									else
									{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
									break;

								//壺ポスター取得
								case "19_zoom13_3_PaperNot":
									// The pot poster can be taken only after the pot has been
									// opened. It pairs Prog_Gimmic_Poster2_Flag with slot 1 and
									// adds to the same count.
									if (!Prog_Gimmic_Poster2_Flag && Prog_Gimmic_PotOpen_Flag)
									{
										Prog_Gimmic_Poster2_Flag = true;
										Prog_Item_Poster_Flag[1] = true;
										Obj_PosterNot1.GetComponent<Renderer>().enabled = false;//ポスター未取得表示を消す

																								//ポスターの取得時
																								//ポスターの裏
										Obj_19_zoom13_3_PaperNot.GetComponent<Renderer>().enabled = true;

										//縛りで紙を手にしたことにする
										Dis_ItemGet(0);

										Prog_Gimmic_PosterGetOrder_Flag++;
									}
									else
									{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
									break;

								//マジックのキャラバン取得
								case "26_zoom20_3_DrumstickNot":
									// The drumstick, item 1, can be reached only while the left
									// sliding door is open. Turning its renderer on matches the
									// taken state the door case restores. The bells later check
									// ItemSelect_Flag == 1.
									if (!Prog_Item_Drumstick_Flag && Prog_Gimmic_SlidingDoor2L_Flag)
									{
										Prog_Item_Drumstick_Flag = true;
										Obj_26_zoom20_3_DrumstickNot.GetComponent<Renderer>().enabled = true;//キャラバン未取得表示を消す
										Dis_ItemGet(1);
									}
									else
									{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
									break;

								//ベランダのマッチ箱取得
								case "23_zoom17_2_MatchesNot":
									// Taking the matches, item 2, turns on the matches sprites in
									// base views 2, 3 and 4 as well as this one, so all four
									// agree. The incense buttons check ItemSelect_Flag == 2.
									if (!Prog_Item_Matches_Flag)
									{
										Prog_Item_Matches_Flag = true;

										//マッチボタンの色を戻す
										Obj_02_base2_2_MatchesNot.GetComponent<Renderer>().enabled = true;
										Obj_03_base3_2_MatchesNot.GetComponent<Renderer>().enabled = true;
										Obj_04_base4_2_MatchesNot.GetComponent<Renderer>().enabled = true;

										Obj_23_zoom17_2_MatchesNot.GetComponent<Renderer>().enabled = true;//マッチ未取得表示

										//縛りでマッチを手にしたことにする
										Dis_ItemGet(2);
									}
									else
									{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
									break;

								//ベランダのヒコーキ取得
								case "23_zoom17_2_PaperAirplaneNot":
									// Paper airplane pickup, item 3. The item window branch below
									// can later unfold it.
									if (!Prog_Item_PaperAirplane_Flag)
									{
										Prog_Item_PaperAirplane_Flag = true;
										Obj_23_zoom17_2_PaperAirplaneNot.GetComponent<Renderer>().enabled = true;//ヒコーキ未取得表示を消す
										Dis_ItemGet(3);
									}
									else
									{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
									break;

								//おくの引き戸部屋迷路ポスター取得
								case "29_zoom23_4_MazePosterNot":
									// The maze poster, item 4, needs both the second poster input
									// and the back sliding door open. The maze placement checks
									// ItemSelect_Flag == 4.
									if (!Prog_Item_MazePoster_Flag && Prog_Gimmic_PosterInput2_Flag && Prog_Gimmic_SlidingDoor1_Flag)
									{
										Prog_Item_MazePoster_Flag = true;
										Obj_29_zoom23_4_MazePosterNot.GetComponent<Renderer>().enabled = true;//迷路ポスター未取得表示を消す
										Dis_ItemGet(4);
									}
									else
									{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
									break;

								//ポスター入力部屋1
								case "28_zoom22_2_Paste0":
									// The paste targets pass their index, 0 to 6, to PosterInput1.
									// They accept taps once at least one poster is owned, and stop
									// when the second poster input completes.
									if (Prog_Gimmic_PosterGetOrder_Flag >= 1 && !Prog_Gimmic_PosterInput2_Flag)
									{
										PosterInput1(0);
									}
									else
									{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
									break;
								case "28_zoom22_2_Paste1":
									// Same gate as target 0, passing index 1.
									if (Prog_Gimmic_PosterGetOrder_Flag >= 1 && !Prog_Gimmic_PosterInput2_Flag)
									{
										PosterInput1(1);
									}
									else
									{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
									break;
								case "28_zoom22_2_Paste2":
									if (Prog_Gimmic_PosterGetOrder_Flag >= 1 && !Prog_Gimmic_PosterInput2_Flag)
									{
										PosterInput1(2);
									}
									else
									{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
									break;
								case "28_zoom22_2_Paste3":
									if (Prog_Gimmic_PosterGetOrder_Flag >= 1 && !Prog_Gimmic_PosterInput2_Flag)
									{
										PosterInput1(3);
									}
									else
									{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
									break;
								case "28_zoom22_2_Paste4":
									if (Prog_Gimmic_PosterGetOrder_Flag >= 1 && !Prog_Gimmic_PosterInput2_Flag)
									{
										PosterInput1(4);
									}
									else
									{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
									break;
								case "28_zoom22_2_Paste5":
									if (Prog_Gimmic_PosterGetOrder_Flag >= 1 && !Prog_Gimmic_PosterInput2_Flag)
									{
										PosterInput1(5);
									}
									else
									{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
									break;
								case "28_zoom22_2_Paste6":
									if (Prog_Gimmic_PosterGetOrder_Flag >= 1 && !Prog_Gimmic_PosterInput2_Flag)
									{
										PosterInput1(6);
									}
									else
									{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
									break;

								//ポスター入力部屋2
								case "21_zoom15_2_Poster_Col":
									// Second poster input. It requires the stage not yet done,
									// ItemSelect_Flag at 0, and at least one poster owned. It
									// clears the selection, reveals the overlay and marker of each
									// owned poster, and raises PosterInput2BtnFlag so that
									// Return_view_21 can undo the attempt.
									if (!Prog_Gimmic_PosterInput2_Flag && ItemSelect_Flag == 0 && Prog_Gimmic_PosterGetOrder_Flag >= 1)//最後か？
									{
										ItemSelect_Flag = -1;
										SoundManager.Instance.PlaySE(13);

										PosterInput2BtnFlag = true;

										//ポスター入力オン
										if (Prog_Item_Poster_Flag[0])
										{
											Obj_21_zoom15_2_Poster0.GetComponent<Renderer>().enabled = true;
											Obj_PosterNot0.GetComponent<Renderer>().enabled = true;
										}
										if (Prog_Item_Poster_Flag[1])
										{
											Obj_21_zoom15_2_Poster1.GetComponent<Renderer>().enabled = true;
											Obj_PosterNot1.GetComponent<Renderer>().enabled = true;
										}
										if (Prog_Item_Poster_Flag[2])
										{
											Obj_21_zoom15_2_Poster2.GetComponent<Renderer>().enabled = true;
											Obj_PosterNot2.GetComponent<Renderer>().enabled = true;
										}
										if (Prog_Item_Poster_Flag[3])
										{
											Obj_21_zoom15_2_Poster3.GetComponent<Renderer>().enabled = true;
											Obj_PosterNot3.GetComponent<Renderer>().enabled = true;
										}
										if (Prog_Item_Poster_Flag[4])
										{
											Obj_21_zoom15_2_Poster4.GetComponent<Renderer>().enabled = true;
											Obj_PosterNot4.GetComponent<Renderer>().enabled = true;
										}
										if (Prog_Item_Poster_Flag[5])
										{
											Obj_21_zoom15_2_Poster5.GetComponent<Renderer>().enabled = true;
											Obj_PosterNot5.GetComponent<Renderer>().enabled = true;
										}
										if (Prog_Item_Poster_Flag[6])
										{
											Obj_21_zoom15_2_Poster6.GetComponent<Renderer>().enabled = true;
											Obj_PosterNot6.GetComponent<Renderer>().enabled = true;
										}
										// Completion needs a count of seven or more. With fewer,
										// the owned overlays stay shown but nothing unlocks. For
										// example, with 5 posters, five overlays appear and
										// Prog_Gimmic_PosterInput2_Flag stays false.
										if (Prog_Gimmic_PosterGetOrder_Flag >= 7)
										{
											SoundManager.Instance.PlaySE(SE_EVCLEAR);

											// This flag disables the paste targets and the overlay
											// tap, and enables the back sliding door and the maze
											// poster pickup.
											Prog_Gimmic_PosterInput2_Flag = true;

											//第二入力重ねポスターボタン表示する
											Obj_02_base2_2_Poster2.GetComponent<Renderer>().enabled = true;
											Obj_03_base3_2_Poster2.GetComponent<Renderer>().enabled = true;

											//引き戸ボタン表示する
											Obj_29_zoom23_2.GetComponent<Renderer>().enabled = true;

											// The small armoire open sprites in base views 4 and 5
											// are revealed together with the other unlocks.
											Obj_04_base4_2_ArmoireLittleOpen.GetComponent<Renderer>().enabled = true;
											Obj_05_base5_2_ArmoireLittleOpen.GetComponent<Renderer>().enabled = true;
										}
									}
									else
									{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
									break;

								//==============================広告ボタン処理==============================

								//ゲームメイン画面動画広告ボタン
								case "18_MovieAD":
									// Android and iPhone both show the interstitial through the
									// object named AdMobManager(Clone) and count the tap.
									// GameObject.Find returns null if that object is absent or
									// inactive, and the call then throws. Other platforms just
									// log.
									if (Application.platform == RuntimePlatform.Android)
									{
										GameObject.Find("AdMobManager(Clone)").GetComponent<AdMobManager>().displayInterstitial();

										AnalyticsManager.Instance.AnGameMain_MovieAD++;
										// ゲームメイン自画面動画広告(真ん中ジャパンの部分)ｱｲｺﾝをクリックした回数
										Analytics.CustomEvent("GameMain", new Dictionary<string, object> {
											{ "AnGameMain_MovieAD",AnalyticsManager.Instance.AnGameMain_MovieAD },
										});

									}
									else if (Application.platform == RuntimePlatform.IPhonePlayer)
									{
										GameObject.Find("AdMobManager(Clone)").GetComponent<AdMobManager>().displayInterstitial();

										AnalyticsManager.Instance.AnGameMain_MovieAD++;
										// ゲームメイン自画面動画広告(真ん中ジャパンの部分)ｱｲｺﾝをクリックした回数
										Analytics.CustomEvent("GameMain", new Dictionary<string, object> {
											{ "AnGameMain_MovieAD",AnalyticsManager.Instance.AnGameMain_MovieAD },
										});

									}
									else
									{
										Debug.Log("インタースティシャル広告実行タイミング");
									}
									break;


								//==============================その他ボタン処理==============================

								//クローゼットボタン
								case "27_zoom21_3":
									// This target just plays sound 12.
									SoundManager.Instance.PlaySE(12);
									break;

								//ゲームメイン画面１-2マット/ﾁｪｱｰｽﾍﾟｰｽ部屋
								//タンスの下段を開ける処理
								case "09_zoom3_DrawerClose_Col":
									// Opening the dining drawer shows the open drawer and
									// deactivates the square box open object. It swaps the move
									// colliders so move_view_12 becomes reachable and move_view_13
									// does not, then deactivates this collider so the next tap
									// lands on the open drawer.
									if (!Prog_Gimmic_DrawerOpen_Flag)
									{
										Prog_Gimmic_DrawerOpen_Flag = true;

										Obj_09_zoom3_3_DrawerOpen.SetActive(true);
										Obj_09_zoom3_2_SquareBoxOpen.SetActive(false);

										Col_move_view_13.SetActive(false);
										Col_move_view_12.SetActive(true);

										Col_09_zoom3_DrawerClose.SetActive(false);

										SoundManager.Instance.PlaySE(15);
									}
									else
									{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
									break;
								// Closing reverses each step of the open case, giving back the
								// state Start set up.
								case "09_zoom3_3_DrawerOpen":
									if (Prog_Gimmic_DrawerOpen_Flag)
									{
										Prog_Gimmic_DrawerOpen_Flag = false;

										Obj_09_zoom3_3_DrawerOpen.SetActive(false);
										Obj_09_zoom3_2_SquareBoxOpen.SetActive(true);

										Col_move_view_13.SetActive(true);
										Col_move_view_12.SetActive(false);

										Col_09_zoom3_DrawerClose.SetActive(true);

										SoundManager.Instance.PlaySE(16);
									}
									else
									{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
									break;


								//おくの引き戸部屋壺開け開封
								case "19_zoom13_2_PotOpen":
									// The pot opens once and stays open. The paper object is
									// activated with its renderer matching whether that poster was
									// taken, the open sprite is shown, and the pot's BoxCollider2D
									// is disabled so the pot cannot be tapped again.
									if (!Prog_Gimmic_PotOpen_Flag)
									{
										Prog_Gimmic_PotOpen_Flag = true;

										Obj_19_zoom13_3_PaperNot.SetActive(true);

										if (Prog_Gimmic_Poster2_Flag)
										{
											Obj_19_zoom13_3_PaperNot.GetComponent<Renderer>().enabled = true;
										}
										else
										{
											Obj_19_zoom13_3_PaperNot.GetComponent<Renderer>().enabled = false;
										}

										Obj_19_zoom13_2_PotOpen.GetComponent<Renderer>().enabled = true;
										Obj_19_zoom13_2_PotOpen.GetComponent<BoxCollider2D>().enabled = false;
										SoundManager.Instance.PlaySE(17);
									}
									else
									{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
									break;


								//マジックの扉開閉処理
								//1
								//左側扉開き
								case "26_zoom20_2":
									// Opening the left door deactivates the right door object, so
									// both sides cannot be open at once. It also disables the left
									// door's own collider and activates its close collider.
									if (!Prog_Gimmic_SlidingDoor2L_Flag)
									{
										Prog_Gimmic_SlidingDoor2L_Flag = true;

										Obj_26_zoom20_2.GetComponent<Renderer>().enabled = true;
										Obj_26_zoom20_2.GetComponent<BoxCollider2D>().enabled = false;
										Col_26_zoom20_2_Close.SetActive(true);

										Obj_26_zoom20_4.SetActive(false);
										Obj_26_zoom20_3_DrumstickNot.SetActive(true);

										// The drumstick comes back with its renderer matching
										// whether it was already taken, so reopening the door
										// shows the right state.
										if (Prog_Item_Drumstick_Flag)
										{
											Obj_26_zoom20_3_DrumstickNot.GetComponent<Renderer>().enabled = true;
										}
										else
										{
											Obj_26_zoom20_3_DrumstickNot.GetComponent<Renderer>().enabled = false;
										}

										SoundManager.Instance.PlaySE(11);
									}
									else
									{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
									break;
								//左側扉閉じ
								case "Col_26_zoom20_2_Close":
									// Closing the left door restores its collider, deactivates the
									// drumstick and the close collider, and brings the right door
									// back.
									if (Prog_Gimmic_SlidingDoor2L_Flag)
									{
										Prog_Gimmic_SlidingDoor2L_Flag = false;

										Obj_26_zoom20_2.GetComponent<Renderer>().enabled = false;
										Obj_26_zoom20_2.GetComponent<BoxCollider2D>().enabled = true;
										Col_26_zoom20_2_Close.SetActive(false);

										Obj_26_zoom20_4.SetActive(true);
										Obj_26_zoom20_3_DrumstickNot.SetActive(false);

										SoundManager.Instance.PlaySE(11);
									}
									else
									{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
									break;
								//右側扉開き
								case "26_zoom20_4":
									// The right door mirrors the left. Opening it deactivates the
									// left door object; closing it reactivates the left door.
									if (!Prog_Gimmic_SlidingDoor2R_Flag)
									{
										Prog_Gimmic_SlidingDoor2R_Flag = true;

										Obj_26_zoom20_4.GetComponent<Renderer>().enabled = true;
										Obj_26_zoom20_4.GetComponent<BoxCollider2D>().enabled = false;
										Col_26_zoom20_4_Close.SetActive(true);

										Obj_26_zoom20_2.SetActive(false);

										SoundManager.Instance.PlaySE(11);
									}
									else
									{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
									break;
								//右側扉閉じ
								case "Col_26_zoom20_4_Close":
									if (Prog_Gimmic_SlidingDoor2R_Flag)
									{
										Prog_Gimmic_SlidingDoor2R_Flag = false;

										Obj_26_zoom20_4.GetComponent<Renderer>().enabled = false;
										Obj_26_zoom20_4.GetComponent<BoxCollider2D>().enabled = true;
										Col_26_zoom20_4_Close.SetActive(false);

										Obj_26_zoom20_2.SetActive(true);

										SoundManager.Instance.PlaySE(11);
									}
									else
									{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
									break;

								//迷路不可視/不可触ボタン
								//おくの引き戸部屋引き戸開け閉め
								case "29_zoom23_2":
									// The back sliding door works only after the second poster
									// input. Opening it disables its collider and activates the
									// close target and the maze poster, whose renderer follows
									// whether the poster was taken. A locked door plays sound 12
									// instead of the click.
									if (!Prog_Gimmic_SlidingDoor1_Flag && Prog_Gimmic_PosterInput2_Flag)
									{
										Prog_Gimmic_SlidingDoor1_Flag = true;

										Obj_29_zoom23_2.GetComponent<BoxCollider2D>().enabled = false;
										Obj_29_zoom23_3.SetActive(true);

										Obj_29_zoom23_4_MazePosterNot.SetActive(true);

										//不可視側もボタン状態視覚化のため修正する
										if (Prog_Item_MazePoster_Flag)
										{
											Obj_29_zoom23_4_MazePosterNot.GetComponent<Renderer>().enabled = true;
										}
										else
										{
											Obj_29_zoom23_4_MazePosterNot.GetComponent<Renderer>().enabled = false;
										}
										SoundManager.Instance.PlaySE(11);
									}
									else
									{
										SoundManager.Instance.PlaySE(12);
									}
									break;
								case "29_zoom23_3":
									// Closing needs the same stage. It re-enables the door's
									// collider and deactivates the close target and the maze
									// poster.
									if (Prog_Gimmic_SlidingDoor1_Flag && Prog_Gimmic_PosterInput2_Flag)
									{
										Prog_Gimmic_SlidingDoor1_Flag = false;

										Obj_29_zoom23_2.GetComponent<BoxCollider2D>().enabled = true;
										Obj_29_zoom23_3.SetActive(false);
										Obj_29_zoom23_4_MazePosterNot.SetActive(false);
										SoundManager.Instance.PlaySE(11);
									}
									else
									{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
									break;



								//屋根裏ポスター謎
								//--Number--
								case "25_Number_0":
									// Attic dials: each tap advances one digit, with 9 wrapping to
									// 0. The new digit is pushed to Roll_Number and all four
									// digits are checked against 3, 1, 3, 2. For example, dials at
									// 3, 1, 3, 1 plus one tap on the last dial give 3, 1, 3, 2 and
									// start Poster1Clear.
									if (!Prog_Gimmic_Poster1_Flag)
									{
										SoundManager.Instance.PlaySE(SE_SWITCHON);
										NumberBoxBtn[0]++;
										// The test is >= 10 rather than == 10, so any larger value
										// also returns to 0.
										if (NumberBoxBtn[0] >= 10)
										{
											NumberBoxBtn[0] = 0;
										}
										Obj_25_Number_0.GetComponent<Roll_Number>().SetNumber(NumberBoxBtn[0]);
										Debug.Log("aaaaa:" + NumberBoxBtn[0] + NumberBoxBtn[1] + NumberBoxBtn[2] + NumberBoxBtn[3]);

										// StartCoroutine with a string needs a coroutine of
										// exactly this name on this component.
										if (NumberBoxBtn[0] == 3 && NumberBoxBtn[1] == 1 && NumberBoxBtn[2] == 3 && NumberBoxBtn[3] == 2)
										{
											StartCoroutine("Poster1Clear");
										}
									}
									else
									{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
									break;
								case "25_Number_1":
									// Dial 1 works like dial 0 for the second digit.
									if (!Prog_Gimmic_Poster1_Flag)
									{
										SoundManager.Instance.PlaySE(SE_SWITCHON);
										NumberBoxBtn[1]++;
										if (NumberBoxBtn[1] >= 10)
										{
											NumberBoxBtn[1] = 0;
										}
										Obj_25_Number_1.GetComponent<Roll_Number>().SetNumber(NumberBoxBtn[1]);
										Debug.Log("aaaaa:" + NumberBoxBtn[0] + NumberBoxBtn[1] + NumberBoxBtn[2] + NumberBoxBtn[3]);

										if (NumberBoxBtn[0] == 3 && NumberBoxBtn[1] == 1 && NumberBoxBtn[2] == 3 && NumberBoxBtn[3] == 2)
										{
											StartCoroutine("Poster1Clear");
										}
									}
									else
									{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
									break;
								case "25_Number_2":
									// Dial 2 works like dial 0 for the third digit.
									if (!Prog_Gimmic_Poster1_Flag)
									{
										SoundManager.Instance.PlaySE(SE_SWITCHON);
										NumberBoxBtn[2]++;
										if (NumberBoxBtn[2] >= 10)
										{
											NumberBoxBtn[2] = 0;
										}
										Obj_25_Number_2.GetComponent<Roll_Number>().SetNumber(NumberBoxBtn[2]);
										Debug.Log("aaaaa:" + NumberBoxBtn[0] + NumberBoxBtn[1] + NumberBoxBtn[2] + NumberBoxBtn[3]);

										if (NumberBoxBtn[0] == 3 && NumberBoxBtn[1] == 1 && NumberBoxBtn[2] == 3 && NumberBoxBtn[3] == 2)
										{
											StartCoroutine("Poster1Clear");
										}
									}
									else
									{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
									break;
								case "25_Number_3":
									// Dial 3 works like dial 0 for the last digit.
									if (!Prog_Gimmic_Poster1_Flag)
									{
										SoundManager.Instance.PlaySE(SE_SWITCHON);
										NumberBoxBtn[3]++;
										if (NumberBoxBtn[3] >= 10)
										{
											NumberBoxBtn[3] = 0;
										}
										Obj_25_Number_3.GetComponent<Roll_Number>().SetNumber(NumberBoxBtn[3]);

										Debug.Log("aaaaa:" + NumberBoxBtn[0] + NumberBoxBtn[1] + NumberBoxBtn[2] + NumberBoxBtn[3]);

										if (NumberBoxBtn[0] == 3 && NumberBoxBtn[1] == 1 && NumberBoxBtn[2] == 3 && NumberBoxBtn[3] == 2)
										{
											StartCoroutine("Poster1Clear");
										}
									}
									else
									{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
									break;
								//--Number--

								//――――――――――
								//ダイニング食器棚★
								case "13_zoom7_squ0_Col":
									// Shelf columns: each SquareBoxBtn entry counts how many of
									// the column's six cells are lit, from 0 to 6. A tap below 6
									// lights the cell indexed by the current count and then
									// increments it; a tap at 6 resets to 0 and hides all six. For
									// example, three taps on column 0 light squ00 to squ02 and
									// leave 3.
									if (!Prog_Gimmic_Poster4_Flag)
									{
										SoundManager.Instance.PlaySE(SE_SWITCHON);
										if (SquareBoxBtn[0] != 6)
										{
											switch (SquareBoxBtn[0])
											{
												case 0:
													Obj_13_zoom7_squ00.GetComponent<Renderer>().enabled = true;
													break;
												case 1:
													Obj_13_zoom7_squ01.GetComponent<Renderer>().enabled = true;
													break;
												case 2:
													Obj_13_zoom7_squ02.GetComponent<Renderer>().enabled = true;
													break;
												case 3:
													Obj_13_zoom7_squ03.GetComponent<Renderer>().enabled = true;
													break;
												case 4:
													Obj_13_zoom7_squ04.GetComponent<Renderer>().enabled = true;
													break;
												case 5:
													Obj_13_zoom7_squ05.GetComponent<Renderer>().enabled = true;
													break;

											}
											SquareBoxBtn[0]++;
										}
										else
										{
											SquareBoxBtn[0] = 0;
											Obj_13_zoom7_squ00.GetComponent<Renderer>().enabled = false;
											Obj_13_zoom7_squ01.GetComponent<Renderer>().enabled = false;
											Obj_13_zoom7_squ02.GetComponent<Renderer>().enabled = false;
											Obj_13_zoom7_squ03.GetComponent<Renderer>().enabled = false;
											Obj_13_zoom7_squ04.GetComponent<Renderer>().enabled = false;
											Obj_13_zoom7_squ05.GetComponent<Renderer>().enabled = false;
										}

										Debug.Log("R:" + SquareBoxBtn[0] + SquareBoxBtn[1] + SquareBoxBtn[2] + SquareBoxBtn[3]);

										// The target is 3, 4, 2, 4. Once it is solved, taps here
										// do nothing at all, not even the click sound.
										if (SquareBoxBtn[0] == 3 && SquareBoxBtn[1] == 4 && SquareBoxBtn[2] == 2 && SquareBoxBtn[3] == 4)
										{
											StartCoroutine("Poster4Clear");
										}
									}
									break;


								// Column 1 works like column 0, using cells squ10 to squ15.
								case "13_zoom7_squ1_Col":
									if (!Prog_Gimmic_Poster4_Flag)
									{
										SoundManager.Instance.PlaySE(SE_SWITCHON);
										if (SquareBoxBtn[1] != 6)
										{
											switch (SquareBoxBtn[1])
											{
												case 0:
													Obj_13_zoom7_squ10.GetComponent<Renderer>().enabled = true;
													break;
												case 1:
													Obj_13_zoom7_squ11.GetComponent<Renderer>().enabled = true;
													break;
												case 2:
													Obj_13_zoom7_squ12.GetComponent<Renderer>().enabled = true;
													break;
												case 3:
													Obj_13_zoom7_squ13.GetComponent<Renderer>().enabled = true;
													break;
												case 4:
													Obj_13_zoom7_squ14.GetComponent<Renderer>().enabled = true;
													break;
												case 5:
													Obj_13_zoom7_squ15.GetComponent<Renderer>().enabled = true;
													break;
											}
											SquareBoxBtn[1]++;
										}
										else
										{
											SquareBoxBtn[1] = 0;
											Obj_13_zoom7_squ10.GetComponent<Renderer>().enabled = false;
											Obj_13_zoom7_squ11.GetComponent<Renderer>().enabled = false;
											Obj_13_zoom7_squ12.GetComponent<Renderer>().enabled = false;
											Obj_13_zoom7_squ13.GetComponent<Renderer>().enabled = false;
											Obj_13_zoom7_squ14.GetComponent<Renderer>().enabled = false;
											Obj_13_zoom7_squ15.GetComponent<Renderer>().enabled = false;
										}
										Debug.Log("R:" + SquareBoxBtn[0] + SquareBoxBtn[1] + SquareBoxBtn[2] + SquareBoxBtn[3]);

										if (SquareBoxBtn[0] == 3 && SquareBoxBtn[1] == 4 && SquareBoxBtn[2] == 2 && SquareBoxBtn[3] == 4)
										{
											StartCoroutine("Poster4Clear");
										}
									}
									break;
								// Column 2 works like column 0, using cells squ20 to squ25.
								case "13_zoom7_squ2_Col":
									if (!Prog_Gimmic_Poster4_Flag)
									{
										SoundManager.Instance.PlaySE(SE_SWITCHON);
										if (SquareBoxBtn[2] != 6)
										{
											switch (SquareBoxBtn[2])
											{
												case 0:
													Obj_13_zoom7_squ20.GetComponent<Renderer>().enabled = true;
													break;
												case 1:
													Obj_13_zoom7_squ21.GetComponent<Renderer>().enabled = true;
													break;
												case 2:
													Obj_13_zoom7_squ22.GetComponent<Renderer>().enabled = true;
													break;
												case 3:
													Obj_13_zoom7_squ23.GetComponent<Renderer>().enabled = true;
													break;
												case 4:
													Obj_13_zoom7_squ24.GetComponent<Renderer>().enabled = true;
													break;
												case 5:
													Obj_13_zoom7_squ25.GetComponent<Renderer>().enabled = true;
													break;

											}
											SquareBoxBtn[2]++;
										}
										else
										{
											SquareBoxBtn[2] = 0;
											Obj_13_zoom7_squ20.GetComponent<Renderer>().enabled = false;
											Obj_13_zoom7_squ21.GetComponent<Renderer>().enabled = false;
											Obj_13_zoom7_squ22.GetComponent<Renderer>().enabled = false;
											Obj_13_zoom7_squ23.GetComponent<Renderer>().enabled = false;
											Obj_13_zoom7_squ24.GetComponent<Renderer>().enabled = false;
											Obj_13_zoom7_squ25.GetComponent<Renderer>().enabled = false;
										}
										Debug.Log("R:" + SquareBoxBtn[0] + SquareBoxBtn[1] + SquareBoxBtn[2] + SquareBoxBtn[3]);

										if (SquareBoxBtn[0] == 3 && SquareBoxBtn[1] == 4 && SquareBoxBtn[2] == 2 && SquareBoxBtn[3] == 4)
										{
											StartCoroutine("Poster4Clear");
										}
									}
									break;
								// Column 3 works like column 0, using cells squ30 to squ35.
								case "13_zoom7_squ3_Col":
									if (!Prog_Gimmic_Poster4_Flag)
									{
										SoundManager.Instance.PlaySE(SE_SWITCHON);
										if (SquareBoxBtn[3] != 6)
										{
											switch (SquareBoxBtn[3])
											{
												case 0:
													Obj_13_zoom7_squ30.GetComponent<Renderer>().enabled = true;
													break;
												case 1:
													Obj_13_zoom7_squ31.GetComponent<Renderer>().enabled = true;
													break;
												case 2:
													Obj_13_zoom7_squ32.GetComponent<Renderer>().enabled = true;
													break;
												case 3:
													Obj_13_zoom7_squ33.GetComponent<Renderer>().enabled = true;
													break;
												case 4:
													Obj_13_zoom7_squ34.GetComponent<Renderer>().enabled = true;
													break;
												case 5:
													Obj_13_zoom7_squ35.GetComponent<Renderer>().enabled = true;
													break;
											}
											SquareBoxBtn[3]++;
										}
										else
										{
											SquareBoxBtn[3] = 0;
											Obj_13_zoom7_squ30.GetComponent<Renderer>().enabled = false;
											Obj_13_zoom7_squ31.GetComponent<Renderer>().enabled = false;
											Obj_13_zoom7_squ32.GetComponent<Renderer>().enabled = false;
											Obj_13_zoom7_squ33.GetComponent<Renderer>().enabled = false;
											Obj_13_zoom7_squ34.GetComponent<Renderer>().enabled = false;
											Obj_13_zoom7_squ35.GetComponent<Renderer>().enabled = false;
										}
										Debug.Log("R:" + SquareBoxBtn[0] + SquareBoxBtn[1] + SquareBoxBtn[2] + SquareBoxBtn[3]);

										if (SquareBoxBtn[0] == 3 && SquareBoxBtn[1] == 4 && SquareBoxBtn[2] == 2 && SquareBoxBtn[3] == 4)
										{
											StartCoroutine("Poster4Clear");
										}
									}
									break;
								//――――――――――


								//仏壇鐘釦
								case "Col_14_zoom8_Bell_Small":
									// Bells require the altar still closed and the drumstick owned
									// and selected. Each strike fills the first BELL.none entry of
									// seven. When the last entry is already used, the history
									// shifts left, dropping the oldest strike, and the new one
									// goes last.
									if (!Prog_Gimmic_BuddhistaltarOpen_Flag && Prog_Item_Drumstick_Flag && ItemSelect_Flag == 1)
									{
										SoundManager.Instance.PlaySE(18);
										for (int i = 0; i < 7; i++)
										{
											// This check comes before the empty test. At i == 6, a
											// full history shifts, and an empty last entry is
											// filled by the test below. For example, an eighth
											// strike drops the first one.
											if (i == 6 && BellBtn[i] != (int)BELL.none)
											{
												BellBtn[0] = BellBtn[1];
												BellBtn[1] = BellBtn[2];
												BellBtn[2] = BellBtn[3];
												BellBtn[3] = BellBtn[4];
												BellBtn[4] = BellBtn[5];
												BellBtn[5] = BellBtn[6];
												BellBtn[6] = (int)BELL.small;
												break;
											}
											if (BellBtn[i] == (int)BELL.none)
											{
												BellBtn[i] = (int)BELL.small;
												break;
											}
										}

										Debug.Log("小：" + BellBtn[0] + BellBtn[1] + BellBtn[2] + BellBtn[3] + BellBtn[4] + BellBtn[5] + BellBtn[6]);

										// The last seven strikes must read medium, small, medium,
										// large, small, small, medium.
										if (BellBtn[0] == (int)BELL.medium && BellBtn[1] == (int)BELL.small && BellBtn[2] == (int)BELL.medium && BellBtn[3] == (int)BELL.large && BellBtn[4] == (int)BELL.small && BellBtn[5] == (int)BELL.small && BellBtn[6] == (int)BELL.medium)
										{
											StartCoroutine("BuddhistaltarOpenClear");
										}
									}
									else
									{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
									break;

								case "Col_14_zoom8_Bell_Medium":
									// Medium bell: the same history update, using BELL.medium and
									// sound 19.
									if (!Prog_Gimmic_BuddhistaltarOpen_Flag && Prog_Item_Drumstick_Flag && ItemSelect_Flag == 1)
									{
										SoundManager.Instance.PlaySE(19);
										for (int i = 0; i < 7; i++)
										{
											if (i == 6 && BellBtn[i] != (int)BELL.none)
											{
												BellBtn[0] = BellBtn[1];
												BellBtn[1] = BellBtn[2];
												BellBtn[2] = BellBtn[3];
												BellBtn[3] = BellBtn[4];
												BellBtn[4] = BellBtn[5];
												BellBtn[5] = BellBtn[6];
												BellBtn[6] = (int)BELL.medium;
												break;
											}
											if (BellBtn[i] == (int)BELL.none)
											{
												BellBtn[i] = (int)BELL.medium;
												break;
											}
										}
										Debug.Log("中：" + BellBtn[0] + BellBtn[1] + BellBtn[2] + BellBtn[3] + BellBtn[4] + BellBtn[5] + BellBtn[6]);

										if (BellBtn[0] == (int)BELL.medium && BellBtn[1] == (int)BELL.small && BellBtn[2] == (int)BELL.medium && BellBtn[3] == (int)BELL.large && BellBtn[4] == (int)BELL.small && BellBtn[5] == (int)BELL.small && BellBtn[6] == (int)BELL.medium)
										{
											StartCoroutine("BuddhistaltarOpenClear");
										}
									}
									else
									{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
									break;

								case "Col_14_zoom8_Bell_Big":
									// Large bell: the same history update, using BELL.large and
									// sound 20.
									if (!Prog_Gimmic_BuddhistaltarOpen_Flag && Prog_Item_Drumstick_Flag && ItemSelect_Flag == 1)
									{
										SoundManager.Instance.PlaySE(20);
										for (int i = 0; i < 7; i++)
										{
											if (i == 6 && BellBtn[i] != (int)BELL.none)
											{
												BellBtn[0] = BellBtn[1];
												BellBtn[1] = BellBtn[2];
												BellBtn[2] = BellBtn[3];
												BellBtn[3] = BellBtn[4];
												BellBtn[4] = BellBtn[5];
												BellBtn[5] = BellBtn[6];
												BellBtn[6] = (int)BELL.large;
												break;
											}
											if (BellBtn[i] == (int)BELL.none)
											{
												BellBtn[i] = (int)BELL.large;
												break;
											}
										}
										Debug.Log("大：" + BellBtn[0] + BellBtn[1] + BellBtn[2] + BellBtn[3] + BellBtn[4] + BellBtn[5] + BellBtn[6]);

										if (BellBtn[0] == (int)BELL.medium && BellBtn[1] == (int)BELL.small && BellBtn[2] == (int)BELL.medium && BellBtn[3] == (int)BELL.large && BellBtn[4] == (int)BELL.small && BellBtn[5] == (int)BELL.small && BellBtn[6] == (int)BELL.medium)
										{
											StartCoroutine("BuddhistaltarOpenClear");
										}
									}
									else
									{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
									break;

								//仏壇線香ボタン
								case "15_zoom9_Btn0":
									// Incense sticks toggle on and off. Lighting one needs the
									// puzzle unsolved and the matches owned and selected; putting
									// it out needs only that it is lit. After each change, sticks
									// 0, 4, 8 and 9 lit with the rest out starts Poster5Clear. For
									// example, lighting 0, 4, 8 and then 9 matches on the last
									// tap.
									if (!IncenseStickBtn[0] && !Prog_Gimmic_Poster5_Flag && Prog_Item_Matches_Flag && ItemSelect_Flag == 2)
									{
										SoundManager.Instance.PlaySE(21);
										IncenseStickBtn[0] = true;
										Obj_15_zoom9_Btn0.GetComponent<Renderer>().enabled = true;

										if (IncenseStickBtn[0] && !IncenseStickBtn[1] && !IncenseStickBtn[2] && !IncenseStickBtn[3] && IncenseStickBtn[4] && !IncenseStickBtn[5] && !IncenseStickBtn[6] && !IncenseStickBtn[7] && IncenseStickBtn[8] && IncenseStickBtn[9])
										{
											StartCoroutine("Poster5Clear");
										}
									}
									else if (IncenseStickBtn[0])
									{
										// Sound 22 goes with putting a stick out. This branch does
										// not check the puzzle flag or the selected item.
										SoundManager.Instance.PlaySE(22);
										IncenseStickBtn[0] = false;
										Obj_15_zoom9_Btn0.GetComponent<Renderer>().enabled = false;

										if (IncenseStickBtn[0] && !IncenseStickBtn[1] && !IncenseStickBtn[2] && !IncenseStickBtn[3] && IncenseStickBtn[4] && !IncenseStickBtn[5] && !IncenseStickBtn[6] && !IncenseStickBtn[7] && IncenseStickBtn[8] && IncenseStickBtn[9])
										{
											StartCoroutine("Poster5Clear");
										}
									}
									else
									{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
									break;

								case "15_zoom9_Btn1":
									// Stick 1 uses the same toggle rules as stick 0.
									if (!IncenseStickBtn[1] && !Prog_Gimmic_Poster5_Flag && Prog_Item_Matches_Flag && ItemSelect_Flag == 2)
									{
										SoundManager.Instance.PlaySE(21);
										IncenseStickBtn[1] = true;
										Obj_15_zoom9_Btn1.GetComponent<Renderer>().enabled = true;

										if (IncenseStickBtn[0] && !IncenseStickBtn[1] && !IncenseStickBtn[2] && !IncenseStickBtn[3] && IncenseStickBtn[4] && !IncenseStickBtn[5] && !IncenseStickBtn[6] && !IncenseStickBtn[7] && IncenseStickBtn[8] && IncenseStickBtn[9])
										{
											StartCoroutine("Poster5Clear");
										}
									}
									else if (IncenseStickBtn[1])
									{
										SoundManager.Instance.PlaySE(22);
										IncenseStickBtn[1] = false;
										Obj_15_zoom9_Btn1.GetComponent<Renderer>().enabled = false;

										if (IncenseStickBtn[0] && !IncenseStickBtn[1] && !IncenseStickBtn[2] && !IncenseStickBtn[3] && IncenseStickBtn[4] && !IncenseStickBtn[5] && !IncenseStickBtn[6] && !IncenseStickBtn[7] && IncenseStickBtn[8] && IncenseStickBtn[9])
										{
											StartCoroutine("Poster5Clear");
										}
									}
									else
									{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
									break;

								case "15_zoom9_Btn2":
									if (!IncenseStickBtn[2] && !Prog_Gimmic_Poster5_Flag && Prog_Item_Matches_Flag && ItemSelect_Flag == 2)
									{
										SoundManager.Instance.PlaySE(21);
										IncenseStickBtn[2] = true;
										Obj_15_zoom9_Btn2.GetComponent<Renderer>().enabled = true;

										if (IncenseStickBtn[0] && !IncenseStickBtn[1] && !IncenseStickBtn[2] && !IncenseStickBtn[3] && IncenseStickBtn[4] && !IncenseStickBtn[5] && !IncenseStickBtn[6] && !IncenseStickBtn[7] && IncenseStickBtn[8] && IncenseStickBtn[9])
										{
											StartCoroutine("Poster5Clear");
										}
									}
									else if (IncenseStickBtn[2])
									{
										SoundManager.Instance.PlaySE(22);
										IncenseStickBtn[2] = false;
										Obj_15_zoom9_Btn2.GetComponent<Renderer>().enabled = false;

										if (IncenseStickBtn[0] && !IncenseStickBtn[1] && !IncenseStickBtn[2] && !IncenseStickBtn[3] && IncenseStickBtn[4] && !IncenseStickBtn[5] && !IncenseStickBtn[6] && !IncenseStickBtn[7] && IncenseStickBtn[8] && IncenseStickBtn[9])
										{
											StartCoroutine("Poster5Clear");
										}
									}
									else
									{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
									break;

								case "15_zoom9_Btn3":
									if (!IncenseStickBtn[3] && !Prog_Gimmic_Poster5_Flag && Prog_Item_Matches_Flag && ItemSelect_Flag == 2)
									{
										SoundManager.Instance.PlaySE(21);
										IncenseStickBtn[3] = true;
										Obj_15_zoom9_Btn3.GetComponent<Renderer>().enabled = true;

										if (IncenseStickBtn[0] && !IncenseStickBtn[1] && !IncenseStickBtn[2] && !IncenseStickBtn[3] && IncenseStickBtn[4] && !IncenseStickBtn[5] && !IncenseStickBtn[6] && !IncenseStickBtn[7] && IncenseStickBtn[8] && IncenseStickBtn[9])
										{
											StartCoroutine("Poster5Clear");
										}
									}
									else if (IncenseStickBtn[3])
									{
										SoundManager.Instance.PlaySE(22);
										IncenseStickBtn[3] = false;
										Obj_15_zoom9_Btn3.GetComponent<Renderer>().enabled = false;

										if (IncenseStickBtn[0] && !IncenseStickBtn[1] && !IncenseStickBtn[2] && !IncenseStickBtn[3] && IncenseStickBtn[4] && !IncenseStickBtn[5] && !IncenseStickBtn[6] && !IncenseStickBtn[7] && IncenseStickBtn[8] && IncenseStickBtn[9])
										{
											StartCoroutine("Poster5Clear");
										}
									}
									else
									{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
									break;

								case "15_zoom9_Btn4":
									// Stick 4 is one of the four that must be lit.
									if (!IncenseStickBtn[4] && !Prog_Gimmic_Poster5_Flag && Prog_Item_Matches_Flag && ItemSelect_Flag == 2)
									{
										SoundManager.Instance.PlaySE(21);
										IncenseStickBtn[4] = true;
										Obj_15_zoom9_Btn4.GetComponent<Renderer>().enabled = true;

										if (IncenseStickBtn[0] && !IncenseStickBtn[1] && !IncenseStickBtn[2] && !IncenseStickBtn[3] && IncenseStickBtn[4] && !IncenseStickBtn[5] && !IncenseStickBtn[6] && !IncenseStickBtn[7] && IncenseStickBtn[8] && IncenseStickBtn[9])
										{
											StartCoroutine("Poster5Clear");
										}
									}
									else if (IncenseStickBtn[4])
									{
										SoundManager.Instance.PlaySE(22);
										IncenseStickBtn[4] = false;
										Obj_15_zoom9_Btn4.GetComponent<Renderer>().enabled = false;

										if (IncenseStickBtn[0] && !IncenseStickBtn[1] && !IncenseStickBtn[2] && !IncenseStickBtn[3] && IncenseStickBtn[4] && !IncenseStickBtn[5] && !IncenseStickBtn[6] && !IncenseStickBtn[7] && IncenseStickBtn[8] && IncenseStickBtn[9])
										{
											StartCoroutine("Poster5Clear");
										}
									}
									else
									{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
									break;

								case "15_zoom9_Btn5":
									if (!IncenseStickBtn[5] && !Prog_Gimmic_Poster5_Flag && Prog_Item_Matches_Flag && ItemSelect_Flag == 2)
									{
										SoundManager.Instance.PlaySE(21);
										IncenseStickBtn[5] = true;
										Obj_15_zoom9_Btn5.GetComponent<Renderer>().enabled = true;

										if (IncenseStickBtn[0] && !IncenseStickBtn[1] && !IncenseStickBtn[2] && !IncenseStickBtn[3] && IncenseStickBtn[4] && !IncenseStickBtn[5] && !IncenseStickBtn[6] && !IncenseStickBtn[7] && IncenseStickBtn[8] && IncenseStickBtn[9])
										{
											StartCoroutine("Poster5Clear");
										}
									}
									else if (IncenseStickBtn[5])
									{
										SoundManager.Instance.PlaySE(22);
										IncenseStickBtn[5] = false;
										Obj_15_zoom9_Btn5.GetComponent<Renderer>().enabled = false;

										if (IncenseStickBtn[0] && !IncenseStickBtn[1] && !IncenseStickBtn[2] && !IncenseStickBtn[3] && IncenseStickBtn[4] && !IncenseStickBtn[5] && !IncenseStickBtn[6] && !IncenseStickBtn[7] && IncenseStickBtn[8] && IncenseStickBtn[9])
										{
											StartCoroutine("Poster5Clear");
										}
									}
									else
									{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
									break;

								case "15_zoom9_Btn6":
									if (!IncenseStickBtn[6] && !Prog_Gimmic_Poster5_Flag && Prog_Item_Matches_Flag && ItemSelect_Flag == 2)
									{
										SoundManager.Instance.PlaySE(21);
										IncenseStickBtn[6] = true;
										Obj_15_zoom9_Btn6.GetComponent<Renderer>().enabled = true;

										if (IncenseStickBtn[0] && !IncenseStickBtn[1] && !IncenseStickBtn[2] && !IncenseStickBtn[3] && IncenseStickBtn[4] && !IncenseStickBtn[5] && !IncenseStickBtn[6] && !IncenseStickBtn[7] && IncenseStickBtn[8] && IncenseStickBtn[9])
										{
											StartCoroutine("Poster5Clear");
										}
									}
									else if (IncenseStickBtn[6])
									{
										SoundManager.Instance.PlaySE(22);
										IncenseStickBtn[6] = false;
										Obj_15_zoom9_Btn6.GetComponent<Renderer>().enabled = false;

										if (IncenseStickBtn[0] && !IncenseStickBtn[1] && !IncenseStickBtn[2] && !IncenseStickBtn[3] && IncenseStickBtn[4] && !IncenseStickBtn[5] && !IncenseStickBtn[6] && !IncenseStickBtn[7] && IncenseStickBtn[8] && IncenseStickBtn[9])
										{
											StartCoroutine("Poster5Clear");
										}
									}
									else
									{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
									break;

								case "15_zoom9_Btn7":
									if (!IncenseStickBtn[7] && !Prog_Gimmic_Poster5_Flag && Prog_Item_Matches_Flag && ItemSelect_Flag == 2)
									{
										SoundManager.Instance.PlaySE(21);
										IncenseStickBtn[7] = true;
										Obj_15_zoom9_Btn7.GetComponent<Renderer>().enabled = true;

										if (IncenseStickBtn[0] && !IncenseStickBtn[1] && !IncenseStickBtn[2] && !IncenseStickBtn[3] && IncenseStickBtn[4] && !IncenseStickBtn[5] && !IncenseStickBtn[6] && !IncenseStickBtn[7] && IncenseStickBtn[8] && IncenseStickBtn[9])
										{
											StartCoroutine("Poster5Clear");
										}
									}
									else if (IncenseStickBtn[7])
									{
										SoundManager.Instance.PlaySE(22);
										IncenseStickBtn[7] = false;
										Obj_15_zoom9_Btn7.GetComponent<Renderer>().enabled = false;

										if (IncenseStickBtn[0] && !IncenseStickBtn[1] && !IncenseStickBtn[2] && !IncenseStickBtn[3] && IncenseStickBtn[4] && !IncenseStickBtn[5] && !IncenseStickBtn[6] && !IncenseStickBtn[7] && IncenseStickBtn[8] && IncenseStickBtn[9])
										{
											StartCoroutine("Poster5Clear");
										}
									}
									else
									{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
									break;

								case "15_zoom9_Btn8":
									// Sticks 8 and 9 are the other required ones.
									if (!IncenseStickBtn[8] && !Prog_Gimmic_Poster5_Flag && Prog_Item_Matches_Flag && ItemSelect_Flag == 2)
									{
										SoundManager.Instance.PlaySE(21);
										IncenseStickBtn[8] = true;
										Obj_15_zoom9_Btn8.GetComponent<Renderer>().enabled = true;

										if (IncenseStickBtn[0] && !IncenseStickBtn[1] && !IncenseStickBtn[2] && !IncenseStickBtn[3] && IncenseStickBtn[4] && !IncenseStickBtn[5] && !IncenseStickBtn[6] && !IncenseStickBtn[7] && IncenseStickBtn[8] && IncenseStickBtn[9])
										{
											StartCoroutine("Poster5Clear");
										}
									}
									else if (IncenseStickBtn[8])
									{
										SoundManager.Instance.PlaySE(22);
										IncenseStickBtn[8] = false;
										Obj_15_zoom9_Btn8.GetComponent<Renderer>().enabled = false;

										if (IncenseStickBtn[0] && !IncenseStickBtn[1] && !IncenseStickBtn[2] && !IncenseStickBtn[3] && IncenseStickBtn[4] && !IncenseStickBtn[5] && !IncenseStickBtn[6] && !IncenseStickBtn[7] && IncenseStickBtn[8] && IncenseStickBtn[9])
										{
											StartCoroutine("Poster5Clear");
										}
									}
									else
									{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
									break;

								case "15_zoom9_Btn9":
									if (!IncenseStickBtn[9] && !Prog_Gimmic_Poster5_Flag && Prog_Item_Matches_Flag && ItemSelect_Flag == 2)
									{
										SoundManager.Instance.PlaySE(21);
										IncenseStickBtn[9] = true;
										Obj_15_zoom9_Btn9.GetComponent<Renderer>().enabled = true;

										if (IncenseStickBtn[0] && !IncenseStickBtn[1] && !IncenseStickBtn[2] && !IncenseStickBtn[3] && IncenseStickBtn[4] && !IncenseStickBtn[5] && !IncenseStickBtn[6] && !IncenseStickBtn[7] && IncenseStickBtn[8] && IncenseStickBtn[9])
										{
											StartCoroutine("Poster5Clear");
										}
									}
									else if (IncenseStickBtn[9])
									{
										SoundManager.Instance.PlaySE(22);
										IncenseStickBtn[9] = false;
										Obj_15_zoom9_Btn9.GetComponent<Renderer>().enabled = false;

										if (IncenseStickBtn[0] && !IncenseStickBtn[1] && !IncenseStickBtn[2] && !IncenseStickBtn[3] && IncenseStickBtn[4] && !IncenseStickBtn[5] && !IncenseStickBtn[6] && !IncenseStickBtn[7] && IncenseStickBtn[8] && IncenseStickBtn[9])
										{
											StartCoroutine("Poster5Clear");
										}
									}
									else
									{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
									break;

								//ベランダ箱
								case "17_zoom11_Btn0_Col":
									// Balcony icon columns count lit icons from 0 to 5 in the same
									// way as the shelf, resetting on the tap after five. The
									// target 3, 4, 2, 4 starts Poster6Clear.
									if (!Prog_Gimmic_Poster6_Flag)
									{
										SoundManager.Instance.PlaySE(SE_SWITCHON);
										if (IconBoxBtn[0] != 5)
										{
											switch (IconBoxBtn[0])
											{
												case 0:
													Obj_17_zoom11_Btn00.GetComponent<Renderer>().enabled = true;
													break;
												case 1:
													Obj_17_zoom11_Btn01.GetComponent<Renderer>().enabled = true;
													break;
												case 2:
													Obj_17_zoom11_Btn02.GetComponent<Renderer>().enabled = true;
													break;
												case 3:
													Obj_17_zoom11_Btn03.GetComponent<Renderer>().enabled = true;
													break;
												case 4:
													Obj_17_zoom11_Btn04.GetComponent<Renderer>().enabled = true;
													break;
											}
											IconBoxBtn[0]++;
										}
										else
										{
											IconBoxBtn[0] = 0;
											Obj_17_zoom11_Btn00.GetComponent<Renderer>().enabled = false;
											Obj_17_zoom11_Btn01.GetComponent<Renderer>().enabled = false;
											Obj_17_zoom11_Btn02.GetComponent<Renderer>().enabled = false;
											Obj_17_zoom11_Btn03.GetComponent<Renderer>().enabled = false;
											Obj_17_zoom11_Btn04.GetComponent<Renderer>().enabled = false;
										}
										Debug.Log("ｱｲｺﾝ箱:" + IconBoxBtn[0] + IconBoxBtn[1] + IconBoxBtn[2] + IconBoxBtn[3]);

										if (IconBoxBtn[0] == 3 && IconBoxBtn[1] == 4 && IconBoxBtn[2] == 2 && IconBoxBtn[3] == 4)
										{
											StartCoroutine("Poster6Clear");
										}
									}
									break;


								// Column 1 works like column 0, using icons Btn10 to Btn14.
								case "17_zoom11_Btn1_Col":
									if (!Prog_Gimmic_Poster6_Flag)
									{
										SoundManager.Instance.PlaySE(SE_SWITCHON);
										if (IconBoxBtn[1] != 5)
										{
											switch (IconBoxBtn[1])
											{
												case 0:
													Obj_17_zoom11_Btn10.GetComponent<Renderer>().enabled = true;
													break;
												case 1:
													Obj_17_zoom11_Btn11.GetComponent<Renderer>().enabled = true;
													break;
												case 2:
													Obj_17_zoom11_Btn12.GetComponent<Renderer>().enabled = true;
													break;
												case 3:
													Obj_17_zoom11_Btn13.GetComponent<Renderer>().enabled = true;
													break;
												case 4:
													Obj_17_zoom11_Btn14.GetComponent<Renderer>().enabled = true;
													break;
											}
											IconBoxBtn[1]++;
										}
										else
										{
											IconBoxBtn[1] = 0;
											Obj_17_zoom11_Btn10.GetComponent<Renderer>().enabled = false;
											Obj_17_zoom11_Btn11.GetComponent<Renderer>().enabled = false;
											Obj_17_zoom11_Btn12.GetComponent<Renderer>().enabled = false;
											Obj_17_zoom11_Btn13.GetComponent<Renderer>().enabled = false;
											Obj_17_zoom11_Btn14.GetComponent<Renderer>().enabled = false;
										}
										Debug.Log("ｱｲｺﾝ箱:" + IconBoxBtn[0] + IconBoxBtn[1] + IconBoxBtn[2] + IconBoxBtn[3]);

										if (IconBoxBtn[0] == 3 && IconBoxBtn[1] == 4 && IconBoxBtn[2] == 2 && IconBoxBtn[3] == 4)
										{
											StartCoroutine("Poster6Clear");
										}
									}
									break;

								// Column 2 works like column 0, using icons Btn20 to Btn24.
								case "17_zoom11_Btn2_Col":
									if (!Prog_Gimmic_Poster6_Flag)
									{
										SoundManager.Instance.PlaySE(SE_SWITCHON);
										if (IconBoxBtn[2] != 5)
										{
											switch (IconBoxBtn[2])
											{
												case 0:
													Obj_17_zoom11_Btn20.GetComponent<Renderer>().enabled = true;
													break;
												case 1:
													Obj_17_zoom11_Btn21.GetComponent<Renderer>().enabled = true;
													break;
												case 2:
													Obj_17_zoom11_Btn22.GetComponent<Renderer>().enabled = true;
													break;
												case 3:
													Obj_17_zoom11_Btn23.GetComponent<Renderer>().enabled = true;
													break;
												case 4:
													Obj_17_zoom11_Btn24.GetComponent<Renderer>().enabled = true;
													break;
											}
											IconBoxBtn[2]++;
										}
										else
										{
											IconBoxBtn[2] = 0;
											Obj_17_zoom11_Btn20.GetComponent<Renderer>().enabled = false;
											Obj_17_zoom11_Btn21.GetComponent<Renderer>().enabled = false;
											Obj_17_zoom11_Btn22.GetComponent<Renderer>().enabled = false;
											Obj_17_zoom11_Btn23.GetComponent<Renderer>().enabled = false;
											Obj_17_zoom11_Btn24.GetComponent<Renderer>().enabled = false;
										}
										Debug.Log("ｱｲｺﾝ箱:" + IconBoxBtn[0] + IconBoxBtn[1] + IconBoxBtn[2] + IconBoxBtn[3]);

										if (IconBoxBtn[0] == 3 && IconBoxBtn[1] == 4 && IconBoxBtn[2] == 2 && IconBoxBtn[3] == 4)
										{
											StartCoroutine("Poster6Clear");
										}
									}
									break;

								// Column 3 works like column 0, using icons Btn30 to Btn34.
								case "17_zoom11_Btn3_Col":
									if (!Prog_Gimmic_Poster6_Flag)
									{
										SoundManager.Instance.PlaySE(SE_SWITCHON);
										if (IconBoxBtn[3] != 5)
										{
											switch (IconBoxBtn[3])
											{
												case 0:
													Obj_17_zoom11_Btn30.GetComponent<Renderer>().enabled = true;
													break;
												case 1:
													Obj_17_zoom11_Btn31.GetComponent<Renderer>().enabled = true;
													break;
												case 2:
													Obj_17_zoom11_Btn32.GetComponent<Renderer>().enabled = true;
													break;
												case 3:
													Obj_17_zoom11_Btn33.GetComponent<Renderer>().enabled = true;
													break;
												case 4:
													Obj_17_zoom11_Btn34.GetComponent<Renderer>().enabled = true;
													break;
											}
											IconBoxBtn[3]++;
										}
										else
										{
											IconBoxBtn[3] = 0;
											Obj_17_zoom11_Btn30.GetComponent<Renderer>().enabled = false;
											Obj_17_zoom11_Btn31.GetComponent<Renderer>().enabled = false;
											Obj_17_zoom11_Btn32.GetComponent<Renderer>().enabled = false;
											Obj_17_zoom11_Btn33.GetComponent<Renderer>().enabled = false;
											Obj_17_zoom11_Btn34.GetComponent<Renderer>().enabled = false;
										}
										Debug.Log("ｱｲｺﾝ箱:" + IconBoxBtn[0] + IconBoxBtn[1] + IconBoxBtn[2] + IconBoxBtn[3]);

										if (IconBoxBtn[0] == 3 && IconBoxBtn[1] == 4 && IconBoxBtn[2] == 2 && IconBoxBtn[3] == 4)
										{
											StartCoroutine("Poster6Clear");
										}
									}
									break;

								//ベニヤボックス
								//矢印
								case "14_ArrowL_Col":
									// The arrow box keeps the last four presses, with 0 meaning
									// empty, and shifts like the bells once full. The target is
									// bottom, right, left, bottom. For example, left, bottom,
									// right, left fills the four entries, and a fifth press of
									// bottom shifts them to bottom, right, left, bottom and starts
									// Poster7Clear.
									if (!Prog_Gimmic_Poster7_Flag)
									{
										SoundManager.Instance.PlaySE(SE_SWITCHON);
										for (int i = 0; i < 4; i++)
										{
											// Empty is tested against the literal 0, so an ARROW
											// member equal to 0 would look like an empty entry.
											if (i == 3 && ArrowBoxBtn[i] != 0)
											{
												ArrowBoxBtn[0] = ArrowBoxBtn[1];
												ArrowBoxBtn[1] = ArrowBoxBtn[2];
												ArrowBoxBtn[2] = ArrowBoxBtn[3];
												ArrowBoxBtn[3] = (int)ARROW.left;
												break;
											}
											if (ArrowBoxBtn[i] == 0)
											{
												ArrowBoxBtn[i] = (int)ARROW.left;
												break;
											}
										}
										Debug.Log("←：" + ArrowBoxBtn[0] + ArrowBoxBtn[1] + ArrowBoxBtn[2] + ArrowBoxBtn[3]);

										if (ArrowBoxBtn[0] == (int)ARROW.bottom && ArrowBoxBtn[1] == (int)ARROW.right && ArrowBoxBtn[2] == (int)ARROW.left && ArrowBoxBtn[3] == (int)ARROW.bottom)
										{
											StartCoroutine("Poster7Clear");
										}
									}
									else
									{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
									break;

								case "14_ArrowR_Col":
									// Right arrow: the same history update, appending ARROW.right.
									if (!Prog_Gimmic_Poster7_Flag)
									{
										SoundManager.Instance.PlaySE(SE_SWITCHON);
										for (int i = 0; i < 4; i++)
										{
											if (i == 3 && ArrowBoxBtn[i] != 0)
											{
												ArrowBoxBtn[0] = ArrowBoxBtn[1];
												ArrowBoxBtn[1] = ArrowBoxBtn[2];
												ArrowBoxBtn[2] = ArrowBoxBtn[3];
												ArrowBoxBtn[3] = (int)ARROW.right;
												break;
											}
											if (ArrowBoxBtn[i] == 0)
											{
												ArrowBoxBtn[i] = (int)ARROW.right;
												break;
											}
										}
										Debug.Log("→：" + ArrowBoxBtn[0] + ArrowBoxBtn[1] + ArrowBoxBtn[2] + ArrowBoxBtn[3]);

										if (ArrowBoxBtn[0] == (int)ARROW.bottom && ArrowBoxBtn[1] == (int)ARROW.right && ArrowBoxBtn[2] == (int)ARROW.left && ArrowBoxBtn[3] == (int)ARROW.bottom)
										{
											StartCoroutine("Poster7Clear");
										}
									}
									else
									{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
									break;

								case "14_ArrowT_Col":
									// Up arrow: the same history update, appending ARROW.top.
									if (!Prog_Gimmic_Poster7_Flag)
									{
										SoundManager.Instance.PlaySE(SE_SWITCHON);
										for (int i = 0; i < 4; i++)
										{
											if (i == 3 && ArrowBoxBtn[i] != 0)
											{
												ArrowBoxBtn[0] = ArrowBoxBtn[1];
												ArrowBoxBtn[1] = ArrowBoxBtn[2];
												ArrowBoxBtn[2] = ArrowBoxBtn[3];
												ArrowBoxBtn[3] = (int)ARROW.top;
												break;
											}
											if (ArrowBoxBtn[i] == 0)
											{
												ArrowBoxBtn[i] = (int)ARROW.top;
												break;
											}
										}
										Debug.Log("↑：" + ArrowBoxBtn[0] + ArrowBoxBtn[1] + ArrowBoxBtn[2] + ArrowBoxBtn[3]);

										if (ArrowBoxBtn[0] == (int)ARROW.bottom && ArrowBoxBtn[1] == (int)ARROW.right && ArrowBoxBtn[2] == (int)ARROW.left && ArrowBoxBtn[3] == (int)ARROW.bottom)
										{
											StartCoroutine("Poster7Clear");
										}
									}
									else
									{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
									break;

								case "14_ArrowB_Col":
									// Down arrow: the same history update, appending ARROW.bottom.
									if (!Prog_Gimmic_Poster7_Flag)
									{
										SoundManager.Instance.PlaySE(SE_SWITCHON);
										for (int i = 0; i < 4; i++)
										{
											if (i == 3 && ArrowBoxBtn[i] != 0)
											{
												ArrowBoxBtn[0] = ArrowBoxBtn[1];
												ArrowBoxBtn[1] = ArrowBoxBtn[2];
												ArrowBoxBtn[2] = ArrowBoxBtn[3];
												ArrowBoxBtn[3] = (int)ARROW.bottom;
												break;
											}
											if (ArrowBoxBtn[i] == 0)
											{
												ArrowBoxBtn[i] = (int)ARROW.bottom;
												break;
											}
										}
										Debug.Log("↓：" + ArrowBoxBtn[0] + ArrowBoxBtn[1] + ArrowBoxBtn[2] + ArrowBoxBtn[3]);

										if (ArrowBoxBtn[0] == (int)ARROW.bottom && ArrowBoxBtn[1] == (int)ARROW.right && ArrowBoxBtn[2] == (int)ARROW.left && ArrowBoxBtn[3] == (int)ARROW.bottom)
										{
											StartCoroutine("Poster7Clear");
										}
									}
									else
									{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
									break;

								//おくの引き戸部屋迷路仕掛け部屋
								case "22_zoom16_4":
									// Placing the maze poster happens once, with the item owned
									// and selected. The hit-test at the top passes taps through
									// this collider when another collider lies under it.
									if (!Prog_Gimmic_MazePoster_Flag && Prog_Item_MazePoster_Flag && ItemSelect_Flag == 4)
									{
										SoundManager.Instance.PlaySE(30);
										Prog_Gimmic_MazePoster_Flag = true;
										Obj_22_zoom16_4.GetComponent<Renderer>().enabled = true;
									}
									else
									{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
									break;

								case "22_zoom16_2_Seal1Not":
									// Seal 1 toggles. Turning it on with seals 2 to 4 off, the
									// counter at 0 and the door flag false sets SealCorrect to 1.
									// Any other turn-on, and any turn-off, resets the counter to
									// 0.
									if (!Prog_Gimmic_SealOff_Flag[0] && Prog_Item_MazePoster_Flag)
									{
										SoundManager.Instance.PlaySE(23);
										Prog_Gimmic_SealOff_Flag[0] = true;
										Obj_22_zoom16_2_Seal1Not.GetComponent<Renderer>().enabled = true;
										//全正解判定
										if (Prog_Gimmic_SealOff_Flag[0] && !Prog_Gimmic_SealOff_Flag[1] && !Prog_Gimmic_SealOff_Flag[2] && !Prog_Gimmic_SealOff_Flag[3] && SealCorrect == 0 && !Prog_Gimmic_DoorOpen2_Flag)
										{
											SealCorrect = 1;
										}
										else
										{
											SealCorrect = 0;
										}
									}
									else if (Prog_Gimmic_SealOff_Flag[0] && Prog_Item_MazePoster_Flag)
									{
										SoundManager.Instance.PlaySE(24);
										Prog_Gimmic_SealOff_Flag[0] = false;
										Obj_22_zoom16_2_Seal1Not.GetComponent<Renderer>().enabled = false;
										SealCorrect = 0;
									}
									else
									{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
									break;

								case "22_zoom16_2_Seal2Not":
									// Seal 2 moves the counter from 1 to 2, but only if seal 1 is
									// on and seals 3 and 4 are off.
									if (!Prog_Gimmic_SealOff_Flag[1] && Prog_Item_MazePoster_Flag)
									{
										SoundManager.Instance.PlaySE(23);
										Prog_Gimmic_SealOff_Flag[1] = true;
										Obj_22_zoom16_2_Seal2Not.GetComponent<Renderer>().enabled = true;
										//全正解判定
										if (Prog_Gimmic_SealOff_Flag[0] && Prog_Gimmic_SealOff_Flag[1] && !Prog_Gimmic_SealOff_Flag[2] && !Prog_Gimmic_SealOff_Flag[3] && SealCorrect == 1 && !Prog_Gimmic_DoorOpen2_Flag)
										{
											SealCorrect = 2;
										}
										else
										{
											SealCorrect = 0;
										}
									}
									else if (Prog_Gimmic_SealOff_Flag[1] && Prog_Item_MazePoster_Flag)
									{
										SoundManager.Instance.PlaySE(24);
										Prog_Gimmic_SealOff_Flag[1] = false;
										Obj_22_zoom16_2_Seal2Not.GetComponent<Renderer>().enabled = false;
										SealCorrect = 0;
									}
									else
									{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
									break;

								case "22_zoom16_2_Seal3Not":
									// Seal 3 moves the counter from 2 to 3 when seals 1 and 2 are
									// on and seal 4 is off.
									if (!Prog_Gimmic_SealOff_Flag[2] && Prog_Item_MazePoster_Flag)
									{
										SoundManager.Instance.PlaySE(23);
										Prog_Gimmic_SealOff_Flag[2] = true;
										Obj_22_zoom16_2_Seal3Not.GetComponent<Renderer>().enabled = true;
										//全正解判定
										if (Prog_Gimmic_SealOff_Flag[0] && Prog_Gimmic_SealOff_Flag[1] && Prog_Gimmic_SealOff_Flag[2] && !Prog_Gimmic_SealOff_Flag[3] && SealCorrect == 2 && !Prog_Gimmic_DoorOpen2_Flag)
										{
											SealCorrect = 3;
										}
										else
										{
											SealCorrect = 0;
										}
									}
									else if (Prog_Gimmic_SealOff_Flag[2] && Prog_Item_MazePoster_Flag)
									{
										SoundManager.Instance.PlaySE(24);
										Prog_Gimmic_SealOff_Flag[2] = false;
										Obj_22_zoom16_2_Seal3Not.GetComponent<Renderer>().enabled = false;
										SealCorrect = 0;
									}
									else
									{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
									break;

								case "22_zoom16_2_Seal4Not":
									// Seal 4 completes the order: with all four on and the counter
									// at 3, it becomes 4 and GameClear2 starts. Seals 1, 2, 3, 4
									// in order give 1, 2, 3, 4. Pressing seal 2 first gives 0, and
									// every seal must be turned off before a retry can pass the
									// seal 1 test.
									if (!Prog_Gimmic_SealOff_Flag[3] && Prog_Item_MazePoster_Flag)
									{
										SoundManager.Instance.PlaySE(23);
										Prog_Gimmic_SealOff_Flag[3] = true;
										Obj_22_zoom16_2_Seal4Not.GetComponent<Renderer>().enabled = true;
										//全正解判定
										if (Prog_Gimmic_SealOff_Flag[0] && Prog_Gimmic_SealOff_Flag[1] && Prog_Gimmic_SealOff_Flag[2] && Prog_Gimmic_SealOff_Flag[3] && SealCorrect == 3 && !Prog_Gimmic_DoorOpen2_Flag)
										{
											SealCorrect = 4;
											StartCoroutine("GameClear2");
										}
										else
										{
											SealCorrect = 0;
										}
									}
									else if (Prog_Gimmic_SealOff_Flag[3] && Prog_Item_MazePoster_Flag)
									{
										SoundManager.Instance.PlaySE(24);
										Prog_Gimmic_SealOff_Flag[3] = false;
										Obj_22_zoom16_2_Seal4Not.GetComponent<Renderer>().enabled = false;
										SealCorrect = 0;
									}
									else
									{
										SoundManager.Instance.PlaySE(SE_CLICK);
									}
									break;

								//==============================マウスクリックしたけど……って時の処理Default==============================

								default:
									// Any other name, including colliders without a case, plays
									// the click sound.
									SoundManager.Instance.PlaySE(SE_CLICK);
									break;

							}
						}
						else
						{
							// Nothing was hit: the miss click plays unless a description is open.
							if (!DescriptionFlag)
							{
								SoundManager.Instance.PlaySE(SE_CLICK);//すかった音
							}
						}
					}
					else
					{
						// マウスクリック座標と同じ位置にあるCollider2Dを配列で返す
						aTapPoint = Camera.main.ScreenToWorldPoint(Input.mousePosition);
						// Item window branch: the point is hit-tested again. The local flags pick
						// one of the steps below, and each later step is skipped once an earlier
						// one has handled the press.
						Collider2D[] colliderArr = Physics2D.OverlapPointAll(aTapPoint);

						bool DropFlagOn = false;
						bool NotItemSelectFlagOn = false;
						bool NotItemSelectSelectFlagOn = false;
						bool ItemSelectOtherFlagOn = false;
						if (colliderArr.Length >= 1)
						{
							//飛行機をクリックすると開く処理
							for (int i = 0; i < colliderArr.Length; i++)
							{
								// Tapping slot 3 while it is enlarged, selected and still folded
								// starts AirplaneOpenClear. No flag is set, so the checks below
								// still run; the itemget3 hit then also matches the enlarged slot
								// and plays the click.
								if (ItemSelectBig_Flag == 3 && (colliderArr[i].name == "itemget3" && ItemSelect_Flag == 3 && !Prog_Item_PaperAirplaneOpen_Flag))
								{
									StartCoroutine("AirplaneOpenClear");
									break;
								}
							}

							//反応しなかった時（開封ﾋｺｰｷ説明文用）
							if (!DropFlagOn && !ItemSelectOtherFlagOn)
							{
								for (int i = 0; i < colliderArr.Length; i++)
								{
									//指定以外の全ボタンを回して置いたフロア（ｲﾝﾎﾞｽﾊﾟｻ開封後）
									for (int j = 0; j < ITEM_MAX; j++)
									{
										//指定のﾊﾟｻを触ると次の処理
										if (j == ItemSelectBig_Flag && colliderArr[i].name == "itemget" + j.ToString())
										{
											// Tapping the slot that is already enlarged keeps the
											// window open and plays the click sound.
											NotItemSelectFlagOn = true;
											SoundManager.Instance.PlaySE(SE_CLICK);
											Debug.Log("なにもない:" + colliderArr[i].name + "\u3000だびでああ:" + j.ToString());
											break;
										}
									}

									if (NotItemSelectFlagOn)
									{

										break;
									}
								}
							}

							//指定されたオブジェクトをクリックしたらアイテム選択を行う関数に飛ばす
							if (!DropFlagOn && !NotItemSelectFlagOn && !ItemSelectOtherFlagOn)
							{
								for (int i = 0; i < colliderArr.Length; i++)
								{
									for (int j = 0; j < ITEM_MAX; j++)
									{
										//指定のﾊﾟｻを触ると次の処理
										if (colliderArr[i].name == "itemget" + j.ToString())
										{
											// Tapping a different slot passes its index to
											// Dis_ItemSelect and skips the closing step.
											Dis_ItemSelect(j);
											ItemSelectOtherFlagOn = true;
											break;
										}
									}
									if (ItemSelectOtherFlagOn)
									{
										break;
									}
								}
							}
							if (!DropFlagOn && !NotItemSelectFlagOn && !ItemSelectOtherFlagOn && !NotItemSelectSelectFlagOn)
							{
								// A hit on anything other than an item slot closes the window for
								// the enlarged item.
								Dis_ItemWindow_Close(ItemSelectBig_Flag);
								Debug.Log("アイテムひっこめ１　ItemSelectBig_Flag:" + ItemSelectBig_Flag + "　ItemSelect_Flag" + ItemSelect_Flag);
							}
						}
						else
						{
							// Tapping empty space also closes the window.
							Dis_ItemWindow_Close(ItemSelectBig_Flag);
							Debug.Log("アイテムひっこめ２　ItemSelectBig_Flag:" + ItemSelectBig_Flag + "　ItemSelect_Flag" + ItemSelect_Flag);
						}
					}


					// Cleared after any press that passed the tap test, whether it went to the
					// scene or to the item window. The description return above is the one path
					// that skips it.
					if (FirstItemGet_Flag)
					{
						//現在のアイテムウィンドウ開閉ﾌﾗｸﾞ
						FirstItemGet_Flag = false;
					}
				}
			}
		}
	}
}
