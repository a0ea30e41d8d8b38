/*
 * Holds inspector-assigned AudioSources for music and sound effects, with one public method per
 * sound for other scripts to call. Each method with a body plays its source only when a clip is
 * assigned, and AudioSource.Play restarts a sound that is already playing.
 */
using UnityEngine;

public class AudioController : MonoBehaviour {

	public AudioSource mainMenuthemeAudiosource;
	public AudioSource level1MusicAudiosource;
	public AudioSource level2MusicAudiosource;
	public AudioSource level3MusicAudiosource;
	public AudioSource attackAudioSource;
	public AudioSource lenzoHurtAudioSource;
	public AudioSource SFX_EatingCandy;
	public AudioSource SFX_LenzoDrop;
	public AudioSource SFX_UnlockNotification;
	public AudioSource SFX_LenzoDiedLaugh;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void Music_PlayMainMenuMusictheme()
	{
	}

	public void Music_PlayLevel1Musictheme()
	{
	}

	public void Music_PlayLevel2Musictheme()
	{
	}
	
	public void Music_PlayLevel3Musictheme()
	{
	}

	public void SFX_PlayLenzoHitsEnemy()
	{
		
	}

	public void SFX_PlayEnemyHitsLenzo()
	{

	}

	public void SFX_PlayLenzoCollectedCandy()
	{
		
	}
	
	public void SFX_PlayLenzoUnlockedCostume()
	{
		// Play new costume noise
		if(SFX_UnlockNotification.clip != null)
		{
			SFX_UnlockNotification.Play();
		}
	}

	public void SFX_PlayLenzoDiedLaugh()
	{
		if(SFX_LenzoDiedLaugh.clip != null)
		{
			SFX_LenzoDiedLaugh.Play();
		}
	}

	public void SFX_PlayCandyEaten()
	{
		if(SFX_EatingCandy.clip != null)
		{
			SFX_EatingCandy.Play();
		}
	}
	
	public void SFX_PlayLenzoDrop()
	{
		if(SFX_LenzoDrop.clip != null)
		{
			SFX_LenzoDrop.Play();
		}
	}
}
