/*
 * A serializable struct that groups an item prefab with its spawn chance, flags and placement
 * kind.
 */
using System;
using UnityEngine;

[Serializable]
public struct CustomItem {
	public GameObject prefab;
	public float generationChance;
	public bool unique;
	public bool pickupable;
	public string type;

	public string prefabName;

	public bool initialized;

	public CustomItemSpawnType spawntype;

}
