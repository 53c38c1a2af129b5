/*
 * Plays music, effects and voices in the game scenes, with volume and mute held in one
 * SoundVolume. Awake takes the BGM and SE levels from a title-scene SoundTitleManager if one
 * exists and destroys it. It then keeps a single copy alive across scenes and builds one looping
 * music source plus 16 effect and 16 voice sources. Update applies the settings to every source
 * each frame and runs the fade that PlayBGM_Fade starts.
 */
using UnityEngine;

//音量関連データ（最後や設定保存で使う）
[System.Serializable]
public class SoundVolume
{
    public bool Mute;
    public float BGM = 1.0f;
    public float Voice = 1.0f;
    public float SE = 1.0f;

    public void Init()
    {
        BGM = 1.0f;
        Voice = 1.0f;
        SE = 1.0f;
        Mute = false;
    }
}


//音関連管理クラス
public class SoundManager : MonoBehaviour
{
    /// <summary>
    /// Filled by Instance, which finds any SoundManager in the scene; a missing one is logged and
    /// returned as null.
    /// </summary>
    protected static SoundManager instance;
    private AudioSource BGMsource;
    private bool FadeBGM_Flag;
    private float ChangeBGMVolume;
    private float SaveBGMVolume;
    private int SaveBGMSelect = -1;


    private AudioSource[] SEsources = new AudioSource[16];
    private AudioSource[] VoiceSources = new AudioSource[16];
    public AudioClip[] BGM;
    public AudioClip[] SE;
    public AudioClip[] Voice;
    public SoundVolume volume = new SoundVolume();

    public static SoundManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = (SoundManager)FindObjectOfType(typeof(SoundManager));

                if (instance == null)
                {
                    Debug.Log("SoundManager Instance Error");
                }
            }
            return instance;
        }
    }


    void Awake()
    {

        // Only the BGM and SE levels are carried over; Voice and Mute keep this object's values.
        if(GameObject.Find("SoundTitleManager") != null)
        {
            Instance.volume.BGM = SoundTitleManager.Instance.volume.BGM;
            Instance.volume.SE = SoundTitleManager.Instance.volume.SE;
            Debug.Log("BGMGET:" + Instance.volume.BGM);
            Destroy(GameObject.Find("SoundTitleManager"));

        }


        GameObject[] obj = GameObject.FindGameObjectsWithTag("SoundManager");
        // If another object tagged SoundManager exists, this copy is destroyed. Destroy takes
        // effect at the end of the frame, so the rest of Awake still runs.
        if (obj.Length > 1)
        {
            Destroy(this.gameObject);
        }
        else
        {
            DontDestroyOnLoad(this.gameObject);
        }

        BGMsource = gameObject.AddComponent<AudioSource>();
        BGMsource.loop = true;

        for (int i = 0; i < SEsources.Length; ++i)
        {
            SEsources[i] = gameObject.AddComponent<AudioSource>();

        }

        for (int i = 0; i < VoiceSources.Length; ++i)
        {
            VoiceSources[i] = gameObject.AddComponent<AudioSource>();
        }

        SaveBGMSelect = -1;
        SaveBGMVolume = volume.BGM;

    }

    void Update()
    {

        // ミュートボタン
        BGMsource.mute = volume.Mute;
        // Settings are written every frame, so a change to volume is heard on the next frame and
        // any level set directly on a source is overwritten.
        foreach (var source in SEsources)
        {
            source.mute = volume.Mute;
        }

        foreach (var source in VoiceSources)
        {
            source.mute = volume.Mute;
        }

        // 音量操作ボタン
        BGMsource.volume = volume.BGM;
        foreach (var source in SEsources)
        {
            source.volume = volume.SE;
        }

        foreach (var source in VoiceSources)
        {
            source.volume = volume.Voice;
        }


        //BGMフェードさせる
        if (FadeBGM_Flag)
        {
            // This runs after the volume line above, so the fade value wins for the frame. From
            // 1.0 it takes 200 frames to reach zero, about 3.3 seconds at 60 fps.
            ChangeBGMVolume -= 0.005f;
            BGMsource.volume = ChangeBGMVolume;
            Debug.Log("BGMsource.volume:" + BGMsource.volume);

            if (BGMsource.volume <= 0f)
            {
                FadeBGM_Flag = false;
                // PlayBGM ignores -1 and a clip that is already loaded, so in those cases the
                // current track keeps playing at the restored volume.
                PlayBGM(SaveBGMSelect);
                BGMsource.volume = SaveBGMVolume;
                SaveBGMSelect = -1;
                SaveBGMVolume = 0f;
                ChangeBGMVolume = 0f;
            }
        }

    }

    //BGM再生
    public void PlayBGM(int index)
    {
        if (0 > index || BGM.Length <= index)
        {
            return;
        }

        // Asking for the loaded track does nothing, so it does not restart.
        if (BGMsource.clip == BGM[index])
        {
            return;
        }

        BGMsource.Stop();
        BGMsource.clip = BGM[index];
        BGMsource.Play();
    }

    //BGMをフェードさせて音を変える
    public void PlayBGM_Fade(int index)
    {

        FadeBGM_Flag = true;
        SaveBGMVolume = BGMsource.volume;
        ChangeBGMVolume = BGMsource.volume;
        SaveBGMSelect = index;

    }

    //BGM停止
    public void StopBGM()
    {
        BGMsource.Stop();
        BGMsource.clip = null;
    }

    //SE再生
    public void PlaySE(int index)
    {
        if (0 > index || SE.Length <= index)
        {
            return;
        }

        // If all 16 sources are busy, the effect is dropped.
        foreach (var source in SEsources)
        {
            if (!source.isPlaying)
            {
                source.clip = SE[index];
                source.Play();
                return;
            }
        }
    }

    /// <summary>
    /// Uses only the first effect source and plays nothing while it is busy. index must be a valid
    /// position in SE, because it is not range checked here.
    /// </summary>
    public void PlaySETest(int index)
    {
        // 1個目。
        AudioSource SETest = SEsources[0];
        if (SETest != null && SETest.isPlaying == false)
        {
            SETest.clip = SE[index];
            SETest.Play();
            return;
        }
    }


    //SE停止
    public void StopSE()
    {
        foreach (var source in SEsources)
        {
            source.Stop();
            source.clip = null;
        }
    }

    //Voice再生
    public void PlayVoice(int index)
    {
        if (0 > index || Voice.Length <= index)
        {
            return;
        }

        // Uses the same first-idle rule as effects, so a voice is dropped when all 16 sources are
        // busy.
        foreach (var source in VoiceSources)
        {
            if (!source.isPlaying)
            {
                source.clip = Voice[index];
                source.Play();
                return;
            }
        }
        return;
    }

    //Voice停止
    public void StopVoice()
    {
        foreach (var source in VoiceSources)
        {
            source.Stop();
            source.clip = null;
        }
    }
}
