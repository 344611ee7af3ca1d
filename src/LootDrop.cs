/*
 * Loot entry holding an object id, a base amount and a multiplayer amount scaling factor.
 */
using System;
using UnityEngine;


[System.Serializable]
public struct LootDrop {
    public ObjectID lootDropID;
    public int amount;
    public float multiplayerAmountAdditionScaling;
}
