/*
 * Freezes scaled game time and tells every PauseObject found in the scene to pause. Resume sets
 * the time scale to 1 and resumes only those objects from the last Pause that still exist.
 */
using UnityEngine;

namespace Assets.Scripts.Pause
{
    public class PauseController : MonoBehaviour {
	
	    private static PauseObject[] _pauseObjects = null;
	  
	    public static void Pause()
	    {
		    Time.timeScale = 0;
		    _pauseObjects = GameObject.FindObjectsOfType<PauseObject>();
		    foreach(PauseObject pauseObject in _pauseObjects){
			    pauseObject.Pause();
		    }
	    }
	    public static void Resume(){
		    Time.timeScale = 1;
		    if(_pauseObjects == null){
			     return;
		    }
		    foreach(PauseObject pauseObject in _pauseObjects){
			    if(pauseObject != null){
				    pauseObject.Resume();
			    }
		    }
	    }
    }
}
