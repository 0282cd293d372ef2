/*
 * Drives a choice screen with two groups, 21 choices in the first and 4 in the second, where each
 * choice is tied by index to a button, a highlight object and a threshold. Awake copies the
 * thresholds into the SelectorSpriteUnlock entries and into the button labels. It then restores
 * the first stored choice of the first group and enables each button whose threshold the stored
 * "contGoles" value has reached. Each Unlock or UnlockCampo method marks one choice in its group:
 * it writes true and shows the highlight for its own index, and writes false and hides the
 * highlight for every other index of that group.
 */
using UnityEngine;
using UnityEngine.UI;
using PrefsEditor;
using UnityEngine.Advertisements;
using TMPro;

/// <summary>
/// Holds both groups as parallel arrays that are indexed by position. Element i of every
/// first-group array must describe the same choice, and the same holds for the second group. If the
/// inspector fills them in different orders, labels, thresholds and highlights drift apart.
/// </summary>
public class UnlockController : MonoBehaviour
{
    /// <summary>
    /// Buttons of the first group, paired by index with desbloqueo and selected. Awake writes
    /// desbloqueo[i] into the label of botones[i] and can turn on interactable for indices 1 to 20,
    /// so this array needs at least 21 entries.
    /// </summary>
    public Button[] botones;
    /// <summary>
    /// Buttons of the second group, paired by index with desbloqueoCampo. Awake tests indices 0 to
    /// 3, so this array needs at least 4 entries.
    /// </summary>
    public Button[] botoneCampo;
    /// <summary>
    /// Highlight objects for the first group. Each Unlock method activates one of them and
    /// deactivates the other 20, so all of indices 0 to 20 must be assigned.
    /// </summary>
    public GameObject[] selected;
    /// <summary>
    /// Highlight objects for the second group, indices 0 to 3, switched on and off by the
    /// UnlockCampo methods.
    /// </summary>
    public GameObject[] selectedCampo;
    /// <summary>
    /// Thresholds for the first group. This one array feeds three places: bolas[i].GolesNecesario,
    /// the label of botones[i], and the comparison that enables botones[i]. It must therefore be at
    /// least as long as bolas, as long as botones, and at least 21.
    /// </summary>
    public int[] desbloqueo;
    /// <summary>
    /// Thresholds for the second group. It feeds campos[i].GolesNecesario, the label of
    /// botoneCampo[i], and the four interactable checks, so it must be at least as long as campos
    /// and botoneCampo and at least 4.
    /// </summary>
    public int[] desbloqueoCampo;
    /// <summary>
    /// Entries that receive desbloqueo[i] as GolesNecesario in Awake. The length of this array sets
    /// how many first-group thresholds are copied.
    /// </summary>
    public SelectorSpriteUnlock[] bolas;
    /// <summary>
    /// Entries that receive desbloqueoCampo[i] as GolesNecesario in Awake. The length of this array
    /// sets how many second-group thresholds are copied.
    /// </summary>
    public SelectorSpriteUnlock[] campos;
    /// <summary>
    /// Unity calls this once when the component loads, before Start. The steps run in a fixed
    /// order: set the prefs flag, copy thresholds, write labels, reapply the stored first-group
    /// choice, then enable buttons against the stored value. Only the first step has to come first,
    /// because every later step goes through SecurePlayerPrefs. A null array element or a missing
    /// TextMeshProUGUI throws an exception and skips the rest of Awake.
    /// </summary>
    private void Awake()
    {
        // Set before the first SecurePlayerPrefs read or write in this class, so every GetBool,
        // GetFloat and SetBool below runs with the flag already on. It is assigned through the
        // type name, so it is shared state and also applies to any other code that uses
        // SecurePlayerPrefs afterwards.
        SecurePlayerPrefs.UseSecurePrefs = true;

        // The loop bound comes from campos, so desbloqueoCampo needs at least campos.Length
        // entries. For example, with 4 campos and only 3 thresholds, index 3 throws
        // IndexOutOfRangeException.
        for (int i = 0; i < campos.Length; i++)
        {
            // Each campos entry takes the threshold with the same index. For example,
            // desbloqueoCampo = {0, 50, 100, 200} gives campos[2].GolesNecesario = 100.
            campos[i].GolesNecesario = desbloqueoCampo[i];
        }

        // The bound comes from bolas, so desbloqueo must be at least that long; the same array is
        // also read later up to index 20.
        for (int i = 0; i < bolas.Length; i++)
        {
            // Example: desbloqueo[3] = 30 sets bolas[3].GolesNecesario to 30, the same number that
            // later labels botones[3] and gates its interactable flag.
            bolas[i].GolesNecesario = desbloqueo[i];
        }

        //Obtiene el componente para el value
        TextMeshProUGUI[] textArray = new TextMeshProUGUI[botones.Length];
        // The length comes from botones, so desbloqueo must have at least botones.Length entries.
        // The array itself is only used inside this loop; only the label text it sets remains
        // after Awake.
        for (int i = 0; i < textArray.Length; i++)
        {
            // GetComponentInChildren checks the button's own object first and then its children,
            // returning the first TextMeshProUGUI it finds and skipping inactive children by
            // default. If none is found it returns null, and the next line throws.
            textArray[i] = botones[i].GetComponentInChildren<TextMeshProUGUI>();
            // Shows the bare threshold, so a threshold of 25 appears as 25 with no prefix or
            // suffix. The label is written once here and is not refreshed by any other method in
            // this class.
            textArray[i].text = desbloqueo[i].ToString();
        }

        //Obtiene el componente para el value
        TextMeshProUGUI[] textCampo = new TextMeshProUGUI[botoneCampo.Length];
        // Same label step for the second group. Its length comes from botoneCampo, so
        // desbloqueoCampo must be at least that long.
        for (int i = 0; i < textCampo.Length; i++)
        {
            // Takes the first active TextMeshProUGUI on the button or below it. A button without
            // one makes the next line throw.
            textCampo[i] = botoneCampo[i].GetComponentInChildren<TextMeshProUGUI>();
            // Example: desbloqueoCampo[1] = 50 makes botoneCampo[1] display 50.
            textCampo[i].text = desbloqueoCampo[i].ToString();
        }

        // Restores the first-group choice that an Unlock method saved earlier. The chain tests
        // keys in order 00 to 20 and stops at the first one that reads true, so at most one Unlock
        // method runs. If several keys read true, the lowest index wins and its Unlock call writes
        // false to the others. If none reads true, no Unlock method runs and every selected object
        // keeps its scene state.
        if (SecurePlayerPrefs.GetBool("UNLOCK00"))
        {
            // This calls the method instead of just showing selected[0], so it also hides the
            // other 20 highlights and rewrites the keys. After a key is found, the starting
            // highlight state in the scene no longer matters.
            Unlock00();
        }
        else if (SecurePlayerPrefs.GetBool("UNLOCK01"))
        {
            // Reached only when UNLOCK00 reads false. Unlock01 shows selected[1] and writes false
            // to the other 20 keys, including UNLOCK00 again.
            Unlock01();
        }
        else if (SecurePlayerPrefs.GetBool("UNLOCK02"))
        {
            // Third key tested. This runs when keys 00 and 01 read false and key 02 reads true.
            Unlock02();
        }
        else if (SecurePlayerPrefs.GetBool("UNLOCK03"))
        {
            // Every branch calls the method with the same index as its key, which keeps the stored
            // key and the visible highlight aligned.
            Unlock03();
        }
        else if (SecurePlayerPrefs.GetBool("UNLOCK04"))
        {
            // The restore writes back the same true value it has just read, along with false for
            // every other first-group key.
            Unlock04();
        }
        else if (SecurePlayerPrefs.GetBool("UNLOCK05"))
        {
            // A stored choice is reapplied even if the current stored value is below
            // desbloqueo[5], because this chain reads no threshold.
            Unlock05();
        }
        else if (SecurePlayerPrefs.GetBool("UNLOCK06"))
        {
            // Runs before the interactable checks below; those checks neither read nor change the
            // stored choice.
            Unlock06();
        }
        else if (SecurePlayerPrefs.GetBool("UNLOCK07"))
        {
            // Example: keys 00 to 06 read false and key 07 reads true, so this branch runs and
            // selected[7] ends up as the only active highlight.
            Unlock07();
        }
        else if (SecurePlayerPrefs.GetBool("UNLOCK08"))
        {
            // Reached when the first eight keys read false. Unlock08 writes true to key 08 and
            // false to the rest.
            Unlock08();
        }
        else if (SecurePlayerPrefs.GetBool("UNLOCK09"))
        {
            // Index 9 restored. Only this call and the tests before it run in the chain; every
            // later else-if is skipped.
            Unlock09();
        }
        else if (SecurePlayerPrefs.GetBool("UNLOCK10"))
        {
            // Index 10 restored. The key names stay zero-padded to two digits, so key 10 is
            // spelled the same way as in Unlock10.
            Unlock10();
        }
        else if (SecurePlayerPrefs.GetBool("UNLOCK11"))
        {
            // Index 11 restored, after twelve keys have been tested.
            Unlock11();
        }
        else if (SecurePlayerPrefs.GetBool("UNLOCK12"))
        {
            // Index 12 restored. This one call also hides selected[0] to selected[11] and
            // selected[13] to selected[20].
            Unlock12();
        }
        else if (SecurePlayerPrefs.GetBool("UNLOCK13"))
        {
            // Index 13 restored.
            Unlock13();
        }
        else if (SecurePlayerPrefs.GetBool("UNLOCK14"))
        {
            // Index 14 restored. The matching button is botones[14], which the checks below may
            // enable independently.
            Unlock14();
        }
        else if (SecurePlayerPrefs.GetBool("UNLOCK15"))
        {
            // Index 15 restored.
            Unlock15();
        }
        else if (SecurePlayerPrefs.GetBool("UNLOCK16"))
        {
            // Index 16 restored.
            Unlock16();
        }
        else if (SecurePlayerPrefs.GetBool("UNLOCK17"))
        {
            // Index 17 restored.
            Unlock17();
        }
        else if (SecurePlayerPrefs.GetBool("UNLOCK18"))
        {
            // Index 18 restored.
            Unlock18();
        }
        else if (SecurePlayerPrefs.GetBool("UNLOCK19"))
        {
            // Index 19 restored. If UNLOCK20 also reads true, Unlock19 writes it false, so the
            // next load takes this same branch.
            Unlock19();
        }
        else if (SecurePlayerPrefs.GetBool("UNLOCK20"))
        {
            // Last test. It runs only when keys 00 to 19 all read false and key 20 reads true.
            Unlock20();
        }

        // From here on, the stored "contGoles" value decides which first-group buttons become
        // interactable. The second argument, 0, is passed as the default for the read. The int
        // threshold is promoted to float for the >= test, so a stored 10.0 meets a threshold of
        // 10. Index 0 is not tested, so botones[0] keeps whatever interactable state the scene
        // gives it.
        if (SecurePlayerPrefs.GetFloat("contGoles", 0) >= desbloqueo[1])
        {
            // This only ever sets true. A button that is already interactable in the scene stays
            // that way even when the value is below its threshold. Example: a value of 12 with
            // desbloqueo[1] = 10 enables botones[1].
            botones[1].interactable = true;
        }

        // The value is read again for each check instead of being kept in a local. All checks see
        // the same number because nothing in Awake writes "contGoles".
        if (SecurePlayerPrefs.GetFloat("contGoles", 0) >= desbloqueo[2])
        {
            botones[2].interactable = true;
        }

        // Example: a value of 29.5 with desbloqueo[3] = 30 fails 29.5 >= 30, so botones[3] keeps
        // its scene state.
        if (SecurePlayerPrefs.GetFloat("contGoles", 0) >= desbloqueo[3])
        {
            botones[3].interactable = true;
        }

        // An equal value passes. A value of 40 with desbloqueo[4] = 40 enables botones[4].
        if (SecurePlayerPrefs.GetFloat("contGoles", 0) >= desbloqueo[4])
        {
            botones[4].interactable = true;
        }

        // Each check stands alone, so the thresholds do not have to rise with the index. A low
        // desbloqueo[5] can enable botones[5] while botones[4] stays locked.
        if (SecurePlayerPrefs.GetFloat("contGoles", 0) >= desbloqueo[5])
        {
            botones[5].interactable = true;
        }

        // A threshold of 0 always passes when the read yields the default 0, so such a button
        // becomes interactable even before any value has been stored.
        if (SecurePlayerPrefs.GetFloat("contGoles", 0) >= desbloqueo[6])
        {
            botones[6].interactable = true;
        }

        // Index 7 uses the same threshold that Awake already wrote into bolas[7] and the label of
        // botones[7].
        if (SecurePlayerPrefs.GetFloat("contGoles", 0) >= desbloqueo[7])
        {
            botones[7].interactable = true;
        }

        // Index 8.
        if (SecurePlayerPrefs.GetFloat("contGoles", 0) >= desbloqueo[8])
        {
            botones[8].interactable = true;
        }

        // Index 9.
        if (SecurePlayerPrefs.GetFloat("contGoles", 0) >= desbloqueo[9])
        {
            botones[9].interactable = true;
        }

        // Index 10. This and every later index need desbloqueo and botones to hold at least that
        // many plus one entries, independent of the bolas length used earlier.
        if (SecurePlayerPrefs.GetFloat("contGoles", 0) >= desbloqueo[10])
        {
            botones[10].interactable = true;
        }

        // Index 11.
        if (SecurePlayerPrefs.GetFloat("contGoles", 0) >= desbloqueo[11])
        {
            botones[11].interactable = true;
        }

        // Index 12.
        if (SecurePlayerPrefs.GetFloat("contGoles", 0) >= desbloqueo[12])
        {
            botones[12].interactable = true;
        }

        // Index 13.
        if (SecurePlayerPrefs.GetFloat("contGoles", 0) >= desbloqueo[13])
        {
            botones[13].interactable = true;
        }

        // Index 14.
        if (SecurePlayerPrefs.GetFloat("contGoles", 0) >= desbloqueo[14])
        {
            botones[14].interactable = true;
        }

        // Index 15.
        if (SecurePlayerPrefs.GetFloat("contGoles", 0) >= desbloqueo[15])
        {
            botones[15].interactable = true;
        }

        // Index 16.
        if (SecurePlayerPrefs.GetFloat("contGoles", 0) >= desbloqueo[16])
        {
            botones[16].interactable = true;
        }

        // Index 17.
        if (SecurePlayerPrefs.GetFloat("contGoles", 0) >= desbloqueo[17])
        {
            botones[17].interactable = true;
        }

        // Index 18.
        if (SecurePlayerPrefs.GetFloat("contGoles", 0) >= desbloqueo[18])
        {
            botones[18].interactable = true;
        }

        // Index 19.
        if (SecurePlayerPrefs.GetFloat("contGoles", 0) >= desbloqueo[19])
        {
            botones[19].interactable = true;
        }

        // Highest first-group index. Its threshold is desbloqueo[20], so desbloqueo and botones
        // must each have at least 21 entries or this line throws.
        if (SecurePlayerPrefs.GetFloat("contGoles", 0) >= desbloqueo[20])
        {
            botones[20].interactable = true;
        }

        // The second group starts at index 0, unlike the first. So botoneCampo[0] is enabled
        // whenever the value reaches desbloqueoCampo[0], and a threshold of 0 enables it as soon
        // as the read yields the default 0.
        if (SecurePlayerPrefs.GetFloat("contGoles", 0) >= desbloqueoCampo[0])
        {
            botoneCampo[0].interactable = true;
        }

        // Example: a value of 60 with desbloqueoCampo[1] = 50 enables botoneCampo[1].
        if (SecurePlayerPrefs.GetFloat("contGoles", 0) >= desbloqueoCampo[1])
        {
            botoneCampo[1].interactable = true;
        }

        // Index 2 of the second group. Like the other checks, it can only turn interactable on.
        if (SecurePlayerPrefs.GetFloat("contGoles", 0) >= desbloqueoCampo[2])
        {
            botoneCampo[2].interactable = true;
        }

        // Last check. It needs at least 4 entries in both botoneCampo and desbloqueoCampo.
        if (SecurePlayerPrefs.GetFloat("contGoles", 0) >= desbloqueoCampo[3])
        {
            botoneCampo[3].interactable = true;
        }
    }

