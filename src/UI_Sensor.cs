/*
 * Icon for one parking sensor, with a colliding and a not-colliding sprite. reset hides both,
 * useSensor shows the not-colliding one, and setColliding swaps them only when the collision state
 * changes, tracked in lastTimeCollided.
 */
using UnityEngine;

public class UI_Sensor : MonoBehaviour {
	public ParkSensor.Sensor parkSensor;
	public UISprite spriteNotColliding;
	public UISprite spriteColliding;
	public bool lastTimeCollided = false;
	
	public void useSensor(){
		NGUITools.SetActive(spriteColliding.gameObject,false);
		NGUITools.SetActive(spriteNotColliding.gameObject,true);
		lastTimeCollided = false;
	}

	/// <summary>
	/// After reset, setColliding(false) shows nothing, because lastTimeCollided is already false;
	/// only useSensor or a true value makes a sprite visible again.
	/// </summary>
	public void setColliding(bool colliding){
		if (colliding) {
			if(!lastTimeCollided)
			{
				NGUITools.SetActive(spriteColliding.gameObject,true);
				NGUITools.SetActive(spriteNotColliding.gameObject,false);
				lastTimeCollided = true;
			}
		}else if(lastTimeCollided){
			NGUITools.SetActive(spriteColliding.gameObject,false);
			NGUITools.SetActive(spriteNotColliding.gameObject,true);
			lastTimeCollided = false;
			
		}		
	}
	public void reset(){
		NGUITools.SetActive(spriteColliding.gameObject,false);
		NGUITools.SetActive(spriteNotColliding.gameObject,false);
		lastTimeCollided = false;
	}
}
