/*
 * Top score panel held as a static instance and hidden after Start. Show fetches scores from
 * GameManger, writes five ranked lines formatted by GameDate.NormalizedDigital, and then opens the
 * panel.
 */
using UnityEngine;

public class TopScoreUI : MonoBehaviour
{

    public static TopScoreUI inter;

    public UIEventListener closeButton;

    public UILabel[] playerTops;

    // Use this for initialization
    void Start()
    {
        inter = this;
        closeButton.onClick += closeButton_OnClick;
        gameObject.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {

    }

    void closeButton_OnClick(GameObject go)
    {
        gameObject.SetActive(false);
    }

    public static void Show()
    {
        int[] scores = GameManger.GetTopScore();
        for (int i = 0; i < 5; i++)
        {
            // Ranks are 1-based, so index 0 reads "NO.1_ " followed by the score.
            inter.playerTops[i].text = "NO." + (i+1).ToString()+"_ " + GameDate.NormalizedDigital(scores[i]);
        }
        inter.gameObject.SetActive(true);
    }
}
