// Stand-in for iTween, the animation plug-in: animations are not played.
using UnityEngine;

public class iTween : MonoBehaviour
{
    public static void Stop(GameObject target) { }
    public static void PunchScale(GameObject target, Vector3 amount, float time) { }
}
