/*
 * On load, shows at most one pending unlock announcement and saves it, or destroys its own
 * GameObject when no unlock is due. Awake compares the saved goal counts with three threshold
 * arrays set in the inspector, in a fixed order: twenty ball unlocks, then three field unlocks,
 * then four button unlocks. The first entry whose threshold is met and whose saved flag is still
 * unset wins. Its display objects are toggled and its flag is saved as true. For ball and field
 * entries, the matching sprite helper is also told which number to build. Other pending entries
 * wait for a later load.
 */
using UnityEngine;

public class unlockedVer : MonoBehaviour {

	/// <summary>
	/// Only the ball branches show this object; the field and button branches hide it.
	/// </summary>
	public GameObject balon;
	/// <summary>
	/// Only the field branches show this object; the ball and button branches hide it.
	/// </summary>
	public GameObject campo;
	/// <summary>
	/// The large announcement is on for ball and field unlocks and off for button unlocks, which
	/// show textUnlockMini instead.
	/// </summary>
	public GameObject textUnlock;
	public GameObject textUnlockMini;
	/// <summary>
	/// Each of these four mode labels is switched on by exactly one button branch: gravity by
	/// unlB00, shoot by unlB01, penalty by unlB02 and shotout by unlB03.
	/// </summary>
	public GameObject textGravity;
	public GameObject textShoot;
	public GameObject textPenalty;
	public GameObject textShotout;

	/// <summary>
	/// Goal thresholds for ball unlocks. Only indices 1 to 20 are read, so the array needs at least
	/// 21 entries, or Awake throws IndexOutOfRangeException when the scan reaches a missing index.
	/// The scan goes by index and stops at the first hit, so with rising values the unlocks arrive
	/// in index order.
	/// </summary>
	public int[] desbloqueo;
	/// <summary>
	/// Field thresholds, also compared with contGoles. Indices 1 to 3 are read, so at least 4
	/// entries are needed.
	/// </summary>
	public int[] desbloqueoCampo;
	/// <summary>
	/// Button thresholds at indices 0 to 3, compared with the separate tempGoles value rather than
	/// contGoles. At least 4 entries are needed.
	/// </summary>
	public int[] desbloqueoBotones;

	/// <summary>
	/// Receives the number, 1 to 20, of the ball being announced.
	/// </summary>
	public SpriteUnlockVer SpriteUnlockBola;
	/// <summary>
	/// Receives the field number, 1 to 3.
	/// </summary>
	public SpriteUnlockVerCampo SpriteUnlockCampo;

