/*
 * Runs one snake on a whole-unit grid, and the GameObject's name picks which player's sprite,
 * start point, name and win slot it uses. Update applies the movement keys under a turn delay and
 * refreshes the score text. FixedUpdate drags each segment to its predecessor and steps the head,
 * and trigger contacts grow the snake on food or restart it on an obstacle or player. Reaching the
 * score target records the winner and loads the end scene.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;

public class Snake : MonoBehaviour
{
    public Vector2 _direction = Vector2.right;
    /// <summary>
    /// Index 0 is this object's own transform, the head; the rest trail it in order.
    /// </summary>
    private List<Transform> _segments = new List<Transform>();
    public Transform segmentPrefab;
    public int initalSize;
    private Vector3 initalPos;
    public SpriteRenderer sprite;
    public KeyCode up_movemnt;
    public KeyCode down_movemnt;
    public KeyCode right_movemnt;
    public KeyCode left_movemnt;
    public TextMeshPro playerScore;

    private int playerScoreAmt;
    private int endGameAmt;

    /// <summary>
    /// Minimum seconds between accepted turns; lastInput changes only when a turn is taken.
    /// </summary>
    public float delayTime;
    private float lastInput;

    private void Start(){
        endGameAmt = DataHolder.get_HowMuchToWin();

        // Names other than the four listed leave the sprite unchanged and the start point at zero.
        switch(this.name){
            case "Player 1":
                sprite.sprite = DataHolder.get_p1Sprite().sprite;
                initalPos = DataHolder.get_p1Pos();
                break;
            case "Player 2":
                sprite.sprite = DataHolder.get_p2Sprite().sprite;
                initalPos = DataHolder.get_p2Pos();
                break;
            case "Player 3":
                sprite.sprite = DataHolder.get_p3Sprite().sprite;
                initalPos = DataHolder.get_p3Pos();
                break;
            case "Player 4":
                sprite.sprite = DataHolder.get_p4Sprite().sprite;
                initalPos = DataHolder.get_p4Pos();
                break;
        }
        Reset();
    }

    private void Update(){
        switch(this.name){
            case "Player 1":
                playerScore.text = DataHolder.get_p1_name() + "'s Score: " + playerScoreAmt.ToString();
                break;
            case "Player 2":
                playerScore.text = DataHolder.get_p2_name() + "'s Score: " + playerScoreAmt.ToString();
                break;
            case "Player 3":
                playerScore.text = DataHolder.get_p3_name() + "'s Score: " + playerScoreAmt.ToString();
                break;
            case "Player 4":
                playerScore.text = DataHolder.get_p4_name() + "'s Score: " + playerScoreAmt.ToString();
                break;
        }
        // With delayTime 0.2 and a turn at 3.0 s, a press at 3.1 s is ignored and one at 3.2 s
        // counts.
        if (Time.time - lastInput >= delayTime)
        {
            if(Input.GetKeyDown(up_movemnt))
            {
                // Turning straight back is refused; the other three checks do the same for their
                // own opposite direction.
                if(_direction != Vector2.down)
                {
                    _direction = Vector2.up;
                    lastInput = Time.time;
                }
            
            } else if(Input.GetKeyDown(down_movemnt))
            {
                if(_direction != Vector2.up)       
                {
                    _direction = Vector2.down;
                    lastInput = Time.time;
                }
            } else if(Input.GetKeyDown(left_movemnt))
            {
                if(_direction != Vector2.right)       
                {
                    _direction = Vector2.left;
                    lastInput = Time.time;
                }
            } else if(Input.GetKeyDown(right_movemnt))
            {
                if(_direction != Vector2.left) 
                {
                    _direction = Vector2.right;
                    lastInput = Time.time;
                }
            }

        }
    }

    private void FixedUpdate(){
        // Walking from tail to head lets each segment copy its neighbour's position before that
        // neighbour moves.
        for (int i = _segments.Count-1; i > 0; i--)
        {
            _segments[i].position = _segments[i-1].position;
        }

        // Rounding first keeps the head on whole units; the head moves one unit every physics
        // step.
        this.transform.position = new Vector3(Mathf.Round(this.transform.position.x) + _direction.x, Mathf.Round(this.transform.position.y) + _direction.y, 1.0f);
    }

    private void Grow(){
        playerScoreAmt++;
 
        Transform segment = Instantiate(this.segmentPrefab);
        // The new segment starts on the current tail and fills the tail's old spot once the tail
        // moves on the next step.
        segment.position = _segments[_segments.Count - 1].position;

        _segments.Add(segment);

        // Checked after adding, so with a target of 10 the tenth food ends the game.
        if(playerScoreAmt >= endGameAmt){
            endGame();
        }
    }

    private void endGame(){
        switch(this.name){
            case "Player 1":
                DataHolder.set_whoIsWinner(DataHolder.get_p1_name());
                break;
            case "Player 2":
                DataHolder.set_whoIsWinner(DataHolder.get_p2_name());
                break;
            case "Player 3":
                DataHolder.set_whoIsWinner(DataHolder.get_p3_name());
                break;
            case "Player 4":
                DataHolder.set_whoIsWinner(DataHolder.get_p4_name());
                break;
        }
        SceneManager.LoadScene("End Game");
    }
    private void Reset(){
        playerScoreAmt = 0;
        // Starts at 1 because index 0 is this object and must not be destroyed.
        for (int i = 1; i < _segments.Count; i++)
        {
            Destroy(_segments[i].gameObject);
        }

        _segments.Clear();
        _segments.Add(this.transform);

        // With initalSize 3 this adds two segments behind the head; they sit where the prefab puts
        // them until FixedUpdate pulls them in line.
        for(int i = 1; i < this.initalSize; i ++){ 
            _segments.Add(Instantiate(this.segmentPrefab));
        }

        this.transform.position = initalPos;

        switch(this.name){
            case "Player 1":
                playerScore.text = DataHolder.get_p1_name() + "'s Score: " + playerScoreAmt.ToString();
                break;
            case "Player 2":
                playerScore.text = DataHolder.get_p2_name() + "'s Score: " + playerScoreAmt.ToString();
                break;
        }
    }
    private void OnTriggerEnter2D(Collider2D other){
        if(other.tag == "Food"){
            Grow();
        } else if(other.tag == "Obstacle"){
            Reset();
        } else if(other.tag == "Player"){
            Reset();
        }   
    }           
}
