/*
 * Keeps one music object alive across scene loads and removes it once a scene with build index
 * above 3 is loaded.
 */
using UnityEngine;

public class MusicManager : MonoBehaviour
{
    public MusicManager()
    {

    }
    private static MusicManager instance = null;
    public static MusicManager Instance
    {
        get { return instance; }
    }
    void Awake()
    {
        AudioListener.pause = false;
        // A later copy destroys itself before DontDestroyOnLoad is reached, leaving the first
        // instance in place.
        if (instance != null && instance != this)
        {
            Destroy(this.gameObject);
            return;
        }
        else
        {
            instance = this;
        }
        DontDestroyOnLoad(this.gameObject);
    }

    void Update()
    {
        if (Application.loadedLevel > 3)
            Destroy(this.gameObject);
        else
            return;
    }
}
