/*
 * Title-scene counterpart of the game sound manager, with the same SoundVolume settings and 16
 * effect and 16 voice sources but a non-looping music source. It removes itself in Awake and again
 * in Start when an object named SoundManager exists. Otherwise it persists across scenes, so the
 * game manager can later copy its BGM and SE levels. Its fade runs in the FadeTime coroutine,
 * which only lowers the music volume and switches no track; the music stops once it is silent.
 */
using System.Collections;
using UnityEngine;

//音関連管理クラス
public class SoundTitleManager : MonoBehaviour
{
    protected static SoundTitleManager instance;
    private AudioSource BGMsource;
    private bool FadeTimeOnFlag = false;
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

    public static SoundTitleManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = (SoundTitleManager)FindObjectOfType(typeof(SoundTitleManager));

                if (instance == null)
                {
                    Debug.Log("SoundTitleManager Instance Error");
                }
            }
            return instance;
        }
    }


    void Awake()
    {
        // Checked again in Start, which runs after every Awake in the scene.
        if (GameObject.Find("SoundManager") != null)
        {
            Destroy(this.gameObject);
        }

        // A second object tagged SoundTitleManager, such as one left over from an earlier title
        // visit, makes this new copy destroy itself.
        GameObject[] obj = GameObject.FindGameObjectsWithTag("SoundTitleManager");
        if (obj.Length > 1)
        {
            Destroy(this.gameObject);
        }
        else
        {
            DontDestroyOnLoad(this.gameObject);
        }

        BGMsource = gameObject.AddComponent<AudioSource>();
        // Unlike the game manager, the music here plays once and stops.
        BGMsource.loop = false;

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

    void Start()
    {

        if (GameObject.Find("SoundManager") != null)
        {
            Destroy(this.gameObject);
        }

    }

    void Update()
    {

        // ミュートボタン
        BGMsource.mute = volume.Mute;
        // Settings are pushed every frame; the music level waits while a fade lowers it.
        foreach (var source in SEsources)
        {
            source.mute = volume.Mute;
        }

        foreach (var source in VoiceSources)
        {
            source.mute = volume.Mute;
        }

        // 音量操作ボタン
        if (FadeBGM_Flag == false)
        {
            BGMsource.volume = volume.BGM;
        }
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
            // FadeTimeOnFlag stops a second coroutine from starting while one is running.
            if (FadeTimeOnFlag == false)
            {
                StartCoroutine(FadeTime());
            }
            Debug.Log("BGMsource.volume:" + BGMsource.volume);

            // The fade ends once the coroutine has brought the music to silence, and the music
            // stops there so the restored level is not heard.
            if (BGMsource.volume <= 0f)
            {
                FadeBGM_Flag = false;
                StopBGM();
            }
        }

    }
    /// <summary>
    /// Lowers ChangeBGMVolume by 0.05 every 0.1 seconds, for at most 60 steps. From 1.0 it reaches
    /// zero after about 20 steps, roughly 2 seconds.
    /// </summary>
    private IEnumerator FadeTime()
    {
        FadeTimeOnFlag = true;
        for (int i = 0; i < 60; i++)
        {
            ChangeBGMVolume -= 0.05f;
            // Stops at zero so the volume never goes negative.
            if (ChangeBGMVolume <= 0.00f)
            {
                BGMsource.volume = 0.00f;
                break;
            }
            else
            {
                BGMsource.volume = ChangeBGMVolume;
                yield return new WaitForSeconds(.1f);
            }
        }
        // Reached both through break and when the steps run out, so the fade always ends silent
        // and frees the coroutine flag.
        BGMsource.volume = 0.00f;
            FadeTimeOnFlag = false;
    }

    //BGM再生
    public void PlayBGM(int index)
    {
        if (0 > index || BGM.Length <= index)
        {
            return;
        }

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
        // ChangeBGMVolume starts from the current source volume, so the coroutine fades down from
        // what is heard now.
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

        // Effects take the first idle source of 16; when all are busy, the effect is dropped.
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
    /// Only the first effect source is used, and nothing plays while it is busy. index must be a
    /// valid position in SE, because it is not range checked.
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

        // Uses the same first-idle rule as effects; an index outside Voice is ignored above.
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
