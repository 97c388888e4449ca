/*
 * Plays named one-shot sounds from one persistent object. Awake keeps the first instance as the
 * static instance across scene loads and destroys any later duplicate. Play looks the name up in
 * sounds and plays that clip on the object's AudioSource.
 */
using UnityEngine;

/// <summary>
/// Plays the game's sounds by name on its AudioSource. Kept across scenes.
/// </summary>
public class AudioManager : MonoBehaviour
{
    [System.Serializable]
    public class Sound
    {
        public string name;
        public AudioClip clip;
    }

    public static AudioManager instance;

    public Sound[] sounds;

    void Awake()
    {
        if (instance == null)
        {
            instance = this;
            DontDestroyOnLoad(gameObject);
        }
        else if (instance != this)
        {
            Destroy(gameObject);
        }
    }

    public void Play(string name)
    {
        // The first entry with that name is used; an unknown name only logs a warning.
        Sound sound = System.Array.Find(sounds, s => s.name == name);
        if (sound == null)
        {
            Debug.LogWarning("Sound: " + name + " not found!");
            return;
        }
        GetComponent<AudioSource>().PlayOneShot(sound.clip);
    }
}
