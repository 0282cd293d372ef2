/*
 * Picks one sprite, material and particle object for this renderer from a series of unlock flags,
 * UNLOCK00 through UNLOCK20, read from SecurePlayerPrefs. Start caches the SpriteRenderer and
 * hides the first two particle objects before it calls Generate. Generate walks the flags in
 * numeric order and applies the entry at the index of the first flag that is true. The three
 * arrays are read in parallel, so entry n of sprites, material and particle all belong to the same
 * flag. When no flag is true, the renderer keeps its current sprite and material and no particle
 * is switched on.
 */
using UnityEngine;
using BeautifulTransitions.Scripts.Transitions;
using BeautifulTransitions.Scripts.Transitions.Components.GameObject;

[RequireComponent(typeof(SpriteRenderer))]
public class SelectorSprite : MonoBehaviour
{
    /// <summary>
    /// Cached in Start; Generate dereferences it, so Generate must not run before Start has set it.
    /// </summary>
    SpriteRenderer spriteRenderer;
    /// <summary>
    /// Indexed in step with material and particle: flag UNLOCKnn selects entry nn of each, so each
    /// array needs at least as many entries as the highest flag that can be reached.
    /// </summary>
    public Sprite[] sprites;
    public Material[] material;

    public GameObject[] particle;

    // Start is called before the first frame update
    void Start()
    {
        // Set before the first prefs read, so the reads in Generate run with secure prefs turned
        // on.
        PrefsEditor.SecurePlayerPrefs.UseSecurePrefs = true;
        spriteRenderer = GetComponent<SpriteRenderer>();

        // Only particle entries 0 and 1 are switched off here; entries 2 and above keep the active
        // state they had in the scene.
        particle[0].SetActive(false);
        particle[1].SetActive(false);

        Generate();

    }


