/*
 * Cerebro holds a character's ID and the ID it matches; GetUpAndConnect links two characters both
 * ways.
 */
using UnityEngine;

[System.Serializable]
public class Cerebro
{
    public int ID;
    public int matchID;
}

public class CharOS : MonoBehaviour
{
    public Cerebro cerebro = new Cerebro();
    public CharOS partner;

    public void GetUpAndConnect(CharOS pairChar)
    {
        partner = pairChar;
        pairChar.partner = this;
        // A partner at (5, 1) puts this one at (5.5, 1), z 0.
        transform.position = new Vector3(pairChar.transform.position.x + 0.5f, pairChar.transform.position.y);
    }
}
