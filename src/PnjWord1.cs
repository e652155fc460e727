/*
 * Clicking this character opens a dialogue box and runs a timed coroutine: a greeting first, then
 * after 4 s the quest line, after 1 more second the sword is moved to z = 0, and after 4 more
 * seconds the box is hidden.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PnjWord1 : MonoBehaviour
{
    public TextScipt text;
    GameObject Sword;
    bool Sword_appear;
    // Start is called before the first frame update
    void Start()
    {
        Sword_appear = false;
        Sword = GameObject.Find("Sword");
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnMouseDown()
    {

        text.CanvasGroup.alpha = 1;
        text.text.text = "Hello There ! Whelcome in Kohmah, a peaceful village. I'm the mayor here";
        StartCoroutine(DialogueCoroutine());
    }

    IEnumerator DialogueCoroutine()
    {
        yield return new WaitForSeconds(4);
        text.text.text = "There is a goblin village at the east , please go there and destroy it . Take this sword to kill them and please, be careful";
        yield return new WaitForSeconds(1);
        if (!Sword_appear)
        {
            // Only z changes; the sword keeps its current x and y.
            Sword.transform.position = new Vector3(Sword.transform.position.x, Sword.transform.position.y, 0);
        }

        yield return new WaitForSeconds(4);
        text.CanvasGroup.alpha = 0;
    }
}
