/*
 * Shows or hides a loading overlay whose image spins while it is shown. Start stores the component
 * in Instance, keeps it across scene loads and hides the overlay.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LoadingPage : MonoBehaviour
{

    public static LoadingPage Instance;


    public GameObject LoadingItem;
    public Image RotateItem;

    public int speed = 50;
    public bool rotate = false;

	// Use this for initialization
	void Start () {
        Instance = this;
        DontDestroyOnLoad(this);
        Show(false);
	}
	
    public void Show(bool show)
    {
        rotate = show;
        LoadingItem.gameObject.SetActive(show);
    }

	// Update is called once per frame
	void Update () {
		if(rotate)
        {
           // The turn is per frame, so the spin rate follows the frame rate: speed 50 at 60 fps
           // gives 3000 degrees a second.
           RotateItem.transform.Rotate(new Vector3(0, 0, speed));
        }
	}
}
