/*
 * Exposes an Inspector slot for a limiteTiempo component; Start performs no work.
 */
using UnityEngine;

public class AlTerminarGO : MonoBehaviour
{
    private SpriteRenderer playerMIO;
    public limiteTiempo tiempo;
    void Start()
    {
        
    }

}
