/*
 * Panel that calls GMGSDK.ShowAdAndVideo with argument 1 whenever it is enabled, starts the run
 * through smoothfollow on ClickStart, and opens the exit prompt when Escape is pressed.
 */
using UnityEngine;

public class BetaPanel : MonoBehaviour
{
    public GameObject achievementObj;
    public GameObject leaderboardObj;

    void OnEnable()
    {
        GMGSDK.ShowAdAndVideo(1, delegate(bool result, PushType adType, AdPlayResultCode code, int cdTime)
        {
            return;
        });
    }

    void ClickStart()
    {
        smoothfollow.self.StartRun();
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            PanelManager.self.ShowGameExit();
        }
    }
}
