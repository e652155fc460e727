using UnityEngine;

/// <summary>
/// This component has empty methods, so attaching it has no effect in play.
/// </summary>
public class ToDo : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
