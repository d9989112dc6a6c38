/*
 * On each mouse-button-0 press, it raycasts at the pointer. While the game runs, a hit circle is
 * toggled, its ID is added to or removed from the player's selection, and feedback plays.
 * GameManager then checks the selection.
 */
using UnityEngine;
using MoreMountains.NiceVibrations;


public class TouchManager : MonoBehaviour {

	[SerializeField]
	private Object touchIndicator_Prefab;

	void Update () {	
		
		if (Input.GetMouseButtonDown (0)) {

			DetectHit();

			// This runs on every press, even when nothing was hit or the game is not running.
			GameManager.instance.UpdateGameState();

		}
	}

	private void DetectHit(){

		Vector3 MousePos = Input.mousePosition;

		Vector3 worldPoint = Camera.main.ScreenToWorldPoint (MousePos);

		// Zeroing z places the ray origin on the 2D plane regardless of the camera's depth.
		worldPoint.z = 0;

		RaycastHit2D hitObject = Physics2D.Raycast(worldPoint, transform.forward);

		if (hitObject.collider != null && GameManager.instance.GameStarted() ) {

			MMVibrationManager.Haptic (HapticTypes.Selection);
			
			Instantiate(touchIndicator_Prefab, worldPoint, Quaternion.Euler(0,0,0));
			StartCoroutine(EffectController.TouchEffect());

			Circle circle = hitObject.transform.gameObject.GetComponent<Circle> ();

			circle.SwitchStatus ();

			if(circle.status == CircleStatus.active){
				
				PatternGenerator.instance.userPattern.Add (circle.circleID);

			}else{
				// List.Remove drops only the first matching ID.
				PatternGenerator.instance.userPattern.Remove (circle.circleID);
			}


		}
	}
}
