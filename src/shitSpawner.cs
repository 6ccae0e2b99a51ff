/*
 * Spawn creates one copy of the blue or red prefab at the world origin, chosen by currSpawnable,
 * and any value other than Blue gives red.
 */
using UnityEngine;

public class shitSpawner : MonoBehaviour
{
    public GameObject blue;
    public GameObject red;
    public enum objectType { Red, Blue };
    public objectType currSpawnable;
    public void startGame() { 
        
    }
    public void Spawn()
    {
        if(currSpawnable == objectType.Blue)
            Instantiate(blue, Vector2.zero, Quaternion.identity);
        else
            Instantiate(red, Vector2.zero, Quaternion.identity);
    }
}
