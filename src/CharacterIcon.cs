/*
 * Selection icon for one character. On enable it shows the normal or grey sprite and enables or
 * disables its collider according to the unlock flag. The icon whose index matches the saved
 * CharacterIndex then moves chooseIcon onto itself.
 */
using UnityEngine;

public class CharacterIcon : MonoBehaviour
{
    public int index;
    public string id;
    public string spriteName;
    public Transform chooseIcon;

    void OnEnable()
    {
        if (CharacterItem.GetUnlockedById(id) == 1)
        {
            GetComponent<UISprite>().spriteName = spriteName;
            collider.enabled = true;
        }
        else
        {
            GetComponent<UISprite>().spriteName = spriteName + "grey";
            collider.enabled = false;
        }
        if (index == PersistValues.self.CharacterIndex)
        {
            OnClick();
        }
    }
    void OnClick()
    {
        chooseIcon.position = transform.position;
        PersistValues.self.CharacterIndex = index;
    }
}
