/*
 * Handles a fruit touching a trigger. Reaching the basket destroys the fruit, adds one to the
 * shared score and shows it. Reaching the bottom destroys the fruit and one Life-tagged object;
 * with none left, it shows game over and the quit button, disables basket movement, and destroys
 * the RFG-tagged and one Prefab-tagged object.
 */
using UnityEngine;
using TMPro;

public class catched : MonoBehaviour
{
    [SerializeField]
    private Movements _MScript;

    public TextMeshProUGUI countText;

    public GameObject gameOver;

    public GameObject quitBtn;

    void OnTriggerEnter2D(Collider2D other)
    {
        if(other.name == "Basket")
        {
            
            Destroy(gameObject);
            Movements.score += 1;
            countText.SetText(Movements.score.ToString());
        } // other.name == "Basket"

        if(other.name == "Bottom")
        {
            
            Destroy(gameObject);
            GameObject life = GameObject.FindGameObjectWithTag("Life");
            if(life != null)
            {
                Destroy(life);
            }
            else
            {           
                gameOver.SetActive(true);
                _MScript.enabled = false;
                Destroy(GameObject.FindGameObjectWithTag("RFG"));
                Destroy(GameObject.FindGameObjectWithTag("Prefab"));
                quitBtn.SetActive(true);
            }

        } // other.name == "Bottom"
    } // OnTriggerEnter2D()
} // catched
