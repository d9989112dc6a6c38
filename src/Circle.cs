/*
 * Two-state circle whose status and SpriteRenderer sprite flip together between active and
 * inactive images. PatternGenerator assigns circleID and resets it, and TouchManager toggles it on
 * a tap.
 */
using UnityEngine;

public enum CircleStatus
{
	active,
	inActive
}
public class Circle : MonoBehaviour {

	public static Circle instance;

	public int circleID;

	public CircleStatus status;

	[SerializeField]
	private Sprite circleActiveSprite, 
	circleInActiveSprite;


	// Use this for initialization
	void Start () {

		// Every Circle overwrites this static field, so it ends up pointing at whichever Circle's
		// Start ran last.
		instance = this;

		// Only the status is set here; the sprite keeps its scene image until ResetCircle or
		// SwitchStatus runs.
		status = CircleStatus.inActive;

	}

	public void SwitchStatus(){

		if (status == CircleStatus.active) {

			status = CircleStatus.inActive;
			gameObject.GetComponent<SpriteRenderer> ().sprite = circleInActiveSprite;

		}else{

			status = CircleStatus.active;
			gameObject.GetComponent<SpriteRenderer> ().sprite = circleActiveSprite;
		}

	}

	public void ResetCircle(){

		status = CircleStatus.inActive;
		gameObject.GetComponent<SpriteRenderer> ().sprite = circleInActiveSprite;
	}

}
