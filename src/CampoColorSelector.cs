/*
 * Tints the attached sprite according to saved unlock flags. Start turns on secure prefs, caches
 * the SpriteRenderer and calls Generate. Generate checks four flags in order and sets the colour
 * to the matching entry of colors.
 */
using PrefsEditor;
using UnityEngine;

[RequireComponent(typeof(SpriteRenderer))]
public class CampoColorSelector : MonoBehaviour
{
	private SpriteRenderer spriteRenderer;
	public Color[] colors;
	[Range(0, 100)] public int invisibleProbability = 30;

	void Start()
	{
        SecurePlayerPrefs.UseSecurePrefs = true;
        spriteRenderer = GetComponent<SpriteRenderer>();
		Generate();
	}

	public void Generate()
	{
        // These are separate ifs, so a later unlocked flag overwrites an earlier one. If flags 01
        // and 03 are both set, colors[3] is the colour that stays.
        if(SecurePlayerPrefs.GetBool("UNLOCKcampo00", false))
        {
            spriteRenderer.color = colors[0];
        }
        if (SecurePlayerPrefs.GetBool("UNLOCKcampo01", false))
        {
            spriteRenderer.color = colors[1];
        }
        if (SecurePlayerPrefs.GetBool("UNLOCKcampo02", false))
        {
            spriteRenderer.color = colors[2];
        }
        if (SecurePlayerPrefs.GetBool("UNLOCKcampo03", false))
        {
            spriteRenderer.color = colors[3];
        }


    }

	void Update()
	{

	}
}