	/// <summary>
	/// Every branch that fires returns at once, so at most one unlock is saved per load, and the
	/// Destroy at the end runs only when nothing fired. Example: with desbloqueo[1]=10,
	/// desbloqueo[2]=25, contGoles=30, unl01 already true and unl02 unset, the first block is
	/// skipped. The second block shows the ball, saves unl02 and calls Generate(2). Even if unl03's
	/// threshold is also met, it is left for a later load.
	/// </summary>
	void Awake() {
		// Set before any read, so every Get and Set below runs with secure prefs switched on.
		PrefsEditor.SecurePlayerPrefs.UseSecurePrefs = true;
		// The ball, field, penalty and shotout branches never touch these two labels, so hiding
		// them here keeps them off in all those cases.
		textGravity.SetActive (false);
		textShoot.SetActive (false);
		// The int threshold is widened to float for the comparison with the stored contGoles
		// value.
		if (PrefsEditor.SecurePlayerPrefs.GetFloat ("contGoles", 0)>=desbloqueo[1]) {//Si Hemos cumplido la primera condición verificamos el bool si no lo hemos desbloqueado o no
			// The saved flag keeps an unlock from being announced twice; once it is true, this
			// block falls through to the next one.
			if (!PrefsEditor.SecurePlayerPrefs.GetBool ("unl01")) {
				balon.SetActive (true);
				campo.SetActive (false);
				textUnlock.SetActive (true);
				textUnlockMini.SetActive (false);
				textPenalty.SetActive (false);
				textShotout.SetActive (false);
				// The flag is written before the sprite is built and the method returns, so the
				// next load moves on to the next pending unlock.
				PrefsEditor.SecurePlayerPrefs.SetBool ("unl01", true);
				// The argument matches the key number, so Generate(1) goes with unl01; each later
				// block keeps this pairing up to 20 with unl20.
				SpriteUnlockBola.Generate (1);
				// Returning here stops the scan, so all later ball, field and button unlocks wait.
				return;
			}
		}

		// Each block from here to ball 20 repeats the pattern above; the threshold index, the
		// two-digit flag key and the Generate argument always match.
		if (PrefsEditor.SecurePlayerPrefs.GetFloat ("contGoles", 0)>=desbloqueo[2]) {
			if (!PrefsEditor.SecurePlayerPrefs.GetBool ("unl02")) {
				balon.SetActive (true);
				campo.SetActive (false);
				textUnlock.SetActive (true);
				textUnlockMini.SetActive (false);
				textPenalty.SetActive (false);
				textShotout.SetActive (false);
				PrefsEditor.SecurePlayerPrefs.SetBool ("unl02", true);
				SpriteUnlockBola.Generate (2);
				return;
			}
		}
		if (PrefsEditor.SecurePlayerPrefs.GetFloat ("contGoles", 0)>=desbloqueo[3]) {
			if (!PrefsEditor.SecurePlayerPrefs.GetBool ("unl03")) {
				balon.SetActive (true);
				campo.SetActive (false);
				textUnlock.SetActive (true);
				textUnlockMini.SetActive (false);
				textPenalty.SetActive (false);
				textShotout.SetActive (false);
				PrefsEditor.SecurePlayerPrefs.SetBool ("unl03", true);
				SpriteUnlockBola.Generate (3);
				return;
			}
		}
		if (PrefsEditor.SecurePlayerPrefs.GetFloat ("contGoles", 0)>=desbloqueo[4]) {
			if (!PrefsEditor.SecurePlayerPrefs.GetBool ("unl04")) {
				balon.SetActive (true);
				campo.SetActive (false);
				textUnlock.SetActive (true);
				textUnlockMini.SetActive (false);
				textPenalty.SetActive (false);
				textShotout.SetActive (false);
				PrefsEditor.SecurePlayerPrefs.SetBool ("unl04", true);
				SpriteUnlockBola.Generate (4);
				return;
			}
		}

		if (PrefsEditor.SecurePlayerPrefs.GetFloat ("contGoles", 0)>=desbloqueo[5]) {
			if (!PrefsEditor.SecurePlayerPrefs.GetBool ("unl05")) {
				balon.SetActive (true);
				campo.SetActive (false);
				textUnlock.SetActive (true);
				textUnlockMini.SetActive (false);
				textPenalty.SetActive (false);
				textShotout.SetActive (false);
				PrefsEditor.SecurePlayerPrefs.SetBool ("unl05", true);
				SpriteUnlockBola.Generate (5);
				return;
			}
		}
		if (PrefsEditor.SecurePlayerPrefs.GetFloat ("contGoles", 0)>=desbloqueo[6]) {
			if (!PrefsEditor.SecurePlayerPrefs.GetBool ("unl06")) {
				balon.SetActive (true);
				campo.SetActive (false);
				textUnlock.SetActive (true);
				textUnlockMini.SetActive (false);
				textPenalty.SetActive (false);
				textShotout.SetActive (false);
				PrefsEditor.SecurePlayerPrefs.SetBool ("unl06", true);
				SpriteUnlockBola.Generate (6);
				return;
			}
		}

		if (PrefsEditor.SecurePlayerPrefs.GetFloat ("contGoles", 0)>=desbloqueo[7]) {
			if (!PrefsEditor.SecurePlayerPrefs.GetBool ("unl07")) {
				balon.SetActive (true);
				campo.SetActive (false);
				textUnlock.SetActive (true);
				textUnlockMini.SetActive (false);
				textPenalty.SetActive (false);
				textShotout.SetActive (false);
				PrefsEditor.SecurePlayerPrefs.SetBool ("unl07", true);
				SpriteUnlockBola.Generate (7);
				return;
			}
		}
		if (PrefsEditor.SecurePlayerPrefs.GetFloat ("contGoles", 0)>=desbloqueo[8]) {
			if (!PrefsEditor.SecurePlayerPrefs.GetBool ("unl08")) {
				balon.SetActive (true);
				campo.SetActive (false);
				textUnlock.SetActive (true);
				textUnlockMini.SetActive (false);
				textPenalty.SetActive (false);
				textShotout.SetActive (false);
				PrefsEditor.SecurePlayerPrefs.SetBool ("unl08", true);
				SpriteUnlockBola.Generate (8);
				return;
			}
		}
		if (PrefsEditor.SecurePlayerPrefs.GetFloat ("contGoles", 0)>=desbloqueo[9]) {
			if (!PrefsEditor.SecurePlayerPrefs.GetBool ("unl09")) {
				balon.SetActive (true);
				campo.SetActive (false);
				textUnlock.SetActive (true);
				textUnlockMini.SetActive (false);
				textPenalty.SetActive (false);
				textShotout.SetActive (false);
				PrefsEditor.SecurePlayerPrefs.SetBool ("unl09", true);
				SpriteUnlockBola.Generate (9);
				return;
			}
		}
		// From 10 on, the key is the plain two-digit number, e.g. unl10.
		if (PrefsEditor.SecurePlayerPrefs.GetFloat ("contGoles", 0)>=desbloqueo[10]) {
			if (!PrefsEditor.SecurePlayerPrefs.GetBool ("unl10")) {
				balon.SetActive (true);
				campo.SetActive (false);
				textUnlock.SetActive (true);
				textUnlockMini.SetActive (false);
				textPenalty.SetActive (false);
				textShotout.SetActive (false);
				PrefsEditor.SecurePlayerPrefs.SetBool ("unl10", true);
				SpriteUnlockBola.Generate (10);
				return;
			}
		}

		if (PrefsEditor.SecurePlayerPrefs.GetFloat ("contGoles", 0)>=desbloqueo[11]) {
			if (!PrefsEditor.SecurePlayerPrefs.GetBool ("unl11")) {
				balon.SetActive (true);
				campo.SetActive (false);
				textUnlock.SetActive (true);
				textUnlockMini.SetActive (false);
				textPenalty.SetActive (false);
				textShotout.SetActive (false);
				PrefsEditor.SecurePlayerPrefs.SetBool ("unl11", true);
				SpriteUnlockBola.Generate (11);
				return;
			}
		}
		if (PrefsEditor.SecurePlayerPrefs.GetFloat ("contGoles", 0)>=desbloqueo[12]) {
			if (!PrefsEditor.SecurePlayerPrefs.GetBool ("unl12")) {
				balon.SetActive (true);
				campo.SetActive (false);
				textUnlock.SetActive (true);
				textUnlockMini.SetActive (false);
				textPenalty.SetActive (false);
				textShotout.SetActive (false);
				PrefsEditor.SecurePlayerPrefs.SetBool ("unl12", true);
				SpriteUnlockBola.Generate (12);
				return;
			}
		}
		if (PrefsEditor.SecurePlayerPrefs.GetFloat ("contGoles", 0)>=desbloqueo[13]) {
			if (!PrefsEditor.SecurePlayerPrefs.GetBool ("unl13")) {
				balon.SetActive (true);
				campo.SetActive (false);
				textUnlock.SetActive (true);
				textUnlockMini.SetActive (false);
				textPenalty.SetActive (false);
				textShotout.SetActive (false);
				PrefsEditor.SecurePlayerPrefs.SetBool ("unl13", true);
				SpriteUnlockBola.Generate (13);
				return;
			}
		}
		if (PrefsEditor.SecurePlayerPrefs.GetFloat ("contGoles", 0)>=desbloqueo[14]) {
			if (!PrefsEditor.SecurePlayerPrefs.GetBool ("unl14")) {
				balon.SetActive (true);
				campo.SetActive (false);
				textUnlock.SetActive (true);
				textUnlockMini.SetActive (false);
				textPenalty.SetActive (false);
				textShotout.SetActive (false);
				PrefsEditor.SecurePlayerPrefs.SetBool ("unl14", true);
				SpriteUnlockBola.Generate (14);
				return;
			}
		}

		if (PrefsEditor.SecurePlayerPrefs.GetFloat ("contGoles", 0)>=desbloqueo[15]) {
			if (!PrefsEditor.SecurePlayerPrefs.GetBool ("unl15")) {
				balon.SetActive (true);
				campo.SetActive (false);
				textUnlock.SetActive (true);
				textUnlockMini.SetActive (false);
				textPenalty.SetActive (false);
				textShotout.SetActive (false);
				PrefsEditor.SecurePlayerPrefs.SetBool ("unl15", true);
				SpriteUnlockBola.Generate (15);
				return;
			}
		}
		if (PrefsEditor.SecurePlayerPrefs.GetFloat ("contGoles", 0)>=desbloqueo[16]) {
			if (!PrefsEditor.SecurePlayerPrefs.GetBool ("unl16")) {
				balon.SetActive (true);
				campo.SetActive (false);
				textUnlock.SetActive (true);
				textUnlockMini.SetActive (false);
				textPenalty.SetActive (false);
				textShotout.SetActive (false);
				PrefsEditor.SecurePlayerPrefs.SetBool ("unl16", true);
				SpriteUnlockBola.Generate (16);
				return;
			}
		}
		if (PrefsEditor.SecurePlayerPrefs.GetFloat ("contGoles", 0)>=desbloqueo[17]) {
			if (!PrefsEditor.SecurePlayerPrefs.GetBool ("unl17")) {
				balon.SetActive (true);
				campo.SetActive (false);
				textUnlock.SetActive (true);
				textUnlockMini.SetActive (false);
				textPenalty.SetActive (false);
				textShotout.SetActive (false);
				PrefsEditor.SecurePlayerPrefs.SetBool ("unl17", true);
				SpriteUnlockBola.Generate (17);
				return;
			}
		}

		if (PrefsEditor.SecurePlayerPrefs.GetFloat ("contGoles", 0)>=desbloqueo[18]) {
			if (!PrefsEditor.SecurePlayerPrefs.GetBool ("unl18")) {
				balon.SetActive (true);
				campo.SetActive (false);
				textUnlock.SetActive (true);
				textUnlockMini.SetActive (false);
				textPenalty.SetActive (false);
				textShotout.SetActive (false);
				PrefsEditor.SecurePlayerPrefs.SetBool ("unl18", true);
				SpriteUnlockBola.Generate (18);
				return;
			}
		}
		if (PrefsEditor.SecurePlayerPrefs.GetFloat ("contGoles", 0)>=desbloqueo[19]) {
			if (!PrefsEditor.SecurePlayerPrefs.GetBool ("unl19")) {
				balon.SetActive (true);
				campo.SetActive (false);
				textUnlock.SetActive (true);
				textUnlockMini.SetActive (false);
				textPenalty.SetActive (false);
				textShotout.SetActive (false);
				PrefsEditor.SecurePlayerPrefs.SetBool ("unl19", true);
				SpriteUnlockBola.Generate (19);
				return;
			}
		}
		// This is the last ball entry. After it the scan moves on to fields, so any pending ball
		// unlock always comes before any field unlock.
		if (PrefsEditor.SecurePlayerPrefs.GetFloat ("contGoles", 0)>=desbloqueo[20]) {
			if (!PrefsEditor.SecurePlayerPrefs.GetBool ("unl20")) {
				balon.SetActive (true);
				campo.SetActive (false);
				textUnlock.SetActive (true);
				textUnlockMini.SetActive (false);
				textPenalty.SetActive (false);
				textShotout.SetActive (false);
				PrefsEditor.SecurePlayerPrefs.SetBool ("unl20", true);
				SpriteUnlockBola.Generate (20);
				return;
			}
		}

		// Field unlocks follow the same flow as balls, but hide the ball, show the field, use
		// flags unlC01 to unlC03 and call SpriteUnlockCampo.Generate with 1 to 3.
		if (PrefsEditor.SecurePlayerPrefs.GetFloat ("contGoles", 0)>=desbloqueoCampo[1]) {
			if (!PrefsEditor.SecurePlayerPrefs.GetBool ("unlC01")) {
				balon.SetActive (false);
				campo.SetActive (true);
				textUnlock.SetActive (true);
				textUnlockMini.SetActive (false);
				textPenalty.SetActive (false);
				textShotout.SetActive (false);
				PrefsEditor.SecurePlayerPrefs.SetBool ("unlC01", true);
				SpriteUnlockCampo.Generate (1);
				return;
			}
		}
		if (PrefsEditor.SecurePlayerPrefs.GetFloat ("contGoles", 0)>=desbloqueoCampo[2]) {
			if (!PrefsEditor.SecurePlayerPrefs.GetBool ("unlC02")) {
				balon.SetActive (false);
				campo.SetActive (true);
				textUnlock.SetActive (true);
				textUnlockMini.SetActive (false);
				textPenalty.SetActive (false);
				textShotout.SetActive (false);
				PrefsEditor.SecurePlayerPrefs.SetBool ("unlC02", true);
				SpriteUnlockCampo.Generate (2);
				return;
			}
		}
		// This is the last field entry; getting past it means no ball or field unlock is pending.
		if (PrefsEditor.SecurePlayerPrefs.GetFloat ("contGoles", 0)>=desbloqueoCampo[3]) {
			if (!PrefsEditor.SecurePlayerPrefs.GetBool ("unlC03")) {
				balon.SetActive (false);
				campo.SetActive (true);
				textUnlock.SetActive (true);
				textUnlockMini.SetActive (false);
				textPenalty.SetActive (false);
				textShotout.SetActive (false);
				PrefsEditor.SecurePlayerPrefs.SetBool ("unlC03", true);
				SpriteUnlockCampo.Generate (3);
				return;
			}
		}
		//Botones
		if (PrefsEditor.SecurePlayerPrefs.GetFloat ("tempGoles", 0)>=desbloqueoBotones[0]) {
			// Button unlocks read tempGoles and also need unlmode unset. Each one that fires sets
			// both its own flag and unlmode. While unlmode is true, no button branch fires even if
			// its threshold is met, and no sprite is generated for buttons.
			if (!PrefsEditor.SecurePlayerPrefs.GetBool ("unlB00")) {
				if (!PrefsEditor.SecurePlayerPrefs.GetBool ("unlmode")) {
					// Button unlocks hide the ball, the field and the large text, and show the
					// small label instead.
					balon.SetActive (false);
					campo.SetActive (false);
					textUnlock.SetActive (false);
					textUnlockMini.SetActive (true);
					textPenalty.SetActive (false);
					textShotout.SetActive (false);
					// Only this branch shows the gravity label.
					textGravity.SetActive (true);
					textShoot.SetActive (false);
					PrefsEditor.SecurePlayerPrefs.SetBool ("unlB00", true);
					PrefsEditor.SecurePlayerPrefs.SetBool ("unlmode", true);
					return;
				}
			}
		}
		// Same flow for the second button, which shows the shoot label.
		if (PrefsEditor.SecurePlayerPrefs.GetFloat ("tempGoles", 0)>=desbloqueoBotones[1]) {
			if (!PrefsEditor.SecurePlayerPrefs.GetBool ("unlB01")) {
				if (!PrefsEditor.SecurePlayerPrefs.GetBool ("unlmode")) {
					balon.SetActive (false);
					campo.SetActive (false);
					textUnlock.SetActive (false);
					textUnlockMini.SetActive (true);
					textPenalty.SetActive (false);
					textShotout.SetActive (false);
					textGravity.SetActive (false);
					textShoot.SetActive (true);
					PrefsEditor.SecurePlayerPrefs.SetBool ("unlB01", true);
					PrefsEditor.SecurePlayerPrefs.SetBool ("unlmode", true);
					return;
				}
			}
		}
		// Threshold index 2 with key unlB02; this branch shows the penalty label.
		if (PrefsEditor.SecurePlayerPrefs.GetFloat ("tempGoles", 0)>=desbloqueoBotones[2]) {
			if (!PrefsEditor.SecurePlayerPrefs.GetBool ("unlB02")) {
				if (!PrefsEditor.SecurePlayerPrefs.GetBool ("unlmode")) {
					balon.SetActive (false);
					campo.SetActive (false);
					textUnlock.SetActive (false);
					textUnlockMini.SetActive (true);
					textPenalty.SetActive (true);
					textShotout.SetActive (false);
					PrefsEditor.SecurePlayerPrefs.SetBool ("unlB02", true);
					// Setting unlmode here blocks every remaining button branch on later loads for
					// as long as it stays true.
					PrefsEditor.SecurePlayerPrefs.SetBool ("unlmode", true);
					return;
				}
			}
		}
		// The fourth and last button entry, which shows the shotout label.
		if (PrefsEditor.SecurePlayerPrefs.GetFloat ("tempGoles", 0)>=desbloqueoBotones[3]) {
			if (!PrefsEditor.SecurePlayerPrefs.GetBool ("unlB03")) {
				if (!PrefsEditor.SecurePlayerPrefs.GetBool ("unlmode")) {
					balon.SetActive (false);
					campo.SetActive (false);
					textUnlock.SetActive (false);
					textUnlockMini.SetActive (true);
					textPenalty.SetActive (false);
					textShotout.SetActive (true);
					PrefsEditor.SecurePlayerPrefs.SetBool ("unlB03", true);
					PrefsEditor.SecurePlayerPrefs.SetBool ("unlmode", true);
					return;
				}
			}
		}
		// Reached only when no branch above returned, so nothing is pending; the GameObject this
		// script sits on is destroyed.
		Destroy (gameObject);
	}
}
