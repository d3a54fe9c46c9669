/*
 * Plays the intro clip, waits introTime seconds, stops the clip and starts the run by starting the
 * camera's follower and showing the running panel; DirectStart does the last part without the
 * wait.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Starts a run, after the intro clip or straight away.
/// </summary>
public class StartManager : MonoBehaviour
{
    public static StartManager self;

    public Animation intro;
    public string introClip;
    public float introTime;

    private void Awake()
    {
        self = this;
    }

    public void StartAnimation()
    {
        intro.Play(introClip);
        StartCoroutine(ExecuteIntro());
    }

    private IEnumerator ExecuteIntro()
    {
        yield return new WaitForSeconds(introTime);
        intro.Stop(introClip);
        DirectStart();
    }

    public void DirectStart()
    {
        smoothfollow.self.StartRun();
        PanelManager.self.ShowRunningPanel();
    }
}
