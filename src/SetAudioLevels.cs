/*
 * Keeps the volume sliders and the audio mixer in step with whichever sound manager the scene
 * holds. Start copies the stored BGM and SE volumes into the options-screen and title-screen
 * sliders, reading SoundTitleManager on the title and SoundManager in play. The slider handlers
 * write the new level to the mixer's "musicVol" or "sfxVol" parameter and back into that manager's
 * volume, so the next Start shows it.
 */
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;

public class SetAudioLevels : MonoBehaviour 
{
     
     /// <summary>
     /// Must expose parameters named exactly "musicVol" and "sfxVol"; SetFloat returns false and
     /// changes nothing when a name is missing.
     /// </summary>
     public AudioMixer mainMixer;
     
     void Awake(){
		 
     }

	void Start () 
	{
	
		//オプション画面に音楽スライダーがあるなら
		if(GameObject.Find("MusicVolSliderOptions") != null){
		
			//タイトルなら
			if(GameObject.Find("SoundTitleManager") != null){
			
			GameObject.Find("MusicVolSliderOptions").GetComponent<Slider>().value = SoundTitleManager.Instance.volume.BGM;
			GameObject.Find("SfxVolSliderOptions").GetComponent<Slider>().value = SoundTitleManager.Instance.volume.SE;
			}
			//ゲーム中なら
			if(GameObject.Find("SoundManager") != null){
			
			GameObject.Find("MusicVolSliderOptions").GetComponent<Slider>().value = SoundManager.Instance.volume.BGM;
			GameObject.Find("SfxVolSliderOptions").GetComponent<Slider>().value = SoundManager.Instance.volume.SE;
			}

		}
		
				//タイトル画面に音楽スライダーがあるなら
		if(GameObject.Find("MusicVolSlider") != null){
			//タイトルなら
			if(GameObject.Find("SoundTitleManager") != null){
			GameObject.Find("MusicVolSlider").GetComponent<Slider>().value = SoundTitleManager.Instance.volume.BGM;
			GameObject.Find("SfxVolSlider").GetComponent<Slider>().value = SoundTitleManager.Instance.volume.SE;
			}
			//ゲーム中なら
			if(GameObject.Find("SoundManager") != null){
			GameObject.Find("MusicVolSlider").GetComponent<Slider>().value = SoundManager.Instance.volume.BGM;
			GameObject.Find("SfxVolSlider").GetComponent<Slider>().value = SoundManager.Instance.volume.SE;
			}

		}

	}

	
	/// <summary>
	/// The slider value goes to the mixer as is and is also stored in whichever manager exists, so
	/// each manager keeps the level it last received.
	/// </summary>
	public void SetMusicLevel(float musicLvl)
	{
	
		//ゲーム中なら
		if(GameObject.Find("SoundManager") != null){
		
		mainMixer.SetFloat("musicVol", musicLvl);
		
		//楽曲の音量を設定値にする
		SoundManager.Instance.volume.BGM = musicLvl;
		
		Debug.Log("volume.BGM"+SoundManager.Instance.volume.BGM);
		}
		
		//タイトルなら
		if(GameObject.Find("SoundTitleManager") != null){
		
				mainMixer.SetFloat("musicVol", musicLvl);
		
				//楽曲の音量を設定値にする
				SoundTitleManager.Instance.volume.BGM = musicLvl;
		
				Debug.Log("volume.BGM"+SoundTitleManager.Instance.volume.BGM);
		}


	}

	/// <summary>
	/// Besides storing the level, this plays test sound 0 through the active manager so the new
	/// level is heard at once.
	/// </summary>
	public void SetSfxLevel(float sfxLevel)
	{
		//ゲーム中なら
		if(GameObject.Find("SoundManager") != null){
			mainMixer.SetFloat("sfxVol", sfxLevel);
			
			//効果音の音量を設定値にする
			SoundManager.Instance.volume.SE = sfxLevel;
			
			//音量が変わったことを示す為に鳴らす
			SoundManager.Instance.PlaySETest(0);
			
			Debug.Log("volume.SE"+SoundManager.Instance.volume.SE);
			}
			
				//タイトルなら
		if(GameObject.Find("SoundTitleManager") != null){
			mainMixer.SetFloat("sfxVol", sfxLevel);
			
			//効果音の音量を設定値にする
			SoundTitleManager.Instance.volume.SE = sfxLevel;
			
			//音量が変わったことを示す為に鳴らす
			SoundTitleManager.Instance.PlaySETest(0);
			
			Debug.Log("volume.SE"+SoundTitleManager.Instance.volume.SE);
		}
	}

}
