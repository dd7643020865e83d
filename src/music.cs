/*
 * Plays background tracks in random order. Each frame Update checks the AudioSource, and when
 * nothing is playing changeMusic picks a title different from the previous one, loads the clip
 * from Resources under that title and plays it. The title is then shown by restarting the
 * MusicTitle object.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class music : MonoBehaviour
{
    public bool isMenu;
    public AudioClip audioFile;
    int prevSong, nextSong;
    public GameObject MusicTitle;

    public Text MusicTitleText;

    string[] musicNames = {"7Nap - Az utolso", "7Nap - Boldog boldogtalan", "7Nap - Paratlan", "7Nap - Regen regen", "7Nap - Rejtelem",
    "Camilla North Jens East - Invisible", "Paris Solemn - IN"};

    string[] musicNames_menu = {"7Nap - Az utolso", "7Nap - Boldog boldogtalan", "7Nap - Paratlan", "7Nap - Regen regen", "7Nap - Rejtelem",
    "Camilla North Jens East - Invisible", "Paris Solemn - IN"};

    bool isReady = true;

    void Awake()
    {
        // Scene build index 1 uses the menu track list.
        if(SceneManager.GetActiveScene().buildIndex == 1)
        {
            musicNames = musicNames_menu;
        }
    }
    void changeMusic()
    {
        // Draws again until the pick differs from prevSong. prevSong starts at 0, so the first
        // track is never index 0.
        do
        {
            nextSong = Random.Range(0, musicNames.Length);
        }
        while (nextSong == prevSong);

        prevSong = nextSong;

        if (!isMenu)
        {
            audioFile = Resources.Load(musicNames[nextSong], typeof(AudioClip)) as AudioClip;
        }
        else if (isMenu)
        {
            audioFile = Resources.Load(musicNames[nextSong], typeof(AudioClip)) as AudioClip;
        }

        GetComponent<AudioSource>().clip = audioFile;
        GetComponent<AudioSource>().Play();

        MusicTitleText.text = musicNames[nextSong];
        // Switching the object off and on again re-fires its enable, restarting the title display
        // for each new track.
        MusicTitle.SetActive(false);
        MusicTitle.SetActive(true);
    }
    void Update()
    {
        if (GetComponent<AudioSource>().isPlaying == false)
        {
            changeMusic();
        }
    }
}
