using UnityEngine;

public class CameraScript : MonoBehaviour // A class that determines the camera
{
    public GameObject Player; 
    
    Vector3 offset;

    // Use this for initialization
    void Start()
    {
        // The offset is captured once from the scene layout, so the camera keeps that fixed
        // distance and never rotates with the player.
        offset = transform.position - Player.transform.position;
    }

    /// <summary>
    /// LateUpdate runs after the player has moved this frame, which avoids a one-frame lag.
    /// </summary>
    void LateUpdate()
    {
        transform.position = Player.transform.position +  offset;
    }
}
