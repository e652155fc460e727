using UnityEngine;

public class HelpMenu : MonoBehaviour
{
    public CanvasGroup CanvasGroup;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // "&" hides the panel at any alpha. "1" hides it and "2" shows it.
        if (Input.GetKeyUp("&") || Input.GetKeyUp("1") && CanvasGroup.alpha == 1)
        { 
                CanvasGroup.alpha = 0;
        }
        if(Input.GetKeyUp("2") && CanvasGroup.alpha == 0)
        {
            CanvasGroup.alpha = 1;
        }
    }
}
