/*
 * Turns a horizontal input into Rigidbody2D velocity: axis 1 with speed 3 gives 3, vertical kept.
 */
using UnityEngine;

public class CharMovement : MonoBehaviour
{
    public float speed = 3f;

    public void Move(float horizontalAxis)
    {
        var rb = GetComponent<Rigidbody2D>();
        rb.velocity = new Vector2(horizontalAxis * speed, rb.velocity.y);
    }
}
