/*
 * Turns the park object's per-frame sensor state into a completed park. The vehicle must stay
 * perfectly parked for longer than parkTime seconds. The static onParkCompleted event then fires
 * once, and not again until reset.
 */
using UnityEngine;

public class ParkManager : GamePlayManager
{
    //Events
    public delegate void ParkManagerEventParkCompleted();
    public static event ParkManagerEventParkCompleted onParkCompleted;

    public float timer;
    public float parkTime = 3f;
    public float progress;

    #region Variables

    public ParkObject parkObject;

    public bool parking;
    public bool parkedPerfect;
    public bool isParkCompleted;

    #endregion

    #region Updates

    protected override void updateManager()
    {
        parking = parkObject.parking;
        parkedPerfect = parkObject.parkedPerfect;

        // Computed before the timer advances, so it shows the previous frame's share; for example,
        // 1.5 of 3 seconds gives 0.5.
        progress = timer / parkTime;

        if (parkedPerfect && !isParkCompleted)
        {
            timer += Time.deltaTime;

            if (timer > parkTime)
            {
                parkCompleted();
                timer = 0f;
            }
        }
        else
        {
            // Any frame out of perfect position restarts the wait from zero.
            timer = 0f;
        }

    }

    #endregion

    #region EventInvokes

    public void parkCompleted()
    {
        this.isParkCompleted = true;

        log("Park completed");

        if (onParkCompleted != null)
            onParkCompleted();
    }

    #endregion

    #region Special Methods

    public override void reset()
    {
        timer = 0f;
        parkObject.reset();
        this.parking = false;
        this.parkedPerfect = false;
        this.isParkCompleted = false;
    }

    #endregion

}
