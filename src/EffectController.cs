/*
 * Holds static helpers that play scene effects by finding objects by name and toggling Animator
 * bool parameters, and that recolor the main camera background. The two coroutines switch a flag
 * on and then off after a delay. They hold no state and must be started by a MonoBehaviour, as
 * TimeController does for TimeAddedEffect.
 */
using UnityEngine;
using System.Collections;

public class EffectController : MonoBehaviour
{

    public static void ChangeBackgroundColor()
    {
        // Each channel is a random value from 0 to 1, and alpha 1 keeps the color opaque.
        Color tempColor = new Color(Random.value, Random.value, Random.value, 1);
        Camera.main.backgroundColor = tempColor;
    }

    public static IEnumerator TouchEffect()
    {
        // GameObject.Find only returns active objects, and the lookup is repeated after the wait.
        GameObject.Find("Circles_Interactive").GetComponent<Animator>().SetBool("isAnimate", true);
        yield return new WaitForSeconds(.2f);
        GameObject.Find("Circles_Interactive").GetComponent<Animator>().SetBool("isAnimate", false);
    }

    public static IEnumerator TimeAddedEffect()
    {
        GameObject.Find("TimeEffect").GetComponent<Animator>().SetBool("isTimeAdded", true);
        yield return new WaitForSeconds(1);
        GameObject.Find("TimeEffect").GetComponent<Animator>().SetBool("isTimeAdded", false);
    }

    /// <summary>
    /// These flags are only set to true here; nothing in this class clears them.
    /// </summary>
    public static void StartGameEffects()
    {
        GameObject.Find("Logo").GetComponent<Animator>().SetBool("isGameStart", true);
        GameObject.Find("Circles_Display").GetComponent<Animator>().SetBool("isGameStart", true);
        GameObject.Find("Timer").GetComponent<Animator>().SetBool("isGameStart", true);
        GameObject.Find("ScorePanel").GetComponent<Animator>().SetBool("isGameStart", true);
    }
}
