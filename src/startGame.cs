/*
 * Loads the level scene when gameOn is called, and gives the play button a new random colour on
 * every physics step.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class startGame : MonoBehaviour
{
    [SerializeField]
    private Button _playButton;

    public void gameOn()
    {
        SceneManager.LoadScene("1Lev1");
    } // gameOn()

    private void FixedUpdate()
    {
        _playButton.image.color = _getColor();
    } // FixedUpdate()

    private Color _getColor()
    {
        return Random.ColorHSV();
    }
} // startGame
