/*
 * Touch steering wheel. Dragging rotates the widget by the change in the touch's angle around the
 * wheel's screen center, clamps the result to plus or minus wheelAngleMax degrees and sends a
 * value between -1 and 1 to vehicle input. After release, updateControl turns the wheel back
 * toward zero each frame. setWheelWidget caches the screen center in setUpInitials, and again once
 * updateControl has run for just over a second after a screen resize, a setUpBeforeRun or a
 * resetContinue.
 */
using UnityEngine;

public class VehicleSteerWheelInput : BtnVehicleControl {
	public Camera camera;
	private bool isReset = true;

	/// <summary>
	/// The value sent to vehicle input is -wheelAngle / wheelAngleMax, so 250 degrees with the
	/// default maximum of 500 gives -0.5.
	/// </summary>
	public float wheelAngleScaledToOne;
	public UIWidget uiWidget;
	private Vector3 wheelCenter;
	private float wheelAngle;
	public float wheelAngleMax = 500f;

	private float wheelNewAngle;
	private float wheelOldAngle;

	public float speedRotateBack = 1000f;

	private bool isPressed = false;
	private bool isBugFixed;
	private float bugFixTimer;
	void Awake(){
		UICamera.onScreenResize += positionChanged;
	}
	void OnDestroy(){
		UICamera.onScreenResize -= positionChanged;
	}
	override protected void updateControl () {
		if (!isPressed && !isReset) {
			resetWheel();
		}
		if(!isBugFixed){
			bugFixTimer += Time.deltaTime;
			if(bugFixTimer>1){
		    	isBugFixed = true;
				bugFixTimer = 0;
				setWheelWidget();
			}
		}
		

	}
	public void setWheelWidget(){
		wheelCenter = camera.WorldToScreenPoint(uiWidget.worldCenter);
	}
	public void positionChanged(){
		isBugFixed = false;
	}
	

	private void OnPress( bool isPressed ) {
		this.isPressed = isPressed;
		// Vector2.Angle is unsigned, from 0 to 180 away from straight up, so OnDrag decides the
		// sign from which side of the center the touch is on.
		wheelOldAngle = Vector2.Angle(Vector2.up,new Vector3(UICamera.lastTouchPosition.x - wheelCenter.x, UICamera.lastTouchPosition.y - wheelCenter.y));
		isReset = false;
		updateWheel ();
	}
	private void updateWheel(){
		Management.Instance.gamePlay.vehicleInput.setSteerWheel(wheelAngleScaledToOne);
	}


	private void OnDrag( Vector2 delta ) {
	
		wheelNewAngle = Vector2.Angle(Vector2.up,new Vector3(UICamera.lastTouchPosition.x - wheelCenter.x, UICamera.lastTouchPosition.y - wheelCenter.y));
		// To the right of center, a growing angle means the touch is moving clockwise, which
		// lowers the Z rotation. For example, a move from 30 to 40 degrees lowers wheelAngle by
		// 10.
		if(UICamera.lastTouchPosition.x > wheelCenter.x){
			wheelAngle -= wheelNewAngle - wheelOldAngle;
		}else{
			wheelAngle += wheelNewAngle - wheelOldAngle;
		}
		if (  wheelAngle > wheelAngleMax) {
			wheelAngle = wheelAngleMax;
		} else if( wheelAngle < -wheelAngleMax){
			wheelAngle = -wheelAngleMax;
		}

		wheelOldAngle = wheelNewAngle;
		transform.rotation = Quaternion.Euler( 0, 0, wheelAngle );

		if (wheelAngle != 0) {
			wheelAngleScaledToOne = -wheelAngle / wheelAngleMax;
		} else {
			wheelAngleScaledToOne = 0;
		}
		updateWheel ();
	}

	private void resetWheel(){
		if (!Mathf.Approximately(0,wheelAngle)) {
			transform.rotation = Quaternion.Euler( 0, 0, wheelAngle );
			
			if (wheelAngle != 0) {
				wheelAngleScaledToOne = -wheelAngle / wheelAngleMax;
			} else {
				wheelAngleScaledToOne = 0;
			}
			// Each frame moves the wheel speedRotateBack * deltaTime degrees toward zero, for
			// example 1000 * 0.016 = 16. If that step would overshoot, the angle snaps to 0 and
			// the method returns without calling updateWheel, so the next call's else branch sends
			// the final zero.
			float step = speedRotateBack * Time.deltaTime;
			
			if (Mathf.Abs(step) > Mathf.Abs (wheelAngle)) {
				
				wheelAngle = 0;
				return;
				
			} else {
				
				if (wheelAngle > 0) {
					wheelAngle -= step;
				} else {
					wheelAngle += step;
				}
			}
		} else {
			
			wheelAngle = 0;
			wheelAngleScaledToOne = 0;
			transform.rotation = Quaternion.Euler( 0, 0, wheelAngle );
			
			if ( wheelAngle != 0) {
				wheelAngleScaledToOne = -wheelAngle /  wheelAngleMax;
			} else {
				wheelAngleScaledToOne = 0f;
			}
			isReset =true;
		}
		updateWheel();
	}
	public override void setUpInitials ()
	{
		setWheelWidget ();
	}
	public override void setUpBeforeRun(){
		bugFixTimer = 0f;
		isBugFixed = false;
	}
	protected override void resetContinue ()
	{
		wheelAngleScaledToOne = 0;
		wheelAngle = 0;
		wheelOldAngle = 0;
		// Clearing isReset makes the next unpressed updateControl run resetWheel, which at angle
		// zero pushes a zero steer and marks the wheel as reset.
		isReset = false;
		isPressed = false;
		isBugFixed = false;
		bugFixTimer = 0f;
	}
	private void log(string info){

	}
}