    /// <summary>
    /// Generate activates a particle but never deactivates one, so calling it again after a flag
    /// changes can leave the earlier particle on as well as the new one.
    /// </summary>
    public void Generate()
    {

        // The lowest-numbered true flag wins: if UNLOCK03 and UNLOCK07 are both true, index 3 is
        // applied and UNLOCK07 is never read.
        if (PrefsEditor.SecurePlayerPrefs.GetBool("UNLOCK00", false))
        {
        // Sprite and material are replaced together from the same index, so the two arrays must be
        // ordered alike.
        spriteRenderer.sprite = sprites[0];
        spriteRenderer.material = material[0];
        particle[0].SetActive(true);
        } 
        else 
        {
            // Reached only when UNLOCK00 reads false.
            if (PrefsEditor.SecurePlayerPrefs.GetBool("UNLOCK01", false))
            {
            spriteRenderer.sprite = sprites[1];
            spriteRenderer.material = material[1];
            particle[1].SetActive(true);
            }
            else 
            {
                // Each level of nesting adds one more flag that has already read false; here both
                // UNLOCK00 and UNLOCK01 did.
                if (PrefsEditor.SecurePlayerPrefs.GetBool("UNLOCK02", false))
                {
                spriteRenderer.sprite = sprites[2];
                spriteRenderer.material = material[2];
                particle[2].SetActive(true);
                }
                else 
                {
                    // Index 3 needs at least four entries in sprites, material and particle.
                    if (PrefsEditor.SecurePlayerPrefs.GetBool("UNLOCK03", false))
                    {
                    spriteRenderer.sprite = sprites[3];
                    spriteRenderer.material = material[3];
                    particle[3].SetActive(true);
                    }
                    else 
                    {
                        // Worked case: with only UNLOCK04 true, the four reads above return false,
                        // and sprites[4], material[4] and particle[4] are applied here.
                        if (PrefsEditor.SecurePlayerPrefs.GetBool("UNLOCK04", false))
                        {
                        spriteRenderer.sprite = sprites[4];
                        spriteRenderer.material = material[4];
                        particle[4].SetActive(true);
                        }
                        else 
                        { 
                            // From here on each step has the same shape: read one flag, and on
                            // true apply its index in all three arrays and stop.
                            if (PrefsEditor.SecurePlayerPrefs.GetBool("UNLOCK05", false))
                            {
                            spriteRenderer.sprite = sprites[5];
                            spriteRenderer.material = material[5];
                            particle[5].SetActive(true);
                            }
                            else 
                            {
                                // A higher flag that is true has no effect while any lower flag is
                                // true, so within Generate a higher entry shows only once every
                                // lower flag reads false.
                                if (PrefsEditor.SecurePlayerPrefs.GetBool("UNLOCK06", false))
                                {
                                spriteRenderer.sprite = sprites[6];
                                spriteRenderer.material = material[6];
                                particle[6].SetActive(true);
                                }
                                else 
                                {
                                    // Index 7 needs particle to hold at least eight objects, even
                                    // though Start hides only the first two.
                                    if (PrefsEditor.SecurePlayerPrefs.GetBool("UNLOCK07", false))
                                    {
                                    spriteRenderer.sprite = sprites[7];
                                    spriteRenderer.material = material[7];
                                    particle[7].SetActive(true);
                                    }
                                    else 
                                    {
                                        // Reached only after nine false reads, UNLOCK00 through
                                        // UNLOCK08.
                                        if (PrefsEditor.SecurePlayerPrefs.GetBool("UNLOCK08", false))
                                        {
                                        spriteRenderer.sprite = sprites[8];
                                        spriteRenderer.material = material[8];
                                        particle[8].SetActive(true);
                                        }
                                        else 
                                        {
                                            // With UNLOCK09 and UNLOCK12 true and all lower flags
                                            // false, this branch applies index 9 and UNLOCK12 is
                                            // not checked.
                                            if (PrefsEditor.SecurePlayerPrefs.GetBool("UNLOCK09", false))
                                            {
                                            spriteRenderer.sprite = sprites[9];
                                            spriteRenderer.material = material[9];
                                            particle[9].SetActive(true);
                                            }
                                            else 
                                            {
                                                // From UNLOCK10 to UNLOCK20 the two digits of the
                                                // flag name match indices 10 to 20 directly.
                                                if (PrefsEditor.SecurePlayerPrefs.GetBool("UNLOCK10", false))
                                                {
                                                spriteRenderer.sprite = sprites[10];
                                                spriteRenderer.material = material[10];
                                                particle[10].SetActive(true);
                                                }
                                                else 
                                                {
                                                    // With only UNLOCK11 true, eleven false reads lead
                                                    // here and index 11 is applied.
                                                    if (PrefsEditor.SecurePlayerPrefs.GetBool("UNLOCK11", false))
                                                    {
                                                    spriteRenderer.sprite = sprites[11];
                                                    spriteRenderer.material = material[11];
                                                    particle[11].SetActive(true);
                                                    }
                                                    else 
                                                    {
                                                        // Index 12 is reached only after twelve false reads.
                                                        if (PrefsEditor.SecurePlayerPrefs.GetBool("UNLOCK12", false))
                                                        {
                                                        spriteRenderer.sprite = sprites[12];
                                                        spriteRenderer.material = material[12];
                                                        particle[12].SetActive(true);
                                                        }
                                                        else 
                                                        {
                                                            if (PrefsEditor.SecurePlayerPrefs.GetBool("UNLOCK13", false))
                                                            {
                                                            spriteRenderer.sprite = sprites[13];
                                                            spriteRenderer.material = material[13];
                                                            particle[13].SetActive(true);
                                                            }
                                                            else 
                                                            {
                                                                // Each call of Generate makes up to 21 reads, one
                                                                // per flag, and stops at the first true one.
                                                                if (PrefsEditor.SecurePlayerPrefs.GetBool("UNLOCK14", false))
                                                                {
                                                                spriteRenderer.sprite = sprites[14];
                                                                spriteRenderer.material = material[14];
                                                                particle[14].SetActive(true);
                                                                }
                                                                else 
                                                                {
                                                                    // Index 15 needs sixteen entries in each array.
                                                                    if (PrefsEditor.SecurePlayerPrefs.GetBool("UNLOCK15", false))
                                                                    {
                                                                    spriteRenderer.sprite = sprites[15];
                                                                    spriteRenderer.material = material[15];
                                                                    particle[15].SetActive(true);
                                                                    }
                                                                    else 
                                                                    {
                                                                        // Index 16 needs seventeen entries in each array.
                                                                        if (PrefsEditor.SecurePlayerPrefs.GetBool("UNLOCK16", false))
                                                                        {
                                                                        spriteRenderer.sprite = sprites[16];
                                                                        spriteRenderer.material = material[16];
                                                                        particle[16].SetActive(true);
                                                                        }
                                                                        else 
                                                                        {
                                                                            // Reached only when flags 00 through 16 all read
                                                                            // false.
                                                                            if (PrefsEditor.SecurePlayerPrefs.GetBool("UNLOCK17", false))
                                                                            {
                                                                            spriteRenderer.sprite = sprites[17];
                                                                            spriteRenderer.material = material[17];
                                                                            particle[17].SetActive(true);
                                                                            }
                                                                            else 
                                                                            {
                                                                                // Generate never writes a flag back, so the choice
                                                                                // depends only on the stored values at the moment of
                                                                                // the call.
                                                                                if (PrefsEditor.SecurePlayerPrefs.GetBool("UNLOCK18", false))
                                                                                {
                                                                                spriteRenderer.sprite = sprites[18];
                                                                                spriteRenderer.material = material[18];
                                                                                particle[18].SetActive(true);
                                                                                }
                                                                                else 
                                                                                {
                                                                                    // This is the second-to-last candidate; if it reads
                                                                                    // false, only UNLOCK20 remains.
                                                                                    if (PrefsEditor.SecurePlayerPrefs.GetBool("UNLOCK19", false))
                                                                                    {
                                                                                    spriteRenderer.sprite = sprites[19];
                                                                                    spriteRenderer.material = material[19];
                                                                                    particle[19].SetActive(true);
                                                                                    }
                                                                                    else 
                                                                                    {
                                                                                        // This is the last flag in the chain: if UNLOCK20
                                                                                        // also reads false, Generate returns with the
                                                                                        // renderer and particles untouched.
                                                                                        if (PrefsEditor.SecurePlayerPrefs.GetBool("UNLOCK20", false))
                                                                                        {
                                                                                        // Reaching index 20 needs 21 entries in sprites,
                                                                                        // material and particle.
                                                                                        spriteRenderer.sprite = sprites[20];
                                                                                        spriteRenderer.material = material[20];
                                                                                        particle[20].SetActive(true);
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }   

    }



}
