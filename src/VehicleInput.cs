/*
 * Turns touch-button and slider input into brake, throttle and steering values on the selected
 * vehicle at each update. Controls write raw values (steerInput, motorInput, brakeInput and the
 * pressing flags) through the setters and public fields. updateManager then smooths steering
 * according to the control setting and computes brake before motor, so the gas slider logic can
 * override the brake. Last, it pushes the results to the vehicle, with throttle negated in reverse
 * gear. setUpBeforeRun reloads the control and hand settings and re-arms every button, while reset
 * clears all raw and final values.
 */
using UnityEngine;

public class VehicleInput : InputGamePlayManager
{
    public SettingsData.HandMain handMain;
    public SettingsData.VehicleControl vehicleControl = SettingsData.VehicleControl.ARROW;
    
    public BtnVehicleControl[] btnVehicleControls;


    public enum MotorType
    {
        NONE,
        USER_CONTROLLED,
        GAS_SLIDER,
        NON_STOP
    }

    public enum GearType
    {
        AUTO,
        MANUAL
    }



    public float previousMotorInput = 0;

    public bool isSliderGoingUp = false;
    public bool isDirectionChanged = false;

    public float steerInput = 0;
    public float steerInputFinal = 0;
    public bool isButtonLeftPressing = false;
    public bool isButtonRightPressing = false;

    public float motorInput = 0;
    public float motorInputFinal = 0;
    public float tmpMotorInputFinal = 0;

    public bool isButtonGasPressing = false;
    public bool isButtonReversePressing = false;
    public MotorType motorType = MotorType.GAS_SLIDER;
    public GearType gearType = GearType.MANUAL;
    public bool gearForward = true;
    /// <summary>
    /// This is the sign of the current gear: +1 forward or -1 reverse. It is multiplied with
    /// vehicle speed, so a negative product means the car is moving against the selected gear.
    /// </summary>
    float gearFactor = 1;

    public float brakeInput = 0;
    public float breakInputFinal = 0;
    public bool isButtonBreakPressing = false;
    public float steerSpeed = 3f;
    public float motorSpeed = 3f;

    public override void setUpInitials()
    {
        for (int i = 0; i < btnVehicleControls.Length; i++)
        {
            btnVehicleControls[i].setUpInitials();
        }
    }


    protected override void setUpBeforeRun()
    {
        log("1");
        vehicleControl = DataCenter.Instance.settingData.vehicleControl;
        handMain = DataCenter.Instance.settingData.handMain;
        for (int i = 0; i < btnVehicleControls.Length; i++)
        {
            btnVehicleControls[i].reset();
            btnVehicleControls[i].setUpBeforeRun();
            btnVehicleControls[i].isActive = true;
        }
    }

    protected override void updateManager()
    {

        if (vehicleControl == SettingsData.VehicleControl.WHEEL)
        {
            // In wheel mode the raw steer value is used as it is, while arrow mode ramps toward
            // it. Any other control setting leaves steering untouched.
            updateWheelControl();
        }
        else if (vehicleControl == SettingsData.VehicleControl.ARROW)
        {
            updateArrowControl();
        }



        // Order matters. updateBreak first sets breakInputFinal from the button, then updateMotor
        // in slider mode may raise it for coasting or idle. Only afterwards are the values sent to
        // the vehicle.
        updateBreak();
        updateMotor();
        updateFinalCalculations();

    }


    public void updateWheelControl()
    {
       steerInputFinal = steerInput;
    }






    public void updateArrowControl()
    {
        // Releasing both arrow buttons zeroes the raw input, which switches to the
        // return-to-centre branch below.
        if (!isButtonLeftPressing && !isButtonRightPressing)
        {
            steerInput = 0;
        }


    if (steerInput != 0)
        {

            // Steering ramps at steerSpeed per second and is clamped to [-1, 1]. With steerSpeed
            // 3, deltaTime 0.02 and input 1, each frame adds 0.06, so full lock takes about 17
            // frames.
            steerInputFinal += steerSpeed * Time.deltaTime * steerInput;
            if (steerInputFinal >= 1)
            {
                steerInputFinal = 1;
            }
            else if (steerInputFinal <= -1)
            {
                steerInputFinal = -1;
            }
        }
        else
        {
            if (steerInputFinal != 0)
            {
                if (steerInputFinal > 0)
                {


                    // Steering returns to centre at twice the steer speed and snaps to 0 once
                    // inside 0.1, so it settles at exactly zero instead of flipping sign each
                    // frame. For example, 0.15 minus 0.12 gives 0.03, which snaps to 0.
                    steerInputFinal -= steerSpeed * 2 * Time.deltaTime;


                    if (steerInputFinal < 0.1f)
                    {

                        steerInputFinal = 0;
                    }
                }
                else
                {


                    steerInputFinal += steerSpeed * 2 * Time.deltaTime;

                    if (steerInputFinal > -0.1f)
                    {
                        steerInputFinal = 0;
                    }
                }
            }
        }
    }

    public void updateTiltControl()
    {

    }


