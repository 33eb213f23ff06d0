using UnityEngine;

/// <summary>
/// Routes music to BGM, pause noise and quake to BGS, and effects to SE1 and SE2. Starting a clip
/// with Play replaces whatever that source was playing.
/// </summary>
public class AudioManager : MonoBehaviour {

    #region AudioSources

    public AudioSource BGM;         // background music
    public AudioSource BGS;         // background sound
    public AudioSource SE1;         // sound effects 1
    public AudioSource SE2;         // sound effects 2
    
    #endregion

    #region Audio Clips
    
    public AudioClip[] SongsPool;       // random songs pool
    public AudioClip ItemSound;         // item taken
    public AudioClip JumpSound;         // jump
    public AudioClip DeathSound;        // player death - 1
    public AudioClip DeathSound2;       // player death - 2
    public AudioClip TapSound;          // tap
    public AudioClip QuakeSound;        // earthquake
    public AudioClip PressSound;        // press
    public AudioClip BladesSound;       // blades
    public AudioClip ExplosionSound;    // explosion
    public AudioClip ComputerSound;     // LEVER DONE msg sound
    public AudioClip BGSNoise;          // background noise on pause

    #endregion

    // private
    private float previousVolume;       // helps to resume the previous volume if necessary
    private bool isAudioEnabled = true; // if sound is enabled or not

    #region MonoBehaviour Events

    // Use this for initialization
	private void Start () 
    {
        // attach needed callbacks
        Player.Dead += OnPlayerDead;        
        Elicopter.ElicopterDead += OnElicopterDead;     // another player
        Managers.Level.LevelStateStarted += OnLevelStateStarted;
        Managers.Level.LevelStatePaused += OnLevelStatePaused;
        Managers.Level.LevelStateResumed += OnLevelStateResumed;
        
        // get audio
        BGM = GameObject.Find("BGM").GetComponent<AudioSource>();
        BGS = GameObject.Find("BGS").GetComponent<AudioSource>();
        SE1 = GameObject.Find("SE1").GetComponent<AudioSource>();
        SE2 = GameObject.Find("SE2").GetComponent<AudioSource>();

        // always play a different background music
        SetRandomSong();
	}

    // called only once
    private void OnDestroy()
    {
        // Player.Dead and Elicopter.ElicopterDead are static, so without removal they would keep
        // calling into this destroyed component.
        Player.Dead -= OnPlayerDead;
        Elicopter.ElicopterDead -= OnElicopterDead;
        Managers.Level.LevelStateStarted -= OnLevelStateStarted;
        Managers.Level.LevelStatePaused -= OnLevelStatePaused;
        Managers.Level.LevelStateResumed -= OnLevelStateResumed;
    }

    #endregion

    #region Callbacks

    // this is subscribed to Player.Dead event
    private void OnPlayerDead(string name, Vector3 position)
    {
        // Acid deaths use DeathSound2; every other cause uses DeathSound.
        if (name == "Acid")
            PlayDeathSound(2);
        else
            PlayDeathSound(1);
    }

    // the same as the OnPlayerDead, but on another player
    private void OnElicopterDead(string name, Vector3 position)
    {
        OnPlayerDead(name, position);
    }

    private void OnLevelStateStarted()
    {
        BGM.Play();
        BGS.Stop();
    }

    private void OnLevelStatePaused()
    {
        // Pausing before the level has started leaves music and noise untouched.
        if (Managers.Level.Started)
        {
            BGM.Pause();
            PlayBGSNoise();
        }
    }

    private void OnApplicationPause(bool focusLost)
    {
        // Reuses the level pause handling, so it only acts once the level has started.
        OnLevelStatePaused();
    }

    private void OnLevelStateResumed()
    {
        if (Managers.Level.Started)
        {
            BGM.Play();
            BGS.Stop();
        }        
    }

    #endregion

    #region Public Methods

    /// <summary>
    /// Play the specified clip on the first audio source.
    /// </summary>
    /// <param name="clip">the clip to be played</param>
    /// <param name="volume">volume to play the clip</param>
    /// <param name="pitch">pitch to play the clip</param>
    public void PlaySE1(AudioClip clip, float volume = 1.0f, float pitch = 1.0f)
    {
        // SE1 keeps this volume and pitch until the next PlaySE1 call.
        SE1.volume = volume;
        SE1.pitch = pitch;
        SE1.clip = clip;
        SE1.Play();
    }

