/*
 * At start, writes the app version, prefixed with "Ver.", into this object's Text.
 */
using UnityEngine;
using UnityEngine.UI;

public class verVersion : MonoBehaviour
{
    Text vers;
    void Start()
    {
        vers = GetComponent<Text>();
        vers.text = "Ver. " + Application.version;
    }

    void Update()
    {
    }
}
