/*
 * Holds the stamina value BasicMove spends and refills, mirroring it onto a slider whose maximum
 * is 100.
 */
using UnityEngine;
using UnityEngine.UI;

public class StaminaBar : MonoBehaviour
{

    public Slider slider;
    public CanvasGroup Canvasgroup;
    public float Stamina;
    public void SetMaxStamina()
    {
        slider.maxValue = 100;
        slider.value = Stamina;
    }

    public void SetStamina()
    {
        slider.value = Stamina;
    }
}
