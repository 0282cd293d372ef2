/*
 * Swaps the sprite and material on this object's SpriteRenderer to the pair chosen by a number the
 * caller passes in. Awake caches the renderer. Generate then compares its argument with 1 through
 * 20 in turn and applies sprites[n] and material[n] for the matching n. Nothing here reads stored
 * prefs, so the caller alone decides what is shown. Index 0 of each array is never selected, and
 * any number outside 1 to 20 leaves the renderer as it was.
 */
using UnityEngine;

[RequireComponent(typeof(SpriteRenderer))]
public class SpriteUnlockVer : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so Generate must be called after Awake has run.
    /// </summary>
    SpriteRenderer spriteRenderer;
    /// <summary>
    /// Generate uses entries 1 to 20 and never reads entry 0, so n selectable pairs need n + 1
    /// slots.
    /// </summary>
    public Sprite[] sprites;
    /// <summary>
    /// Kept in step with sprites: entry n of both arrays is applied together.
    /// </summary>
    public Material[] material;

    void Awake()
    {
        // RequireComponent makes Unity add a SpriteRenderer when this script is added, so this
        // lookup has a component to find.
        spriteRenderer = GetComponent<SpriteRenderer>();

    }

    /// <summary>
    /// numero selects the pair directly: Generate(3) applies sprites[3] and material[3]. Zero,
    /// negative numbers and numbers above 20 match no branch and change nothing.
    /// </summary>
    public void Generate(int numero) 
    {

        // At most one branch can match, because each test is an exact equality checked only after
        // every smaller number has failed.
        if (numero == 1) 
        {
        // numero 1 uses index 1, not 0, so the arrays need at least two entries for this call.
        spriteRenderer.sprite = sprites[1];
        spriteRenderer.material = material[1];
        } 
        else
        {
            // Reached for every numero other than 1.
            if (numero == 2) 
            {
            spriteRenderer.sprite = sprites[2];
            spriteRenderer.material = material[2];
            } 
            else 
            {
                // Worked case: Generate(3) fails the tests for 1 and 2, then applies entry 3 here.
                if (numero == 3) 
                {
                spriteRenderer.sprite = sprites[3];
                spriteRenderer.material = material[3];
                }
                else 
                {
                    // Each selected index needs the arrays to be at least one longer than the
                    // index, so numero 4 needs five entries.
                    if (numero == 4) 
                    {
                    spriteRenderer.sprite = sprites[4];
                    spriteRenderer.material = material[4];
                    }
                    else 
                    {
                        // From here the pattern repeats: one equality test and, on a match, the
                        // sprite and material from the same index.
                        if (numero == 5) 
                        {
                        spriteRenderer.sprite = sprites[5];
                        spriteRenderer.material = material[5];
                        }
                        else 
                        {
                            // Reached only when numero is not 1 to 5.
                            if (numero == 6) 
                            {
                            spriteRenderer.sprite = sprites[6];
                            spriteRenderer.material = material[6];
                            }
                            else 
                            {
                                // numero 7 needs eight entries in both arrays.
                                if (numero == 7) 
                                {
                                spriteRenderer.sprite = sprites[7];
                                spriteRenderer.material = material[7];
                                }
                                else 
                                {
                                    // numero 8 applies entry 8, the ninth element of each array.
                                    if (numero == 8) 
                                    {
                                    spriteRenderer.sprite = sprites[8];
                                    spriteRenderer.material = material[8];
                                    }
                                    else 
                                    {
                                        // Reached after eight failed tests, for numbers 1 to 8.
                                        if (numero == 9) 
                                        {
                                        spriteRenderer.sprite = sprites[9];
                                        spriteRenderer.material = material[9];
                                        }
                                        else 
                                        {
                                            // Calling Generate again with a different number
                                            // overwrites the renderer each time; no earlier choice
                                            // is kept.
                                            if (numero == 10) 
                                            {
                                            spriteRenderer.sprite = sprites[10];
                                            spriteRenderer.material = material[10];
                                            }
                                            else 
                                            {
                                                // Worked case: Generate(11) fails ten tests and
                                                // applies sprites[11] and material[11] in this
                                                // branch.
                                                if (numero == 11) 
                                                {
                                                spriteRenderer.sprite = sprites[11];
                                                spriteRenderer.material = material[11];
                                                }
                                                else 
                                                {
                                                    // numero 12 needs thirteen entries.
                                                    if (numero == 12) 
                                                    {
                                                    spriteRenderer.sprite = sprites[12];
                                                    spriteRenderer.material = material[12];
                                                    }
                                                    else 
                                                    {
                                                        // numero 13 needs fourteen entries.
                                                        if (numero == 13) 
                                                        {
                                                        spriteRenderer.sprite = sprites[13];
                                                        spriteRenderer.material = material[13];
                                                        }
                                                        else 
                                                        {
                                                            // A number such as 14 takes fourteen comparisons
                                                            // before it reaches its branch.
                                                            if (numero == 14) 
                                                            {
                                                            spriteRenderer.sprite = sprites[14];
                                                            spriteRenderer.material = material[14];
                                                            }
                                                            else 
                                                            {
                                                                if (numero == 15) 
                                                                {
                                                                spriteRenderer.sprite = sprites[15];
                                                                spriteRenderer.material = material[15];
                                                                }
                                                                else 
                                                                {
                                                                    // Reached only when numero is not in 1 to 15.
                                                                    if (numero == 16) 
                                                                    {
                                                                    spriteRenderer.sprite = sprites[16];
                                                                    spriteRenderer.material = material[16];
                                                                    }
                                                                    else 
                                                                    {
                                                                        // numero 17 needs eighteen entries.
                                                                        if (numero == 17) 
                                                                        {
                                                                        spriteRenderer.sprite = sprites[17];
                                                                        spriteRenderer.material = material[17];
                                                                        }
                                                                        else 
                                                                        {
                                                                            // numero 18 needs nineteen entries.
                                                                            if (numero == 18) 
                                                                            {
                                                                            spriteRenderer.sprite = sprites[18];
                                                                            spriteRenderer.material = material[18];
                                                                            }
                                                                            else 
                                                                            {
                                                                                // Second-to-last test; after it only 20 remains to
                                                                                // be matched.
                                                                                if (numero == 19) 
                                                                                {
                                                                                spriteRenderer.sprite = sprites[19];
                                                                                spriteRenderer.material = material[19];
                                                                                }
                                                                                else 
                                                                                {
                                                                                    // Last test: numero 20 needs 21 entries, and any
                                                                                    // number still unmatched here, such as 0 or 21,
                                                                                    // falls through with no change to the renderer.
                                                                                    if (numero == 20) 
                                                                                    {
                                                                                    spriteRenderer.sprite = sprites[20];
                                                                                    spriteRenderer.material = material[20];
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
