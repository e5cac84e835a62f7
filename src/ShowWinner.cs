/*
 * Shows the winner's name that Snake stored before loading this scene.
 */
using UnityEngine;
using TMPro;

public class ShowWinner : MonoBehaviour
{
    public TMP_Text TMP_Text;

    void Start()
    {
        TMP_Text.text = DataHolder.get_whoIsWinner() + " is the Winner!";
    }
}
