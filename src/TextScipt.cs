using UnityEngine;
using UnityEngine.UI;
public class TextScipt : MonoBehaviour
{
    public Text text;
    public CanvasGroup CanvasGroup;
    // Start is called before the first frame update
    void Start()
    {
        // The box starts hidden. PnjWord1 raises its alpha to show dialogue.
        CanvasGroup.alpha = 0;
        text.text = " t";
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
