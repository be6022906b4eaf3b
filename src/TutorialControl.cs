using UnityEngine;

public class TutorialControl : MonoBehaviour
{

    public bool load;
    public Sprite[] tutorials;
    public SpriteRenderer currentTutorial;
    // Start is called before the first frame update
    void Start()
    {
        // Language is stored from 1, so 2 selects tutorials[1]; it must not exceed the array
        // length.
        currentTutorial.sprite=tutorials[PlayerPrefs.GetInt("Language")-1];
    }

    // Update is called once per frame
    void Update()
    {
        if (load)
        {
            UnityEngine.SceneManagement.SceneManager.LoadScene("MainScene");
        }
    }
}