    /// <summary>
    /// Marks index 0 as the only first-group choice. It writes true to UNLOCK00 and shows
    /// selected[0], then writes false and hides the highlight for indices 1 to 20. It compares no
    /// threshold, so whether a choice is allowed depends on whoever calls it. Being public,
    /// parameterless and void, it fits a UnityEvent such as a button click.
    /// </summary>
    public void Unlock00()
    {
        // The chosen key is written before the others are cleared. UNLOCK00 is not in the clear
        // list, so the final stored state is the same in either order.
        SecurePlayerPrefs.SetBool("UNLOCK00", true);
        selected[0].SetActive(true);

        // Clearing every other first-group key leaves UNLOCK00 as the only true key, so the
        // else-if chain in Awake picks it on the next load.
        SecurePlayerPrefs.SetBool("UNLOCK01", false);
        selected[1].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK02", false);
        selected[2].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK03", false);
        selected[3].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK04", false);
        selected[4].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK05", false);
        selected[5].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK06", false);
        selected[6].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK07", false);
        selected[7].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK08", false);
        selected[8].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK09", false);
        selected[9].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK10", false);
        selected[10].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK11", false);
        selected[11].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK12", false);
        selected[12].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK13", false);
        selected[13].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK14", false);
        selected[14].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK15", false);
        selected[15].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK16", false);
        selected[16].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK17", false);
        selected[17].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK18", false);
        selected[18].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK19", false);
        selected[19].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK20", false);
        selected[20].SetActive(false);
    }

