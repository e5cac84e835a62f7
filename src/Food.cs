/*
 * Places the food at a random whole-number point inside gridArea's bounds, and moves it again when
 * a Player or Obstacle touches it.
 */
using UnityEngine;

public class Food : MonoBehaviour
{
    public BoxCollider2D gridArea;
    public Transform smth;

    private void Start(){
        RandomizePosition();
    }

    private void RandomizePosition(){
        Bounds bounds = this.gridArea.bounds;

        float x = Random.Range(bounds.min.x, bounds.max.x);
        float y = Random.Range(bounds.min.y, bounds.max.y);

        // Rounding matches the whole-unit steps Snake takes, so the head can land exactly on it.
        this.transform.position = new Vector3(Mathf.Round(x), Mathf.Round(y), 1.0f);
    }

    private void OnTriggerEnter2D(Collider2D other){
        if (other.tag == "Player")
        {
            RandomizePosition();
        }
        else if (other.tag == "Obstacle")
        {
            RandomizePosition();
        }
    }
}
