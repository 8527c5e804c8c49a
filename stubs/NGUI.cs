// Stand-in for NGUI, the UI plug-in: widgets, buttons and the helpers the game calls. Nothing is drawn;
// the host reads label texts and sends OnClick, OnPress and OnDrag as NGUI's input does.
using System.Collections.Generic;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    public float alpha = 1f;
    public Vector3 worldCenter { get { return transform.position; } }
}

public class UILabel : UIWidget { public string text = string.Empty; }

public class UISprite : UIWidget
{
    public string spriteName = string.Empty;
    public float fillAmount = 1f;
}

public class UIProgressBar : MonoBehaviour
{
    public float value;
    public void ForceUpdate() { }
}

public class UISlider : UIProgressBar { }

public class UIGrid : MonoBehaviour { public bool repositionNow; }

public class UIScrollView : MonoBehaviour { public void ResetPosition() { } }

/// <summary>A call the scene wires to a button; NGUI's inspector wiring of a public method.</summary>
public class EventDelegate
{
    readonly System.Action callback;
    public EventDelegate(System.Action callback) { this.callback = callback; }
    public void Execute() { callback(); }
}

public class UIButton : MonoBehaviour
{
    public List<EventDelegate> onClick = new List<EventDelegate>();

    void OnClick()
    {
        foreach (EventDelegate d in onClick.ToArray()) d.Execute();
    }
}

public class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);
    public VoidDelegate onClick;

    public static UIEventListener Get(GameObject go)
    {
        UIEventListener listener = go.GetComponent<UIEventListener>();
        return listener != null ? listener : go.AddComponent<UIEventListener>();
    }

    void OnClick()
    {
        if (onClick != null) onClick(gameObject);
    }
}

public class UICamera : MonoBehaviour
{
    public delegate void OnScreenResize();
    public static Vector2 lastTouchPosition;
    public static OnScreenResize onScreenResize;
}

public static class NGUITools
{
    public static void SetActive(GameObject go, bool state)
    {
        if (go != null) go.SetActive(state);
    }

    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        GameObject go = Object.Instantiate(prefab, parent.transform);
        go.layer = parent.layer;
        return go;
    }

    /// <summary>Unparents at once, then destroys.</summary>
    public static void Destroy(Object obj)
    {
        if (obj is GameObject go) go.transform.parent = null;
        Object.Destroy(obj);
    }
}