    /// <summary>
    /// Marks index 1 and clears indices 0 and 2 to 20. Awake calls it when UNLOCK00 reads false and
    /// UNLOCK01 reads true, and it can also be called at any later time.
    /// </summary>
    public void Unlock01()
    {
        // Writing UNLOCK01 true before clearing UNLOCK00 causes no conflict, because UNLOCK01 is
        // never in this method's clear list.
        SecurePlayerPrefs.SetBool("UNLOCK01", true);
        selected[1].SetActive(true);

        SecurePlayerPrefs.SetBool("UNLOCK00", false);
        selected[0].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK02", false);
        selected[2].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK03", false);
        selected[3].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK04", false);
        selected[4].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK05", false);
        selected[5].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK06", false);
        selected[6].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK07", false);
        selected[7].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK08", false);
        selected[8].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK09", false);
        selected[9].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK10", false);
        selected[10].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK11", false);
        selected[11].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK12", false);
        selected[12].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK13", false);
        selected[13].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK14", false);
        selected[14].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK15", false);
        selected[15].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK16", false);
        selected[16].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK17", false);
        selected[17].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK18", false);
        selected[18].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK19", false);
        selected[19].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK20", false);
        selected[20].SetActive(false);
    }

    /// <summary>
    /// Same pattern for index 2: one true write and one SetActive(true), then 20 false writes and
    /// 20 SetActive(false) calls. Afterwards selected[2] is the only active first-group highlight.
    /// </summary>
    public void Unlock02()
    {
        SecurePlayerPrefs.SetBool("UNLOCK02", true);
        selected[2].SetActive(true);

        // The clear list skips only index 2. An unassigned selected element throws partway
        // through, and the keys after it are then left unwritten, so more than one key can stay
        // true.
        SecurePlayerPrefs.SetBool("UNLOCK00", false);
        selected[0].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK01", false);
        selected[1].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK03", false);
        selected[3].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK04", false);
        selected[4].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK05", false);
        selected[5].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK06", false);
        selected[6].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK07", false);
        selected[7].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK08", false);
        selected[8].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK09", false);
        selected[9].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK10", false);
        selected[10].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK11", false);
        selected[11].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK12", false);
        selected[12].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK13", false);
        selected[13].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK14", false);
        selected[14].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK15", false);
        selected[15].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK16", false);
        selected[16].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK17", false);
        selected[17].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK18", false);
        selected[18].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK19", false);
        selected[19].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK20", false);
        selected[20].SetActive(false);
    }

