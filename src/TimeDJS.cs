/*
 * Draws a minutes:seconds countdown with four digit images and signals the last ten seconds.
 * SetSecond receives the seconds left. During the final ten seconds it sets canWar and starts the
 * hurry music once, and at zero it plays the time-out sound. Update blinks LeftWar while canWar is
 * set, and stops and restarts the hurry music as the PauseObject pause state changes. playOneAudio
 * is shared state: it becomes 1 when the hurry music starts and goes back to 0 once the time-out
 * sound plays.
 */
using UnityEngine;
using UnityEngine.UI;
using Assets.Scripts.Pause;

public class TimeDJS : PauseObject 
{

    public Image Fen1;
    public Image Fen2;
    public Image Miao1;
    public Image Miao2;
    public Sprite[] numberSprite = new Sprite[10];
    bool canWar =false;
    public GameObject LeftWar;
    int playOneAudio = 0;
    float waitTime = 0;
    int stop = 0;


    public void SetSecond(int seconds)
    {
        // For 75 seconds, fen is 1 and miao is 15, which is shown as 01:15.
        int fen = seconds / 60;
        int miao = seconds - (fen * 60);
        // Negative input, or 60 minutes or more, leaves the display and the audio unchanged.
        if (fen < 60 && fen >= 0 && miao >= 0)
        {
            string f = fen + "";
            string m = miao + "";
            // The time-out sound plays only if the hurry phase began first. At zero the else
            // branch below also runs, which hides LeftWar and stops the hurry music.
            if (fen == 0 && miao == 0 )
            {
                if(playOneAudio == 1)
                {
                    playOneAudio = 0;
                    AudioManager.Current.PlaySound((int)SceneAudio.TimeOut);
                    
                }
            }

            if (fen == 0 && miao <= 10 && miao > 0)
            {
                canWar = true;
                if (playOneAudio == 0)
                {
                    playOneAudio = 1;
                    AudioManager.Current.PlayMusic(Config.MusicHurryPath, true);
                }
            }
            else
            {
                canWar = false;
                LeftWar.SetActive(canWar);
                AudioManager.Current.StopHurryUpMusic(Config.MusicHurryPath);
            }
            if (f.Length == 0)
            {
                Fen1.sprite = Fen2.sprite = numberSprite[0];
            }
            else if (f.Length == 1)
            {
                // A single-digit minute value is padded with a leading zero image, so 5 is shown
                // as 0 and 5.
                Fen1.sprite = numberSprite[0];
                Fen2.sprite = numberSprite[int.Parse(f)];
            }
            else
            {
                Fen1.sprite = numberSprite[int.Parse(f[0] + "")];
                Fen2.sprite = numberSprite[int.Parse(f[1] + "")];
            }

            if (m.Length == 1)
            {
                Miao1.sprite = numberSprite[0];
                Miao2.sprite = numberSprite[int.Parse(m[0] +"")];
            }
            else
            {
                Miao1.sprite = numberSprite[int.Parse(m[0] + "")];
                Miao2.sprite = numberSprite[int.Parse(m[1] + "")];
            }
        }
    }

    void Update()
    {
        if (canWar)
        {
            if (_isPause)
            {
                if (stop == 0)
                {
                    stop = 1;
                    AudioManager.Current.StopHurryUpMusic(Config.MusicHurryPath);
                }
            }
            else if (stop == 1)
            {
                stop = 0;
                AudioManager.Current.PlayMusic(Config.MusicHurryPath, true);
            }
            waitTime += Time.deltaTime;
            // Each toggle comes after more than 0.2 s, so a full on-and-off blink takes about 0.4
            // s.
            if (waitTime > 0.2f)
            {
                waitTime = 0;
                LeftWar.SetActive(!LeftWar.activeSelf);
            }
        }
    }
}
