/*
 * Menu handlers that start a round: each one clears DataHolder, records the mode, marks every
 * unused player slot ready with an empty name, sets the score target and loads that mode's entry
 * scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ChoosePlayers : MonoBehaviour
{
    public void on1PlayerButtonClicked(){
        DataHolder.reset();
        DataHolder.set_is1Player();
        // Readying slots 2 to 4 here lets DataHolder.canPlay turn true once player 1 alone has
        // chosen a character.
        DataHolder.p2Play();
        DataHolder.p3Play();
        DataHolder.p4Play();
        DataHolder.set_p2_name("");
        DataHolder.set_p3_name("");
        DataHolder.set_p4_name("");
        DataHolder.set_HowMuchToWin(1248);
        // Scene names must match the project's scenes exactly.
        SceneManager.LoadScene("1 Player Entry Scene");
    }

    public void on2PlayerButtonClicked(){
        DataHolder.reset();
        DataHolder.set_is2Player();
        DataHolder.p3Play();
        DataHolder.p4Play();
        DataHolder.set_p3_name("");
        DataHolder.set_p4_name("");
        DataHolder.set_HowMuchToWin(20);
        SceneManager.LoadScene("2 Player Entry Scene");
    }

    public void on3PlayerButtonClicked(){
        DataHolder.reset();
        DataHolder.set_is3Player();
        DataHolder.p4Play();
        DataHolder.set_p4_name("");
        DataHolder.set_HowMuchToWin(15);
        SceneManager.LoadScene("3 Player Entry Scene");
    }

    public void on4PlayerButtonClicked(){
        DataHolder.reset();
        DataHolder.set_is4Player();
        DataHolder.set_HowMuchToWin(10);
        SceneManager.LoadScene("4 Player Entry Scene");
    }
}
