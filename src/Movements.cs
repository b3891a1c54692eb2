/*
 * Pushes the basket sideways with the arrow keys, wrapping it to the opposite edge, and toggles a
 * pause menu with Escape by setting Time.timeScale. Score, push force and the paused flag are
 * static, so they survive a scene reload and other scripts can read and change them; RestartGame
 * reloads the level and sets them back.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Movements : MonoBehaviour
{
    [SerializeField]
    private Rigidbody2D _rb;

    [SerializeField]
    private Transform _tf;

    [HideInInspector]
    public static float _sideWayForce = 34f;

    public GameObject basket;

    /// <summary>
    /// Static, so it outlives a scene load; RestartGame resets it.
    /// </summary>
    public static int score = 0;
    [SerializeField]
    private GameObject _MenuControllerUI;
    private static bool _GamePaused = false;

    private void FixedUpdate()
    {
        if(Input.GetKey(KeyCode.LeftArrow))
        {
            _rb.AddForce(new Vector2(-_sideWayForce, 0), ForceMode2D.Force);
            // Past the left edge it jumps to the right edge, so x = -7.8 becomes 6.77, with y
            // unchanged; the right branch mirrors this.
            if (_tf.position.x <= -7.72f)
            {
                _tf.position = new Vector2(6.77f, _tf.position.y);
            }
        }
        else if (Input.GetKey(KeyCode.RightArrow))
        {
            _rb.AddForce(new Vector2(_sideWayForce, 0), ForceMode2D.Force);
            if (_tf.position.x >= 6.77f)
            {
                _tf.position = new Vector2(-7.72f, _tf.position.y);
            }
        }
    } // FixedUpdate()

    private void Update()
    {
        // Escape flips between pause and resume, and the static flag tells which one to run.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (_GamePaused)
            {
                ResumeGame();

            }
            else
            {
                PauseGame();
            }
        }
    } // Update

    public void PauseGame()
    {
        Time.timeScale = 0f;
        _MenuControllerUI.SetActive(true);
        _GamePaused = true;
    }

    public void ResumeGame()
    {
        Time.timeScale = 1f;
        _MenuControllerUI.SetActive(false);
        _GamePaused = false;
    }

    public void RestartGame()
    {
        _MenuControllerUI.SetActive(false);
        // A scene load does not reset static fields, so the lines after it restore them by hand.
        SceneManager.LoadScene("1Lev1");
        Time.timeScale = 1f;
        _GamePaused = false;
        score = 0;
        _sideWayForce = 34f;
    }

    public void ExitGame()
    {
        Application.Quit();
    }
} // Movements
