// Small working replacement for the iTween plug-in: MoveTo and ScaleTo take an object to the hash's
// position or scale over its time (local when islocal, on unscaled time when ignoretimescale), then
// SendMessage its oncomplete method to the object. Easing is not modelled: every tween is linear.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear, easeInOutBounce }

    private bool scale, local, ignoreTimeScale;
    private Vector3 from, to;
    private float time, elapsed;
    private string onComplete;

    public static void MoveTo(GameObject target, Hashtable args) { Launch(target, args, false, (Vector3)args["position"]); }

    public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, args, true, (Vector3)args["scale"]); }

    private static void Launch(GameObject target, Hashtable args, bool scale, Vector3 to)
    {
        iTween running = target.GetComponent<iTween>();
        if (running != null) Engine.DestroyNow(running);
        iTween tween = target.AddComponent<iTween>();
        tween.scale = scale;
        tween.local = args["islocal"] is bool && (bool)args["islocal"];
        tween.ignoreTimeScale = args["ignoretimescale"] is bool && (bool)args["ignoretimescale"];
        tween.time = args["time"] is float ? (float)args["time"] : 1f;
        tween.onComplete = args["oncomplete"] as string;
        tween.from = tween.Value;
        tween.to = to;
    }

    private Vector3 Value
    {
        get { return scale ? transform.localScale : local ? transform.localPosition : transform.position; }
        set
        {
            if (scale) transform.localScale = value;
            else if (local) transform.localPosition = value;
            else transform.position = value;
        }
    }

    private void Update()
    {
        elapsed += ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
        Value = Vector3.Lerp(from, to, elapsed / time);
        if (elapsed < time) return;
        Destroy(this);
        if (onComplete != null) gameObject.SendMessage(onComplete);
    }
}
