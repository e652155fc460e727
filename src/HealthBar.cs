/*
 * Holds a health value and copies it into a slider whose maximum SetMaxHealth fixes at 100.
 */
using UnityEngine;
using UnityEngine.UI;

public class HealthBar : MonoBehaviour
{
    public Slider slider;
    public float Health;
    public void SetMaxHealth() { 
        slider.maxValue = 100;
        slider.value = Health;
    }

    public void SetHealth()
    {
        slider.value = Health;
    }
}
