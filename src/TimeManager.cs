/*
 * Keeps three clocks, and updateManager advances all of them. Game time only rises. The countdown
 * fires onCountDownCompleted once when it reaches zero. Slow motion drops Time.timeScale to 0.1,
 * ramps it back up until it nears 1, and then fires onSlowMotionCompleted. getAsStringFormat
 * renders any of these times as minutes and seconds.
 */
using UnityEngine;
using System;

public class TimeManager : GamePlayManager
{
    #region Events

    public delegate void CountDownEventHandler();
    public static event CountDownEventHandler onCountDownCompleted;

    public delegate void SlowMotionEventHandler();
    public static event SlowMotionEventHandler onSlowMotionCompleted;

    #endregion

    #region Variables

    /// <summary>
    /// Scratch fields reused by getAsStringFormat on every call.
    /// </summary>
    private int mySeconds;
    private int myHours;
    private int myMinutes;

    private string mySec;
    private string myMin;
    private string myHou;

    public float gameTime = 0f;
    public float countDownTimer = 0f;

    private float slowMotionTimer = 0f;
    /// <summary>
    /// Tick length for the slow-motion ramp; the per-tick increment in timeScaleNumber itself grows
    /// by 5% each tick.
    /// </summary>
    private const float slowMotionTickTime = 0.001f;
    private float timeScaleNumber = 0f;

    public bool isCountDownActive = false;
    public bool isSlowMotionActive = false;

    #endregion

    #region Updates

    protected override void updateManager()
    {
        updateGameTime();
        updateCountDown();
        updateSlowMotion();
    }

    private void updateGameTime()
    {
        gameTime += Time.deltaTime;
    }

    private void updateCountDown()
    {
        if (isCountDownActive)
        {
            // Time.deltaTime is scaled by Time.timeScale, so the countdown runs slower during slow
            // motion.
            countDownTimer -= Time.deltaTime;

            //countdown completed
            if (countDownTimer <= 0f)
            {
                // Clamped and deactivated before the event, so handlers see zero and can start a
                // new countdown.
                countDownTimer = 0f;
                isCountDownActive = false;

                if (onCountDownCompleted != null)
                    onCountDownCompleted();
            }
        }
    }

    private void updateSlowMotion()
    {
        if (isSlowMotionActive)
        {
            slowMotionTimer += Time.deltaTime;

            // Any frame whose scaled delta exceeds 0.001 advances the ramp once; at 60 fps and
            // scale 0.1, the delta is about 0.0017.
            if (slowMotionTimer > slowMotionTickTime)
            {
                Time.timeScale += timeScaleNumber;
                timeScaleNumber *= 1.05f;

                slowMotionTimer = 0f;
            }

            // With time 1, the increment starts at 0.0025 and grows 5% per tick, so the scale
            // passes 0.95 after about 60 ticks and is then snapped to exactly 1.
            if (Time.timeScale > 0.95f)
            {
                Time.timeScale = 1f;

                slowMotionTimer = 0f;
                isSlowMotionActive = false;

                if (onSlowMotionCompleted != null)
                    onSlowMotionCompleted();
            }
        }
    }

    #endregion

    #region General Methods

    public void startCountDown(float time)
    {
        resetCountDown();

        //check for store purchases
        if (Management.Instance.game.storeManager.getStoreItemClassic(StoreData.Classic.DOUBLE_TIME) != null &&
            Management.Instance.game.storeManager.getStoreItemClassic(StoreData.Classic.DOUBLE_TIME).isBought == true)
        {
            // The DOUBLE_TIME store item multiplies the countdown by 1.5, so 20 seconds becomes
            // 30.
            time *= 1.5f;
            log("Store DOUBLE_TIME bought, countdown time is doubled");
        }
 
        countDownTimer = time;
        isCountDownActive = true;
    }

    public void resetCountDown()
    {
        isCountDownActive = false;
        countDownTimer = 10f;
    }

    public void startSlowMotion(float time)
    {
        resetSlowMotion();

        // A larger time argument gives a smaller increment and a slower ramp back to normal speed.
        this.timeScaleNumber = 0.0025f / time;

        Time.timeScale = 0.1f;
        isSlowMotionActive = true;

    }

    public void resetSlowMotion()
    {
        isSlowMotionActive = false;
        Time.timeScale = 1f;

        slowMotionTimer = 0f;
    }

    #endregion

    #region Getters

    public String getGameTimeAsString()
    {
        return getAsStringFormat(gameTime);
    }

    public string getCountDownAsString()
    {
        return getAsStringFormat(countDownTimer);
    }

    public string getAsStringFormat(float time)
    {
        // Convert.ToInt32 rounds to the nearest whole second rather than truncating. For 3725.6
        // seconds, 3726 gives 1 hour, and the remaining 126 give 2 minutes and 6 seconds. The
        // result is "02:06", because hours are left out of the returned string.
        mySeconds = Convert.ToInt32(time);
        myHours = mySeconds / 3600;
        mySeconds = mySeconds % 3600;
        myMinutes = mySeconds / 60;
        mySeconds = mySeconds % 60;

        mySec = mySeconds.ToString();
        myMin = myMinutes.ToString();
        myHou = myHours.ToString();

        if (myHours < 10)
            myHou = myHou.Insert(0, "0");

        if (myMinutes < 10)
            myMin = myMin.Insert(0, "0");

        if (mySeconds < 10)
            mySec = mySec.Insert(0, "0");

        return myMin + ":" + mySec;
    }

    #endregion

    #region Special Methods

    public override void reset()
    {
        base.reset();

        mySeconds = 0;
        myHours = 0;
        myMinutes = 0;

        mySec = string.Empty;
        myMin = string.Empty;
        myHou = string.Empty;

        gameTime = 0f;
        countDownTimer = 10f;

        slowMotionTimer = 0f;

        isCountDownActive = false;
        isSlowMotionActive = false;
    }

    #endregion

}
