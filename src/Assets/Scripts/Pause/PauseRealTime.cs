/*
 * Provides a clock that ignores Time.timeScale. The first read of time or deltaTime creates a
 * persistent object, and its LateUpdate samples realtimeSinceStartup each frame. Reads return the
 * latest sample, which is zero until that object runs.
 */
using UnityEngine;

namespace Assets.Scripts.Pause
{
    public class PauseRealTime : MonoBehaviour {
 

	    private static float _curPointTime;
	    private static float _lastPointTime;
	    private static float _deltaTime = 0f;
	    private static bool _isInstance = false;

	    public static float time{
		    get{
			    if(!_isInstance){
				    Instance();
			    }
			    return _curPointTime;
		    }
	    }
	    public static float deltaTime{
		    get{
			    if(!_isInstance){
				    Instance();
			    }
			    return PauseRealTime._deltaTime;
		    }
	    }

	    private static void Instance(){
		    _isInstance = true;
		    GameObject gameObj = new GameObject("Pause Real Time");
		    gameObj.AddComponent<PauseRealTime>();
		    DontDestroyOnLoad(gameObj);
	    }

	    void Start () {
            _curPointTime = Time.realtimeSinceStartup;
	    }

	    void LateUpdate () {
            _lastPointTime = _curPointTime;
            _curPointTime  = Time.realtimeSinceStartup;
            // Elapsed real time is scaled by 0.85: samples of 10.00 and 10.02 give 0.02 × 0.85 =
            // 0.017.
            _deltaTime = (_curPointTime - _lastPointTime) * 0.85f;
            _curPointTime  = Time.realtimeSinceStartup;
	    }

    }
}
