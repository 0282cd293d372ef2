/*
 * An enum of placement kinds, used by CustomItem through its spawntype field.
 */
using UnityEngine;

public enum CustomItemSpawnType {
	Any,
	AnySurface,
	OpenSurface,
	EnclosedSurface,
	Wall,
	PlayerMio,
	Fijo,
	Primera,
	Segunda,
	Tercera
}
