/*
 * Builds the target pattern the player must reproduce and checks the player's selection against
 * it. Each round it resets all circles, clears both lists, shuffles displayCircles and lights a
 * random-length prefix of them, storing their circleIDs in pattern. TouchManager adds and removes
 * IDs in userPattern, and GameManager calls CheckPattern.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class PatternGenerator : MonoBehaviour {


	public static PatternGenerator instance;

	public List<int> userPattern, pattern;

	[SerializeField]
	private GameObject[] interactableCircles, displayCircles;

	[SerializeField]
	private GameObject displayCircleObject;


	void Start () {

		instance = this;

		// IDs must be assigned before the first pattern, because pattern stores circleID. Display
		// and interactable circles at the same inspector index share an ID, and the shuffle
		// happens only after this.
		AssignCircleID ();
	
		CreateNewCombination ();

	}


	public void CreateNewCombination(){

		print ("Pattern Generation Start");

		ResetCircles ();

		pattern.Clear ();

		userPattern.Clear ();

		RandomiseArray ();

		GeneratePattern ();

	}

	/// <summary>
	/// A match requires equal counts and every user ID appearing in pattern, so pattern {2,0}
	/// accepts user {0,2}. Two empty lists return false because the loop never runs.
	/// </summary>
	public bool CheckPattern(){

		bool status = false;

		if (userPattern.Count () == pattern.Count ()) {

			for (int i = 0; i < pattern.Count; i++) {

				status = false;

				for (int j = 0; j < pattern.Count; j++) {

					if (userPattern [i] == pattern [j]) {
						status = true;
						break;
					}
				}

				if (!status)
					break;
					
			}
			
		}

		return status;

	}


	private void  AssignCircleID(){

		for(int i = 0; i < displayCircles.Length; i++) {

			Circle circle = displayCircles[i].transform.GetComponent<Circle> ();

			circle.circleID = i;

			circle = interactableCircles[i].transform.GetComponent<Circle> ();

			circle.circleID = i;

		}

	}

	private void GeneratePattern(){

		while (pattern.Count == 0) {

			// The int overload excludes the maximum, so the count falls in 0..Length-1. A draw of
			// 0 leaves pattern empty, and the while loop tries again.
			int maxPatternCount = Random.Range (0, displayCircles.Length);

			for (int i = 0; i < maxPatternCount; i++) {

				pattern.Add(displayCircles[i].GetComponent<Circle>().circleID);

				displayCircles [i].GetComponent<Circle> ().SwitchStatus ();

			}
		}

	}

	/// <summary>
	/// Fisher–Yates shuffle: j is drawn from i..Length-1, so each position is swapped with itself
	/// or a later element.
	/// </summary>
	private void RandomiseArray(){

		for (int i = 0; i < displayCircles.Length; i++) {

			int j = UnityEngine.Random.Range (i, displayCircles.Length);

			GameObject temp = displayCircles[j];

			displayCircles [j] = displayCircles [i];

			displayCircles [i] = temp;

		}


	}

	private void ResetCircles(){

		for (int i = 0; i < interactableCircles.Length; i++) {

			interactableCircles [i].GetComponent<Circle> ().ResetCircle ();

			displayCircles [i].GetComponent<Circle> ().ResetCircle ();

		}

	}

}
