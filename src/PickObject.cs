using UnityEngine;

public class PickObject : MonoBehaviour
{
    GameObject Sword;
    GameObject Player;
    // Start is called before the first frame update
    void Start()
    {
        Sword = GameObject.Find("Sword");
        Player = GameObject.Find("Linkun");
    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnMouseDown()
    {
        // Only horizontal distance is checked. The sword must be between 1.5 left of and 1 right
        // of the player.
        if (Sword.transform.position.x - Player.transform.position.x > -1.5 && Sword.transform.position.x - Player.transform.position.x < 1)
        {
            Debug.Log(Sword.transform.position.y - Player.transform.position.y);
            // Parenting makes the sword follow the player. The offset is set afterwards, so it is
            // relative to the player.
            Sword.transform.SetParent(Player.transform);
            Sword.transform.localPosition = new Vector3(1.33f, -1.49f);
        }
    }
}
