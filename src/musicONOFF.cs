/*
 * Mutes all audio while enabled and unmutes it when disabled; isSound mirrors this.
 */
using UnityEngine;

public class musicONOFF : MonoBehaviour
{
	public static bool isSound;

	void OnEnable ()
	{
		AudioListener.pause = true;
		isSound = true;
	}
	
	void OnDisable ()
	{
		AudioListener.pause = false;
		isSound = false;
	}
}