    /// <summary>
    /// Play the specified clip on the second audio source.
    /// </summary>
    /// <param name="clip">the clip to be played</param>
    /// <param name="volume">volume to play the clip</param>
    /// <param name="pitch">pitch to play the clip</param>
    public void PlaySE2(AudioClip clip, float volume = 1.0f, float pitch = 1.0f)
    {
        SE2.pitch = pitch;
        SE2.volume = volume;
        SE2.clip = clip;
        SE2.Play();
    }

    /// <summary>
    /// PlayOneShot layers the clip on SE2 without replacing SE2's current clip, volume or pitch.
    /// </summary>
    public void PlaySE3(AudioClip clip, float volume = 1)
    {
        SE2.PlayOneShot(clip, volume);
    }

    /// <summary>
    /// Change the background music.
    /// </summary>
    /// <param name="bgm">Audio clip to play in background</param>
    /// <param name="play">Auto play after setting the music type</param>
    public void ChangeBGM(AudioClip bgm, bool play = true)
    {
        BGM.clip = bgm;
        if (play)
            BGM.Play();
    }

    /// <summary>
    /// Change the background sound.
    /// </summary>
    /// <param name="bgm">Audio clip to play in background</param>
    /// <param name="volume">volume in which the sound will be played</param>
    /// <param name="loop">sound (clip) will be played in loop</param>
    public void PlayBGS(AudioClip bgm, float volume, bool loop)
    {
        BGS.loop = loop;
        BGS.volume = volume;
        BGS.clip = bgm;
        BGS.Play();
    }

    public void PlayJumpSound()
    {
        PlaySE2(JumpSound, 0.7f);
    }

    public void PlayItemSound()
    {
        PlaySE1(ItemSound, 0.2f);
    }

    public void PlayTapSound()
    {
        PlaySE2(TapSound);
    }  
   
    public void PlayPressSound()
    {
        PlaySE2(PressSound);
    }

    public void PlayBladesSound()
    {
        PlaySE2(BladesSound);
    }

    public void PlayComputerSound()
    {
        PlaySE1(ComputerSound);
    }

    public void PlayDeathSound(int type)
    {
        if (type == 1)
            PlaySE1(DeathSound);
        else
            PlaySE1(DeathSound2);
    }

    public void PlayExplosionSound()
    {
        PlaySE2(ExplosionSound, 0.75f);
    }

    public void PlayEarthquakeSound()
    {
        // Quake plays once on BGS, replacing any pause noise.
        PlayBGS(QuakeSound, 0.6f, false);
    }

    /// <summary>
    /// Plays a background noise when the game is paused.
    /// </summary>
    public void PlayBGSNoise()
    {
        // Loops at volume 0.15 until OnLevelStateStarted or OnLevelStateResumed stops BGS.
        PlayBGS(BGSNoise, 0.15f, true);
    }

    /// <summary>
    /// Gets a value indicating whether this audio is enabled.
    /// </summary>
    public bool IsAudioEnabled { get { return isAudioEnabled; } }
    
    /// <summary>
    /// Disables the audio.
    /// </summary>
    public void DisableAudio()
    {
        isAudioEnabled = false;
        // previousVolume is overwritten on every call, so EnableAudio restores the volume seen by
        // the latest DisableAudio.
        previousVolume = AudioListener.volume;
        AudioListener.volume = 0f;
    }

    /// <summary>
    /// Enables the audio.
    /// </summary>
    public void EnableAudio()
    {
        isAudioEnabled = true;
        AudioListener.volume = previousVolume;
    }

    public void SetRandomSong()
    {
        // Random.Range with ints excludes the maximum: 3 songs give index 0, 1 or 2. An empty pool
        // throws IndexOutOfRangeException. The clip is set without playing; OnLevelStateStarted
        // starts it.
        ChangeBGM(SongsPool[Random.Range(0, SongsPool.Length)], false);
    }

    /// <summary>
    /// Plays the correct sound.
    /// </summary>
    /// <param name="sound">The sound.</param>
    public void PlayCorrectSound(SoundType sound)
    {
        // None and any unlisted value play nothing.
        if (sound == SoundType.None)
            return;

        switch (sound)
        {
            case SoundType.Item:
                PlayItemSound();
                break;

            case SoundType.Tap:
                PlayTapSound();
                break;

            case SoundType.Press:
                PlayPressSound();
                break;

            case SoundType.Blades:
                PlayBladesSound();
                break;

            case SoundType.Explosion:
                PlayExplosionSound();
                break;

            case SoundType.Death:
                PlayDeathSound(1);
                break;

            case SoundType.Computer:
                PlayComputerSound();
                break;

            case SoundType.Death2:
                PlayDeathSound(2);
                break;
        }
    }
    
    #endregion
}
