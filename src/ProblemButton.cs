/*
 * Handles clicks on one question card. Each click swaps the BuleBall and RedBall objects and
 * counts the clicks in OnNun. While the count is below OnAnswerNun, a click hides the answer. The
 * click that finds the count at OnAnswerNun resets it, and reveals the answer if player is active.
 * With the default of 5, the sixth click reveals.
 */
using UnityEngine;
using UnityEngine.UI;

public class ProblemButton : MonoBehaviour
{
    // Start is called before the first frame update
    private int OnNun;
    public GameObject player;
    public GameObject text;
    public int OnAnswerNun = 5;
    public GameObject BuleBall;
    public GameObject RedBall;
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    public void OnClick()
    {
        if (BuleBall.activeInHierarchy)
        {
            BuleBall.SetActive(false);
            RedBall.SetActive(true);
        }
        else
        {
            BuleBall.SetActive(true);
            RedBall.SetActive(false);
        }
        if (OnNun >= OnAnswerNun)
        {
            OnNun = 0;
            if (player.activeSelf)
            {
                SetAnswerButton(true);
            }
        }
        else
        {
            OnNun++;
            SetAnswerButton(false);
        }

    }

    public bool GetAnswerButton()
    {
        return this.text.activeInHierarchy;
    }

    /// <summary>
    /// Keeps player and text in opposite states, so exactly one of the two shows.
    /// </summary>
    public void SetAnswerButton(bool isActive)
    {
        if (isActive)
        {
            player.SetActive(false);
            this.text.SetActive(true);
        }
        else
        {
            player.SetActive(true);
            this.text.SetActive(false);
        }
    }
}
