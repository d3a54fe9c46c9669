/*
 * One-time tutorial trigger stored in PlayerPrefs under tutorialKey, with both key and value
 * passed through MD5Code. A stored 1 hides the trigger on enable. On entry, a stored 0 is replaced
 * with 1 and the tutorial of this type is shown.
 */
using UnityEngine;

public class TutorialTrigger : MonoBehaviour
{
    public string tutorialKey;
    public TutorialType type;

    private bool teach = false;

    void OnEnable()
    {
        if (int.Parse(MD5Code.Decode(PlayerPrefs.GetString(MD5Code.Encode(tutorialKey), MD5Code.Encode("0")))) == 1)
        {
            gameObject.SetActive(false);
        }
    }
    private void OnTriggerEnter()
    {
        if (int.Parse(MD5Code.Decode(PlayerPrefs.GetString(MD5Code.Encode(tutorialKey), MD5Code.Encode("0")))) == 0)
        {
            PlayerPrefs.SetString(MD5Code.Encode(tutorialKey), MD5Code.Encode("1"));
            RunningPanel.self.ShowTutorial(type);
        }
    }
}
