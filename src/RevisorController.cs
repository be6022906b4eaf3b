/*
 * Drives the player: each frame it reads keyboard or touch input, moves and animates the
 * character, and keeps the camera on it. TryConnection works in two steps. The first call stores a
 * person and points the game manager's vertex 0 at a marker under them. The next call ends the
 * pairing: a match adds one point to both the on-screen score and the game manager's score, and
 * any other result only shows a failure effect.
 */
using UnityEngine;
using TMPro;

public class RevisorController : MonoBehaviour
{
    private CharMovement charMovement;
    private Animator animator;
    private Rigidbody2D rb;
    private Camera mainCamera;

    private float horizontalAxis;

    public GameObject[] feedPrefabs;
    public GameObject score;
    private CharOS charConnected;
    private GameObject _gameManager;
    
    private GameObject emptyGO;
    
    // Start is called before the first frame update
    void Start()
    {
        mainCamera = Camera.main;
        charMovement = GetComponent<CharMovement>();
        animator = GetComponent<Animator>();
        rb = GetComponent<Rigidbody2D>();

        animator.SetTrigger("Enter");

        score.GetComponent<TextMeshProUGUI>().text = 0.ToString();

        _gameManager = GameObject.FindGameObjectWithTag("GameManager");
        
        // Both vertices start on the same transform, reached by child indices, so the player
        // prefab must keep that hierarchy depth.
        _gameManager.GetComponent<GameManager>().UpdateVertex(0,
            gameObject.transform.GetChild(1).GetChild(0).GetChild(2).transform);
        _gameManager.GetComponent<GameManager>().UpdateVertex(1,
            gameObject.transform.GetChild(1).GetChild(0).GetChild(2).transform);
        // One marker object is reused for every selection, so only its position changes.
        emptyGO=new GameObject();
    }

    // Update is called once per frame
    void Update()
    {
        horizontalAxis = Input.GetAxis("Horizontal");
        foreach (var touch in Input.touches)
        {
            // A touch on the left third gives -1, on the right third +1, and in the middle keeps
            // the keyboard value; with width 900 that means x<300 or x>600, and with several
            // touches the last one wins.
            if (touch.position.x < Screen.width / 3)
            {
                horizontalAxis = -1;

            }
            else
                if (touch.position.x > (Screen.width / 3) * 2)
                {
                    horizontalAxis = 1;

                }
        }

        charMovement.Move(horizontalAxis);

        animator.SetBool("walking", Mathf.Abs(rb.velocity.x)>0.1);        

        mainCamera.transform.position = new Vector3(transform.position.x, transform.position.y, -10);
    }

    public void TryConnection(CharOS person)
    {
        //Jugador tiene personas pilladas
        if (charConnected != null)
        {
            //Soltar personas pilladas
            _gameManager.GetComponent<GameManager>().UpdateVertex(0,
                gameObject.transform.GetChild(1).GetChild(0).GetChild(2).transform);
            //Si no es la misma persona y es compatible (ID coincide con MatchID)
            if (charConnected != person && charConnected.cerebro.ID == person.cerebro.matchID)
            {
                Connect(person);
            }
            //Si no es compatible
            else
            {
                // Picking the person already held also lands here, which releases them with the
                // failure effect.
                Disconnect(person);
            }
        }
        //Jugador no tiene personas pilladas
        else
        {
            // The marker sits 0.2 units below the chosen person.
            emptyGO.transform.position =
                new Vector3(person.transform.position.x, person.transform.position.y - 0.2f);
            _gameManager.GetComponent<GameManager>().UpdateVertex(0,
                emptyGO.transform);
            charConnected = person;
        }
    }

    private void Connect(CharOS pairChar)
    {
        charConnected.GetUpAndConnect(pairChar);
        Destroy(Instantiate(feedPrefabs[0], pairChar.gameObject.transform.position, pairChar.gameObject.transform.rotation),
            3f);
        
        // Parsing works because Start writes "0" and only this method changes the text afterwards.
        var currentScore=int.Parse(score.GetComponent<TextMeshProUGUI>().text);
        currentScore++;
        _gameManager.GetComponent<GameManager>().score++;
        score.GetComponent<TextMeshProUGUI>().text = currentScore.ToString();
        
        charConnected = null;
    }
    
    private void Disconnect(CharOS pairChar)
    {
        Destroy(Instantiate(feedPrefabs[1], pairChar.gameObject.transform.position, pairChar.gameObject.transform.rotation),
            3f);
        charConnected = null;
    }
}