    /// <summary>
    /// Index 3 version. The highlights are GameObjects switched with SetActive, so child objects of
    /// selected[3] appear and disappear with it.
    /// </summary>
    public void Unlock03()
    {
        SecurePlayerPrefs.SetBool("UNLOCK03", true);
        selected[3].SetActive(true);

        SecurePlayerPrefs.SetBool("UNLOCK00", false);
        selected[0].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK01", false);
        selected[1].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK02", false);
        selected[2].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK04", false);
        selected[4].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK05", false);
        selected[5].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK06", false);
        selected[6].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK07", false);
        selected[7].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK08", false);
        selected[8].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK09", false);
        selected[9].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK10", false);
        selected[10].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK11", false);
        selected[11].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK12", false);
        selected[12].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK13", false);
        selected[13].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK14", false);
        selected[14].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK15", false);
        selected[15].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK16", false);
        selected[16].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK17", false);
        selected[17].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK18", false);
        selected[18].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK19", false);
        selected[19].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK20", false);
        selected[20].SetActive(false);
    }

    /// <summary>
    /// Index 4 version. Awake reaches it only if UNLOCK00 to UNLOCK03 all read false and UNLOCK04
    /// reads true.
    /// </summary>
    public void Unlock04()
    {
        SecurePlayerPrefs.SetBool("UNLOCK04", true);
        selected[4].SetActive(true);

        SecurePlayerPrefs.SetBool("UNLOCK00", false);
        selected[0].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK01", false);
        selected[1].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK02", false);
        selected[2].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK03", false);
        selected[3].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK05", false);
        selected[5].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK06", false);
        selected[6].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK07", false);
        selected[7].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK08", false);
        selected[8].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK09", false);
        selected[9].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK10", false);
        selected[10].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK11", false);
        selected[11].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK12", false);
        selected[12].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK13", false);
        selected[13].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK14", false);
        selected[14].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK15", false);
        selected[15].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK16", false);
        selected[16].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK17", false);
        selected[17].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK18", false);
        selected[18].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK19", false);
        selected[19].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK20", false);
        selected[20].SetActive(false);
    }

