/*
 * Spins its object about y at 360 degrees per second, one full turn each second.
 */
using UnityEngine;

[System.Serializable]
public class Girar : MonoBehaviour {

	public virtual void  Start (){}
	
	public virtual void  Update (){
	
		float rot = transform.eulerAngles.y  + 360 * Time.deltaTime;
		Vector3 euler = transform.eulerAngles;
		euler.y = rot;
		transform.eulerAngles = euler;
	}
}
