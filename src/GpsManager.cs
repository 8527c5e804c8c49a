/*
 * Shows a guidance arrow that hovers distanceY above the player and points at a target while GPS
 * is active. startGps and stopGps switch the arrow and the target together, and reset also hides
 * the arrow.
 */
using UnityEngine;

public class GpsManager : GamePlayManager
{
    public bool isGpsActive;

    private Transform target;
    public Transform player;
    public Transform arrow;
    public GameObject arrowMesh;

    public float distanceY = 2f;

    #region SetUpInitals

    public override void setUpInitials()
    {
        setActiveArrow(false);
    }

    #endregion

    #region Updates

    /// <summary>
    /// Each update re-aims the arrow at the target and moves it back above the player; either step
    /// is skipped while its transform is missing.
    /// </summary>
    protected override void updateManager()
    {
        if (isGpsActive)
        {
            if (target != null)
                arrow.transform.LookAt(target.position);

            if (player != null)
                arrow.transform.position = new Vector3(player.position.x, player.position.y + distanceY, player.position.z);

        }
    }

    #endregion

    #region Public Methods

    public void startGps(GameObject target)
    {
        // A null target leaves the GPS state unchanged and only logs.
        if (target != null)
        {
            this.target = target.transform;
            setActiveArrow(true);
            isGpsActive = true;
            log("GPS started, selected player: " + player.gameObject.name);
            log("GPS started, targeting object: " + target.gameObject.name);
        }
        else
        {
            log("There is no target to look");
        }
    }

    public void stopGps()
    {
        isGpsActive = false;
        target = null;

        setActiveArrow(false);
        log("GPS stopped");
    }

    #endregion

    #region Private Methods

    private void setActiveArrow(bool active)
    {
        arrow.gameObject.SetActive(active);
    }

    #endregion

    #region Special Methods

    public void setGpsColor(float r, float g, float b)
    {
        // Reading Renderer.material gives this renderer its own material instance, so the colour
        // change affects only this arrow.
        arrowMesh.gameObject.GetComponent<Renderer>().material.color = ColorPicker.getColorFrom255(r, g, b);
    }

    public override void reset()
    {
        base.reset();

        target = null;
        setActiveArrow(false);
    }

    #endregion
}