    /// <summary>
    /// Index 5 version. Calling it twice in a row leaves the same state, because every write sets a
    /// fixed value rather than toggling one.
    /// </summary>
    public void Unlock05()
    {
        SecurePlayerPrefs.SetBool("UNLOCK05", true);
        selected[5].SetActive(true);

        SecurePlayerPrefs.SetBool("UNLOCK00", false);
        selected[0].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK01", false);
        selected[1].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK02", false);
        selected[2].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK03", false);
        selected[3].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK04", false);
        selected[4].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK06", false);
        selected[6].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK07", false);
        selected[7].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK08", false);
        selected[8].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK09", false);
        selected[9].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK10", false);
        selected[10].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK11", false);
        selected[11].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK12", false);
        selected[12].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK13", false);
        selected[13].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK14", false);
        selected[14].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK15", false);
        selected[15].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK16", false);
        selected[16].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK17", false);
        selected[17].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK18", false);
        selected[18].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK19", false);
        selected[19].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK20", false);
        selected[20].SetActive(false);
    }

    /// <summary>
    /// Index 6 version. The keys are literal strings made of "UNLOCK" plus two digits, and they
    /// must match Awake's restore chain exactly; a renamed key here would not be found on the next
    /// load.
    /// </summary>
    public void Unlock06()
    {
        SecurePlayerPrefs.SetBool("UNLOCK06", true);
        selected[6].SetActive(true);

        SecurePlayerPrefs.SetBool("UNLOCK00", false);
        selected[0].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK01", false);
        selected[1].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK02", false);
        selected[2].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK03", false);
        selected[3].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK04", false);
        selected[4].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK05", false);
        selected[5].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK07", false);
        selected[7].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK08", false);
        selected[8].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK09", false);
        selected[9].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK10", false);
        selected[10].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK11", false);
        selected[11].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK12", false);
        selected[12].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK13", false);
        selected[13].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK14", false);
        selected[14].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK15", false);
        selected[15].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK16", false);
        selected[16].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK17", false);
        selected[17].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK18", false);
        selected[18].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK19", false);
        selected[19].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK20", false);
        selected[20].SetActive(false);
    }

    /// <summary>
    /// Index 7 version. Indices up to 20 are touched even though only index 7 is shown, so selected
    /// must hold at least 21 elements.
    /// </summary>
    public void Unlock07()
    {
        SecurePlayerPrefs.SetBool("UNLOCK07", true);
        selected[7].SetActive(true);

        SecurePlayerPrefs.SetBool("UNLOCK00", false);
        selected[0].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK01", false);
        selected[1].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK02", false);
        selected[2].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK03", false);
        selected[3].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK04", false);
        selected[4].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK05", false);
        selected[5].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK06", false);
        selected[6].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK08", false);
        selected[8].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK09", false);
        selected[9].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK10", false);
        selected[10].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK11", false);
        selected[11].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK12", false);
        selected[12].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK13", false);
        selected[13].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK14", false);
        selected[14].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK15", false);
        selected[15].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK16", false);
        selected[16].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK17", false);
        selected[17].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK18", false);
        selected[18].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK19", false);
        selected[19].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK20", false);
        selected[20].SetActive(false);
    }

    /// <summary>
    /// Index 8 version. It touches only first-group keys and objects and leaves the UNLOCKcampo
    /// keys and selectedCampo as they are, so the two groups keep separate choices.
    /// </summary>
    public void Unlock08()
    {
        SecurePlayerPrefs.SetBool("UNLOCK08", true);
        selected[8].SetActive(true);

        SecurePlayerPrefs.SetBool("UNLOCK00", false);
        selected[0].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK01", false);
        selected[1].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK02", false);
        selected[2].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK03", false);
        selected[3].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK04", false);
        selected[4].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK05", false);
        selected[5].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK06", false);
        selected[6].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK07", false);
        selected[7].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK09", false);
        selected[9].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK10", false);
        selected[10].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK11", false);
        selected[11].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK12", false);
        selected[12].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK13", false);
        selected[13].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK14", false);
        selected[14].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK15", false);
        selected[15].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK16", false);
        selected[16].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK17", false);
        selected[17].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK18", false);
        selected[18].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK19", false);
        selected[19].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK20", false);
        selected[20].SetActive(false);
    }

