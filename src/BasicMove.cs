/*
 * Moves the player each frame from the d, z, q and s keys, spending or refilling the stamina held
 * on a StaminaBar for sprinting. After movement the stamina is refilled, the bar shown or hidden,
 * and its slider synced, so the bar shows this frame's value.
 */
using UnityEngine;
using UnityEngine.UI;
public class BasicMove : MonoBehaviour
{
    int speed = 3;
    int sprint = 5;
    Transform PlayerTransform;
    public StaminaBar Stamina;

    void Start() {
        // Looked up once by name; Update assumes it was found.
        PlayerTransform = GameObject.Find("Linkun").GetComponent<Transform>();
        Stamina.SetMaxStamina();
    }
    void Update()
    {
        if (Input.GetKey("d")) {
            PlayerTransform.Translate(Vector2.right * Time.deltaTime * speed);
            if (Input.GetKey("left shift") && Stamina.Stamina > 0)
            {
                // Sprint adds to the walk step: 3 + 5 gives 8 units per second, so 0.4 units in a
                // 0.05 s frame.
                PlayerTransform.Translate(Vector2.right * Time.deltaTime * sprint);
                // Each held direction drains stamina on its own. A diagonal sprint costs 1.2 per
                // second, and stamina can end slightly below zero.
                Stamina.Stamina -= 0.6f * Time.deltaTime;
            }
        }
        if (Input.GetKey("z")) {
            PlayerTransform.Translate(Vector2.up * Time.deltaTime * speed);
            if (Input.GetKey("left shift") && Stamina.Stamina > 0)
            {
                PlayerTransform.Translate(Vector2.up * Time.deltaTime * sprint);
                Stamina.Stamina -= 0.6f * Time.deltaTime;
            }
        }
        if (Input.GetKey("q")) {
            PlayerTransform.Translate(Vector2.left * Time.deltaTime * speed);
            if (Input.GetKey("left shift") && Stamina.Stamina > 0)
            {
                PlayerTransform.Translate(Vector2.left * Time.deltaTime * sprint);
                Stamina.Stamina -= 0.6f * Time.deltaTime;
            }
        }
        if (Input.GetKey("s")) {
            PlayerTransform.Translate(Vector2.down * Time.deltaTime * speed);
            if (Input.GetKey("left shift") && Stamina.Stamina > 0)
            {
                PlayerTransform.Translate(Vector2.down * Time.deltaTime * sprint);
                Stamina.Stamina -= 0.6f * Time.deltaTime;
            }
        }

        // Stamina refills whenever shift is up, even while standing still. It can overshoot 100 by
        // up to one frame's refill.
        if (Stamina.Stamina < 100 && !Input.GetKey("left shift"))
        {
            // At 1.8 per second an empty bar takes about 56 s to refill, while one held sprint
            // direction empties 100 in about 167 s.
            Stamina.Stamina += 1.8f * Time.deltaTime;
        }

        // Hidden above 95, shown otherwise.
        if (Stamina.Stamina > 95)
        {
            Stamina.Canvasgroup.alpha = 0;
        }
        else
        {
            Stamina.Canvasgroup.alpha = 1;
        }
        Stamina.SetStamina();
    }
}
