/*
 * Runs the 20-second round timer, flashing the border near the end of each second and calling
 * GameManager's EndGame at zero. Other scripts reach it through the static instance to add time or
 * ask whether time is left. Start must run before StartClock, since Start sets the seconds and
 * saves the default border sprite.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class TimeController : MonoBehaviour
{
    public static TimeController instance;
    private int seconds;
    /// <summary>
    /// True until StartClock counts down to zero.
    /// </summary>
    private bool isTime;

    [SerializeField]
    private Text timerText;
    [SerializeField]
    private Text countDownTimerText;
    [SerializeField]
    private Image timerBorder;
    [SerializeField]
    private Sprite timerBorderImage;
    private Sprite defaultBorder;
    private bool isClockStarted;

    void Start()
    {
        instance = this;
        defaultBorder = timerBorder.sprite;
        seconds = 20;
        isTime = true;
    }

    public IEnumerator StartClock()
    {
        isClockStarted = true;
        while (seconds > 0)
        {
            // Each tick lasts 0.9 plus 0.1 seconds, with the highlight sprite shown only in the
            // final tenth.
            yield return new WaitForSeconds(.90f);
            timerBorder.sprite = timerBorderImage;
            yield return new WaitForSeconds(.10f);
			// Starting from 20, the text reads 19 after the first tick and 0 after the twentieth.
			seconds--;
            timerText.text = seconds.ToString();
            timerBorder.sprite = defaultBorder;
        }
        isTime = false;
        StartCoroutine(GameManager.instance.EndGame());
    }

    public IEnumerator StartEndGameClock()
    {
        // The text is updated after each wait, so it shows 4, 3, 2, 1, 0.
        int timeTillOver = 5;
        while (timeTillOver > 0)
        {
            yield return new WaitForSeconds(1);
            timeTillOver--;
            countDownTimerText.text = timeTillOver.ToString();
        }
    }

    public void incrementTimer()
    {
        // The loop re-reads seconds on its next check, so at 5 seconds left this gives 7; after
        // the loop has ended, the added time is never counted.
        seconds += 2;
        StartCoroutine(EffectController.TimeAddedEffect());
    }

    public bool IsTimeLeft()
    {
        return isTime;
    }
}