    /// <summary>
    /// Index 9 version. It reads no stored value and does not change the interactable state of any
    /// button; it changes only the highlights and the saved choice.
    /// </summary>
    public void Unlock09()
    {
        SecurePlayerPrefs.SetBool("UNLOCK09", true);
        selected[9].SetActive(true);

        SecurePlayerPrefs.SetBool("UNLOCK00", false);
        selected[0].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK01", false);
        selected[1].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK02", false);
        selected[2].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK03", false);
        selected[3].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK04", false);
        selected[4].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK05", false);
        selected[5].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK06", false);
        selected[6].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK07", false);
        selected[7].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK08", false);
        selected[8].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK10", false);
        selected[10].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK11", false);
        selected[11].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK12", false);
        selected[12].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK13", false);
        selected[13].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK14", false);
        selected[14].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK15", false);
        selected[15].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK16", false);
        selected[16].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK17", false);
        selected[17].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK18", false);
        selected[18].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK19", false);
        selected[19].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK20", false);
        selected[20].SetActive(false);
    }

    /// <summary>
    /// Index 10 version. The suffix is the zero-padded index, so the naming "UNLOCK" plus two
    /// digits holds for all 21 keys, 00 through 20.
    /// </summary>
    public void Unlock10()
    {
        SecurePlayerPrefs.SetBool("UNLOCK10", true);
        selected[10].SetActive(true);

        SecurePlayerPrefs.SetBool("UNLOCK00", false);
        selected[0].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK01", false);
        selected[1].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK02", false);
        selected[2].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK03", false);
        selected[3].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK04", false);
        selected[4].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK05", false);
        selected[5].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK06", false);
        selected[6].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK07", false);
        selected[7].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK08", false);
        selected[8].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK09", false);
        selected[9].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK11", false);
        selected[11].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK12", false);
        selected[12].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK13", false);
        selected[13].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK14", false);
        selected[14].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK15", false);
        selected[15].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK16", false);
        selected[16].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK17", false);
        selected[17].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK18", false);
        selected[18].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK19", false);
        selected[19].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK20", false);
        selected[20].SetActive(false);
    }

    /// <summary>
    /// Index 11 version. In Awake, UNLOCK11 is tested twelfth, after keys 00 to 10 have all read
    /// false.
    /// </summary>
    public void Unlock11()
    {
        SecurePlayerPrefs.SetBool("UNLOCK11", true);
        selected[11].SetActive(true);

        SecurePlayerPrefs.SetBool("UNLOCK00", false);
        selected[0].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK01", false);
        selected[1].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK02", false);
        selected[2].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK03", false);
        selected[3].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK04", false);
        selected[4].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK05", false);
        selected[5].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK06", false);
        selected[6].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK07", false);
        selected[7].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK08", false);
        selected[8].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK09", false);
        selected[9].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK10", false);
        selected[10].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK12", false);
        selected[12].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK13", false);
        selected[13].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK14", false);
        selected[14].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK15", false);
        selected[15].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK16", false);
        selected[16].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK17", false);
        selected[17].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK18", false);
        selected[18].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK19", false);
        selected[19].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK20", false);
        selected[20].SetActive(false);
    }

    /// <summary>
    /// Index 12 version. Example: if UNLOCK05 was true before the call, afterwards UNLOCK05 reads
    /// false, selected[5] is hidden, UNLOCK12 reads true and selected[12] is shown.
    /// </summary>
    public void Unlock12()
    {
        SecurePlayerPrefs.SetBool("UNLOCK12", true);
        selected[12].SetActive(true);

        SecurePlayerPrefs.SetBool("UNLOCK00", false);
        selected[0].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK01", false);
        selected[1].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK02", false);
        selected[2].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK03", false);
        selected[3].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK04", false);
        selected[4].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK05", false);
        selected[5].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK06", false);
        selected[6].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK07", false);
        selected[7].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK08", false);
        selected[8].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK09", false);
        selected[9].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK10", false);
        selected[10].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK11", false);
        selected[11].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK13", false);
        selected[13].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK14", false);
        selected[14].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK15", false);
        selected[15].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK16", false);
        selected[16].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK17", false);
        selected[17].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK18", false);
        selected[18].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK19", false);
        selected[19].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK20", false);
        selected[20].SetActive(false);
    }

    /// <summary>
    /// Index 13 version. Each call makes 21 SetBool writes and 21 SetActive calls whatever the
    /// previous choice was, even when index 13 was already selected.
    /// </summary>
    public void Unlock13()
    {
        SecurePlayerPrefs.SetBool("UNLOCK13", true);
        selected[13].SetActive(true);

        SecurePlayerPrefs.SetBool("UNLOCK00", false);
        selected[0].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK01", false);
        selected[1].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK02", false);
        selected[2].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK03", false);
        selected[3].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK04", false);
        selected[4].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK05", false);
        selected[5].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK06", false);
        selected[6].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK07", false);
        selected[7].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK08", false);
        selected[8].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK09", false);
        selected[9].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK10", false);
        selected[10].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK11", false);
        selected[11].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK12", false);
        selected[12].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK14", false);
        selected[14].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK15", false);
        selected[15].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK16", false);
        selected[16].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK17", false);
        selected[17].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK18", false);
        selected[18].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK19", false);
        selected[19].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK20", false);
        selected[20].SetActive(false);
    }

