/*
 * Turns clicks on character buttons into a player's chosen picture and ready flag. The button's
 * parent object name picks the player, DataHolder keeps the choice, and an enlarged outline marks
 * the newest pick.
 */
using UnityEngine;
using UnityEngine.UI;

public class CharacterSelectManager : MonoBehaviour
{

    public Button[] characterButtons;
    private Button selectedButton;

    void Start()
    {
        foreach (Button button in characterButtons)
        {
            // The foreach variable is fresh on each pass, so each listener passes its own button.
            button.onClick.AddListener(() => OnCharacterSelected(button));
        }
    }

    void OnCharacterSelected(Button clickedButton)
    {
        // selectedButton is shared across all player groups, so a pick in any group clears the
        // outline of the previous pick in any other group.
        if (selectedButton != null)
        {
            selectedButton.GetComponent<Outline>().effectDistance = new Vector2(0f, 0f);
        }

        clickedButton.GetComponent<Outline>().effectDistance = new Vector2(20f, 20f);
        string parentName = clickedButton.transform.parent.name;
        switch(parentName){
            case "P1_Characters":
                DataHolder.set_p1Sprite(clickedButton.GetComponent<Image>());
                DataHolder.p1Play();
                break;
            case "P2_Characters":
                DataHolder.set_p2Sprite(clickedButton.GetComponent<Image>());
                DataHolder.p2Play();
                break;
            case "P3_Characters":
                DataHolder.set_p3Sprite(clickedButton.GetComponent<Image>());
                DataHolder.p3Play();
                break;
            case "P4_Characters":
                DataHolder.set_p4Sprite(clickedButton.GetComponent<Image>());
                DataHolder.p4Play();
                break;
        }
        selectedButton = clickedButton;
    }
}
