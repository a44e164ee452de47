/*
 * Maps each game event to a clip set in the Inspector and passes that clip to
 * AudioManager.Instance.PlaySFX. Callers reach it through the static Instance, which is set in
 * Awake, so calls made before this object has woken find no instance. Every method,
 * PlayBackgroundMusic included, goes through the same PlaySFX call.
 */
using Managers.Audio;
using UnityEngine;

/// <summary>
/// Thin facade over AudioManager.
/// </summary>
public class AudioPlayer : MonoBehaviour
{
    /// <summary>
    /// Set in Awake without checking for an existing value, so if two AudioPlayers exist, whichever
    /// wakes last is used.
    /// </summary>
    public static AudioPlayer Instance;

    /// <summary>
    /// Each clip field is assigned in the Inspector. A field left empty is passed to PlaySFX as
    /// null, and the result then depends on AudioManager.
    /// </summary>
    [SerializeField] private AudioClip _backgroundMusic;
    [SerializeField] private AudioClip _building;
    [SerializeField] private AudioClip _chickenCollect;
    [SerializeField] private AudioClip _click;
    [SerializeField] private AudioClip _ppldied;
    [SerializeField] private AudioClip _gameOver;
    [SerializeField] private AudioClip _houseDestroy;
    [SerializeField] private AudioClip _lvlUp;
    [SerializeField] private AudioClip _plant;
    [SerializeField] private AudioClip _sandstorm;
    [SerializeField] private AudioClip _treecoll;
    [SerializeField] private AudioClip _water;
    [SerializeField] private AudioClip _seed;

    private void Awake()
    {
        Instance = this;
    }
    
    public void PlayBackgroundMusic()
    {
        // Background music goes through PlaySFX like the effects below, not through a separate
        // music call.
        AudioManager.Instance.PlaySFX(_backgroundMusic);
    }
    
    public void PlayBuilding()
    {
        AudioManager.Instance.PlaySFX(_building);
    }

    public void PlayChickenCollect()
    {
        AudioManager.Instance.PlaySFX(_chickenCollect);
    }

    public void PlayClick()
    {
        AudioManager.Instance.PlaySFX(_click);
    }

    public void PlayGameOver()
    {
        AudioManager.Instance.PlaySFX(_gameOver);
    }
    
    public void PlayHouseDestroy()
    {
        AudioManager.Instance.PlaySFX(_houseDestroy);
    }
    
    public void PlayPeopleDied()
    {
        // Plays the clip stored in _ppldied.
        AudioManager.Instance.PlaySFX(_ppldied);
    }
    
    public void PlayLvlUp()
    {
        AudioManager.Instance.PlaySFX(_lvlUp);
    }

    public void PlayPlant()
    {
        AudioManager.Instance.PlaySFX(_plant);
    }
    
    public void PlaySandstorm()
    {
        AudioManager.Instance.PlaySFX(_sandstorm);
    }
    
    public void PlayTreecoll()
    {
        // Plays the clip stored in _treecoll.
        AudioManager.Instance.PlaySFX(_treecoll);
    }
    
    public void PlayWater()
    {
        AudioManager.Instance.PlaySFX(_water);
    }
    
    public void PlaySeed()
    {
        AudioManager.Instance.PlaySFX(_seed);
    }
}
