/*
 * Conditions a merchant item can require, from none through boss statue and core activation to
 * defeat of the core boss.
 */
using UnityEngine;

public enum MerchantItemRequirement {
    None,
    LarvaBossStatueActivated,
    HiveBossStatueActivated,
    CoreActivated,
    CoreBossDefeated
}