    /// <summary>
    /// Index 14 version. It pairs with botones[14], which Awake enables once the stored value
    /// reaches desbloqueo[14].
    /// </summary>
    public void Unlock14()
    {
        SecurePlayerPrefs.SetBool("UNLOCK14", true);
        selected[14].SetActive(true);

        SecurePlayerPrefs.SetBool("UNLOCK00", false);
        selected[0].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK01", false);
        selected[1].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK02", false);
        selected[2].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK03", false);
        selected[3].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK04", false);
        selected[4].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK05", false);
        selected[5].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK06", false);
        selected[6].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK07", false);
        selected[7].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK08", false);
        selected[8].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK09", false);
        selected[9].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK10", false);
        selected[10].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK11", false);
        selected[11].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK12", false);
        selected[12].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK13", false);
        selected[13].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK15", false);
        selected[15].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK16", false);
        selected[16].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK17", false);
        selected[17].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK18", false);
        selected[18].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK19", false);
        selected[19].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK20", false);
        selected[20].SetActive(false);
    }

    /// <summary>
    /// Index 15 version. Adding a 22nd first-group choice would need a new method, a new key in
    /// Awake's chain, an extra false write in each of these methods, and arrays with at least 22
    /// entries.
    /// </summary>
    public void Unlock15()
    {
        SecurePlayerPrefs.SetBool("UNLOCK15", true);
        selected[15].SetActive(true);

        SecurePlayerPrefs.SetBool("UNLOCK00", false);
        selected[0].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK01", false);
        selected[1].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK02", false);
        selected[2].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK03", false);
        selected[3].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK04", false);
        selected[4].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK05", false);
        selected[5].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK06", false);
        selected[6].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK07", false);
        selected[7].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK08", false);
        selected[8].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK09", false);
        selected[9].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK10", false);
        selected[10].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK11", false);
        selected[11].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK12", false);
        selected[12].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK13", false);
        selected[13].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK14", false);
        selected[14].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK16", false);
        selected[16].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK17", false);
        selected[17].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK18", false);
        selected[18].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK19", false);
        selected[19].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK20", false);
        selected[20].SetActive(false);
    }

    /// <summary>
    /// Index 16 version. selected[16] is activated before the others are hidden, so two highlights
    /// can be active for part of the call, but no frame is drawn until the method returns.
    /// </summary>
    public void Unlock16()
    {
        SecurePlayerPrefs.SetBool("UNLOCK16", true);
        selected[16].SetActive(true);

        SecurePlayerPrefs.SetBool("UNLOCK00", false);
        selected[0].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK01", false);
        selected[1].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK02", false);
        selected[2].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK03", false);
        selected[3].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK04", false);
        selected[4].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK05", false);
        selected[5].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK06", false);
        selected[6].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK07", false);
        selected[7].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK08", false);
        selected[8].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK09", false);
        selected[9].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK10", false);
        selected[10].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK11", false);
        selected[11].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK12", false);
        selected[12].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK13", false);
        selected[13].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK14", false);
        selected[14].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK15", false);
        selected[15].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK17", false);
        selected[17].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK18", false);
        selected[18].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK19", false);
        selected[19].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK20", false);
        selected[20].SetActive(false);
    }

    /// <summary>
    /// Index 17 version. It relies on SecurePlayerPrefs.UseSecurePrefs having been set in Awake; if
    /// it were called before this component's Awake, it would run with whatever the flag held at
    /// that time.
    /// </summary>
    public void Unlock17()
    {
        SecurePlayerPrefs.SetBool("UNLOCK17", true);
        selected[17].SetActive(true);

        SecurePlayerPrefs.SetBool("UNLOCK00", false);
        selected[0].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK01", false);
        selected[1].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK02", false);
        selected[2].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK03", false);
        selected[3].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK04", false);
        selected[4].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK05", false);
        selected[5].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK06", false);
        selected[6].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK07", false);
        selected[7].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK08", false);
        selected[8].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK09", false);
        selected[9].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK10", false);
        selected[10].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK11", false);
        selected[11].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK12", false);
        selected[12].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK13", false);
        selected[13].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK14", false);
        selected[14].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK15", false);
        selected[15].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK16", false);
        selected[16].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK18", false);
        selected[18].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK19", false);
        selected[19].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK20", false);
        selected[20].SetActive(false);
    }

    /// <summary>
    /// Index 18 version. UNLOCK18 is the nineteenth key tested in Awake's chain.
    /// </summary>
    public void Unlock18()
    {
        SecurePlayerPrefs.SetBool("UNLOCK18", true);
        selected[18].SetActive(true);

        SecurePlayerPrefs.SetBool("UNLOCK00", false);
        selected[0].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK01", false);
        selected[1].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK02", false);
        selected[2].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK03", false);
        selected[3].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK04", false);
        selected[4].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK05", false);
        selected[5].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK06", false);
        selected[6].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK07", false);
        selected[7].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK08", false);
        selected[8].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK09", false);
        selected[9].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK10", false);
        selected[10].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK11", false);
        selected[11].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK12", false);
        selected[12].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK13", false);
        selected[13].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK14", false);
        selected[14].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK15", false);
        selected[15].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK16", false);
        selected[16].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK17", false);
        selected[17].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK19", false);
        selected[19].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK20", false);
        selected[20].SetActive(false);
    }

