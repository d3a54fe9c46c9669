/*
 * Shows exactly one entry of characters at a time. Each enable resets the choice to index 0, and
 * UpdateCharacter activates that entry and deactivates all the others.
 */
using UnityEngine;

public class CharacterGrid : MonoBehaviour
{
    public GameObject prefab;
    public GameObject[] characters;
    public UILabel priceLabel;

    private int curCharacterIdx;
    private UIGrid grid;

    private void OnEnable()
    {
        curCharacterIdx = 0;

        UpdateCharacter();
    }
    private void UpdateCharacter()
    {
        for (int i = 0; i < characters.Length; i++)
        {
            if (curCharacterIdx == i)
                characters[i].SetActive(true);
            else
                characters[i].SetActive(false);
        }
    }

    private void Buy()
    {

    }

    void Update()
    {

    }
}
