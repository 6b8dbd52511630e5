/*
 * Tracks a paused flag. Pause and Resume return true only when they change it, so a repeated call
 * returns false and does nothing.
 */
using UnityEngine;

namespace Assets.Scripts.Pause
{
    public class PauseObject : MonoBehaviour
    {
        protected bool _isPause;

        public virtual bool Pause()
	    {
		    if(_isPause){
			    return false;
		    }
		    _isPause = true;
		    return true;
	    }
	    public virtual bool Resume(){
		    if(!_isPause){
			    return false;
		    }
		    _isPause = false;
		    return true;
	    }
    }
}