    public void updateMotor()
    {
        if (!isButtonGasPressing && !isButtonReversePressing)
        {
            motorInput = 0;
        }


        // NON_STOP pins the throttle at full regardless of buttons. NONE matches no branch and
        // leaves motorInputFinal at its last value.
        if (motorType == MotorType.NON_STOP)
        {
            motorInputFinal = 1;
        }
        else
        {
            if (motorType == MotorType.USER_CONTROLLED)
            {
                if (motorInput != 0)
                {

                    // This uses the same ramp-and-recentre scheme as arrow steering, with
                    // motorSpeed.
                    motorInputFinal += motorSpeed * Time.deltaTime * motorInput;
                    log("MIF: " + motorInputFinal);
                    if (motorInputFinal >= 1)
                    {
                        motorInputFinal = 1;
                    }
                    else if (motorInputFinal <= -1)
                    {
                        motorInputFinal = -1;
                    }
                }
                else
                {
                    if (motorInputFinal != 0)
                    {
                        if (motorInputFinal > 0)
                        {


                            motorInputFinal -= motorSpeed * 2 * Time.deltaTime;


                            if (motorInputFinal < 0.1f)
                            {

                                motorInputFinal = 0;
                            }
                        }
                        else
                        {


                            motorInputFinal += motorSpeed * 2 * Time.deltaTime;

                            if (motorInputFinal > -0.1f)
                            {
                                motorInputFinal = 0;
                            }
                        }
                    }
                }
            }
            else
            {
                if (motorType == MotorType.GAS_SLIDER)
                {
                    if (!gearForward)
                    {
                        gearFactor = -1;
                    }
                    else
                    {
                        gearFactor = 1;
                    }

                    
                    // A changed slider value sets isSliderGoingUp to whether the slider moved up.
                    // An unchanged value keeps the last direction.
                    if (previousMotorInput != motorInput)
                    {
                        isDirectionChanged = true;
                    }



                    if (isDirectionChanged)
                    {
                        if (motorInput > previousMotorInput)
                        {
                            isSliderGoingUp = true;
                            isDirectionChanged = false;
                        }
                        if (motorInput < previousMotorInput)
                        {
                            isSliderGoingUp = false;
                            isDirectionChanged = false;
                        }
                    }




                    if (isSliderGoingUp)
                    {
                        // Going up, the top 15% of travel gives full throttle, and below that the
                        // throttle is a quarter of the slider value; for example, 0.6 gives 0.15
                        // and 0.9 gives 1.
                        if (motorInput > 0.85f )
                        {
                            motorInputFinal = 1;
                        }
                        else
                        {
                            motorInputFinal = motorInput / 4;
                        }
                    }
                    else
                    {
                        // Moving down applies a gentle counter-throttle that is strongest near the
                        // bottom; for example, 0.5 gives -0.15 and 0 gives -0.3. It also adds a
                        // light 0.1 brake when the brake button is up.
                        motorInputFinal = (1 - motorInput) * -0.3f;

                        if (!isButtonBreakPressing)
                        {
                            breakInputFinal = 0.1f;
                        }

                        // Once the vehicle moves against the gear, the counter-throttle is
                        // dropped, so it slows the car without driving it the other way.
                        if (Management.Instance.game.vehicleManagerAdapter.selectedVehicle.speed * gearFactor < 0)
                        {
                            motorInputFinal = 0;
                        }
                    }


                    // With the slider at rest and the car still or moving with the gear, a 0.3
                    // holding brake applies unless the player brakes manually. This overrides the
                    // 0.1 brake set above.
                    if (motorInput == 0 && Management.Instance.game.vehicleManagerAdapter.selectedVehicle.speed * gearFactor >= 0 && !isButtonBreakPressing)
                    {
                        breakInputFinal = 0.3f;
                    }
                    previousMotorInput = motorInput;




                }
            }



        }

    }




    public void updateBreak()
    {
        if (!isButtonBreakPressing)
        {
            breakInputFinal = 0;
        }
        else
        {
            breakInputFinal = brakeInput;
        }
    }



    public void updateFinalCalculations()
    {
        tmpMotorInputFinal = motorInputFinal;
        if (!gearForward)
        {

            // Reverse gear flips the throttle sign on a copy, so motorInputFinal keeps its
            // forward-sense value for the next frame's ramp.
            tmpMotorInputFinal = -tmpMotorInputFinal;
        }

        Management.Instance.game.vehicleManagerAdapter.selectedVehicle.brakeInput = breakInputFinal;
        Management.Instance.game.vehicleManagerAdapter.selectedVehicle.throttleInput = tmpMotorInputFinal;
        Management.Instance.game.vehicleManagerAdapter.selectedVehicle.steerInput = steerInputFinal;


    }



    public void setMotorEngine(float value)
    {
        motorInput = value;
    }

    public void setSteerWheel(float value)
    {
        steerInput = value;
    }

    public void setHandBrake(float value)
    {
        brakeInput = value;
    }



    public override void reset()
    {
        steerInput = 0;
        steerInputFinal = 0;
        isButtonLeftPressing = false;
        isButtonRightPressing = false;
        motorInput = 0;
        motorInputFinal = 0;
        isButtonGasPressing = false;
        isButtonReversePressing = false;

        previousMotorInput = 0;
        isSliderGoingUp = false;
        isDirectionChanged = false;
        gearForward = true;

        brakeInput = 0;
        breakInputFinal = 0;
        isButtonBreakPressing = false;

    }

}
