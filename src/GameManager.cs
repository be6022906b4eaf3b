/*
 * Holds a score and two Transforms; each Update copies their current positions into the same
 * object's LineRenderer.
 */
using UnityEngine;

public class GameManager : MonoBehaviour
{
    public int score;
    private Transform[] vertices = new Transform[2];

    void Update()
    {
        var line = GetComponent<LineRenderer>();
        // Both entries must be set through UpdateVertex before the first Update.
        for (int i = 0; i < vertices.Length; i++)
            line.SetPosition(i, vertices[i].position);
    }

    public void UpdateVertex(int index, Transform vertex)
    {
        vertices[index] = vertex;
    }
}
