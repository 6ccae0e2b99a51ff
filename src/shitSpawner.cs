using UnityEngine;

public class shitSpawner : MonoBehaviour
{
    public GameObject blue;
    public GameObject red;
    public enum objectType { Red, Blue };
    public objectType currSpawnable;
    public void startGame() { 
        
    }
    /// <summary>
    /// Anything other than Blue spawns red; both appear at the world origin.
    /// </summary>
    public void Spawn()
    {
        if(currSpawnable == objectType.Blue)
            Instantiate(blue, new Vector2(0, 0), Quaternion.identity);
        else
            Instantiate(red, new Vector2(0, 0), Quaternion.identity);
    }
}
