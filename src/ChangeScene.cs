/*
 * Hides the play button off screen until every player is ready. On click, it stores the typed
 * names of players whose name is still unset and loads the scene named in SceneName.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using TMPro;

public class ChangeScene : MonoBehaviour
{
  public string SceneName;
  public Button play_btn;
  public TMP_InputField p1;
  public TMP_InputField p2;
  public TMP_InputField p3;
  public TMP_InputField p4;
  public Vector3 playbtn_pos;

  void Start()
  {
    play_btn.transform.position = new Vector3(100000,0,0);
  }

  void Update()
  {
    if(DataHolder.canPlay()){
      play_btn.transform.position = playbtn_pos;
    }
  }

  public void OnButtonClick(){
    // Only null names are filled, so the empty names ChoosePlayers gives unused slots are kept.
    if(DataHolder.get_p1_name()==null)
    {DataHolder.set_p1_name(p1.text);}
    if(DataHolder.get_p2_name()==null)
    {DataHolder.set_p2_name(p2.text);}
    if(DataHolder.get_p3_name()==null)
    {DataHolder.set_p3_name(p3.text);}
    if(DataHolder.get_p4_name()==null)
    {DataHolder.set_p4_name(p4.text);}
    SceneManager.LoadScene(SceneName);
  }
}
