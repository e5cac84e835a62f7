/*
 * Lays out the game scene for the mode chosen at the menu. It picks start points for the active
 * players, stores them in DataHolder, moves each player's segment object there and destroys the
 * player and score objects of unused slots. Snake reads the stored points in its own Start, so
 * this Start has to run first for them to apply.
 */
using UnityEngine;

public class PlayerFormatting : MonoBehaviour
{
    public GameObject p1;
    public GameObject p2;
    public GameObject p3;
    public GameObject p4;
    public GameObject p1_segment;
    public GameObject p2_segment;
    public GameObject p3_segment;
    public GameObject p4_segment;
    public GameObject p1_score;
    public GameObject p2_score;
    public GameObject p3_score;
    public GameObject p4_score;

    void Start()
    {
        // Flags are checked from one player up and only the first true one is used; if none is
        // set, nothing moves and nothing is destroyed.
        if(DataHolder.get_is1Player())
        {
            Vector3 p1_pos = new Vector3(-10,0,1);
            DataHolder.set_p1Pos(p1_pos);
            p1_segment.transform.position = DataHolder.get_p1Pos();
            // Destroy takes effect at the end of the frame, not at once.
            Destroy(p2);
            Destroy(p3);
            Destroy(p4);
            Destroy(p2_score);
            Destroy(p3_score);
            Destroy(p4_score);
        }
        else if(DataHolder.get_is2Player())
        {
            Vector3 p1_pos = new Vector3(-20,0,1);
            Vector3 p2_pos = new Vector3(20,0,1);
            DataHolder.set_p1Pos(p1_pos);
            DataHolder.set_p2Pos(p2_pos);
            p1_segment.transform.position = DataHolder.get_p1Pos();
            p2_segment.transform.position = DataHolder.get_p2Pos();
            Destroy(p3);
            Destroy(p4);
            Destroy(p3_score);
            Destroy(p4_score);
        }
        else if(DataHolder.get_is3Player())
        {
            // Three and four players share a corner layout, 40 units apart across and 20 down:
            // (-20,10), (20,10), (-20,-10), and (20,-10) for the fourth.
            Vector3 p1_pos = new Vector3(-20,10,1);
            Vector3 p2_pos = new Vector3(20,10,1);
            Vector3 p3_pos = new Vector3(-20,-10,1);
            DataHolder.set_p1Pos(p1_pos);
            DataHolder.set_p2Pos(p2_pos);
            DataHolder.set_p3Pos(p3_pos);
            p1_segment.transform.position = DataHolder.get_p1Pos();
            p2_segment.transform.position = DataHolder.get_p2Pos();
            p3_segment.transform.position = DataHolder.get_p3Pos();
            Destroy(p4);
            Destroy(p4_score);
        } 
        else if(DataHolder.get_is4Player())
        {
            Vector3 p1_pos = new Vector3(-20,10,1);
            Vector3 p2_pos = new Vector3(20,10,1);
            Vector3 p3_pos = new Vector3(-20,-10,1);
            Vector3 p4_pos = new Vector3(20,-10,1);
            DataHolder.set_p1Pos(p1_pos);
            DataHolder.set_p2Pos(p2_pos);
            DataHolder.set_p3Pos(p3_pos);
            DataHolder.set_p4Pos(p4_pos);
            p1_segment.transform.position = DataHolder.get_p1Pos();
            p2_segment.transform.position = DataHolder.get_p2Pos();
            p3_segment.transform.position = DataHolder.get_p3Pos();
            p4_segment.transform.position = DataHolder.get_p4Pos();
        }

    }
}
