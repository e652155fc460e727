using UnityEngine;

public class PnjWord : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// This only fires if the object has a Collider. It logs a fixed message.
    /// </summary>
    private void OnMouseDown()
    {
        Debug.Log("aôkae^k");
    }
}