    /// <summary>
    /// Index 19 version. If UNLOCK19 and UNLOCK20 were both true on load, Awake would run this
    /// method, which then writes UNLOCK20 false and hides selected[20].
    /// </summary>
    public void Unlock19()
    {
        SecurePlayerPrefs.SetBool("UNLOCK19", true);
        selected[19].SetActive(true);


        // Clears indices 0 to 18 and index 20, leaving index 19 as the only one written true.
        SecurePlayerPrefs.SetBool("UNLOCK00", false);
        selected[0].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK01", false);
        selected[1].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK02", false);
        selected[2].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK03", false);
        selected[3].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK04", false);
        selected[4].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK05", false);
        selected[5].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK06", false);
        selected[6].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK07", false);
        selected[7].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK08", false);
        selected[8].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK09", false);
        selected[9].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK10", false);
        selected[10].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK11", false);
        selected[11].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK12", false);
        selected[12].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK13", false);
        selected[13].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK14", false);
        selected[14].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK15", false);
        selected[15].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK16", false);
        selected[16].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK17", false);
        selected[17].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK18", false);
        selected[18].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK20", false);
        selected[20].SetActive(false);
    }

    /// <summary>
    /// Last first-group version. UNLOCK20 is the final test in Awake, so it is restored only when
    /// keys 00 to 19 all read false.
    /// </summary>
    public void Unlock20()
    {
        SecurePlayerPrefs.SetBool("UNLOCK20", true);
        selected[20].SetActive(true);


        // Clears indices 0 to 19; because 20 is the highest index, that covers every other
        // first-group entry.
        SecurePlayerPrefs.SetBool("UNLOCK00", false);
        selected[0].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK01", false);
        selected[1].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK02", false);
        selected[2].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK03", false);
        selected[3].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK04", false);
        selected[4].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK05", false);
        selected[5].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK06", false);
        selected[6].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK07", false);
        selected[7].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK08", false);
        selected[8].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK09", false);
        selected[9].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK10", false);
        selected[10].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK11", false);
        selected[11].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK12", false);
        selected[12].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK13", false);
        selected[13].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK14", false);
        selected[14].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK15", false);
        selected[15].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK16", false);
        selected[16].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK17", false);
        selected[17].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK18", false);
        selected[18].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCK19", false);
        selected[19].SetActive(false);
    }

    //CAMPO
    public void UnlockCampo00()
    {
        // Second-group counterpart of Unlock00. It writes true to UNLOCKcampo00 and shows
        // selectedCampo[0], then clears indices 1 to 3. Awake reads none of the UNLOCKcampo keys,
        // so this class does not reapply these choices on load, and the selectedCampo highlights
        // start from their scene state.
        SecurePlayerPrefs.SetBool("UNLOCKcampo00", true);
        selectedCampo[0].SetActive(true);


        // Three false writes cover the rest of the four-entry group, so selectedCampo must hold at
        // least 4 elements.
        SecurePlayerPrefs.SetBool("UNLOCKcampo01", false);
        selectedCampo[1].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCKcampo02", false);
        selectedCampo[2].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCKcampo03", false);
        selectedCampo[3].SetActive(false);
    }

    public void UnlockCampo01()
    {
        // Index 1 of the second group. It leaves the first-group UNLOCK keys alone, so one choice
        // in each group can be stored at the same time.
        SecurePlayerPrefs.SetBool("UNLOCKcampo01", true);
        selectedCampo[1].SetActive(true);


        // Clears indices 0, 2 and 3.
        SecurePlayerPrefs.SetBool("UNLOCKcampo00", false);
        selectedCampo[0].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCKcampo02", false);
        selectedCampo[2].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCKcampo03", false);
        selectedCampo[3].SetActive(false);
    }

    public void UnlockCampo02()
    {
        // Index 2 of the second group. Like the first-group methods, it compares no threshold;
        // botoneCampo[2] is made interactable in Awake only once the stored value reaches
        // desbloqueoCampo[2].
        SecurePlayerPrefs.SetBool("UNLOCKcampo02", true);
        selectedCampo[2].SetActive(true);


        // Clears indices 0, 1 and 3.
        SecurePlayerPrefs.SetBool("UNLOCKcampo00", false);
        selectedCampo[0].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCKcampo01", false);
        selectedCampo[1].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCKcampo03", false);
        selectedCampo[3].SetActive(false);
    }

    public void UnlockCampo03()
    {
        // Last second-group method, index 3. After it runs, UNLOCKcampo03 is the only second-group
        // key these methods have left true.
        SecurePlayerPrefs.SetBool("UNLOCKcampo03", true);
        selectedCampo[3].SetActive(true);


        // Clears indices 0 to 2, the rest of the group.
        SecurePlayerPrefs.SetBool("UNLOCKcampo00", false);
        selectedCampo[0].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCKcampo01", false);
        selectedCampo[1].SetActive(false);
        SecurePlayerPrefs.SetBool("UNLOCKcampo02", false);
        selectedCampo[2].SetActive(false);
    }
}
