/// <summary>
/// Three kinds of key by which a shared cooldown can be identified.
/// </summary>
public enum SharedCooldownIdentifier
{
    SlotType,
    ObjectID,
    HealingPotion
}

public enum SyncedSharedCooldownType
{
    /// <summary>
    /// Invalid takes 0, so names shared with EquipmentSlotType have different numbers here:
    /// MeleeWeaponSlot is 2 here but 1 there.
    /// </summary>
    Invalid,
    NonUsableSlot,
    MeleeWeaponSlot,
    ShovelSlot,
    PlaceObjectSlot,
    EatableSlot,
    WaterCanSlot,
    RangeWeaponSlot,
    HoeSlot,
    CastingSlot,
    PaintToolSlot,
    FishingRodSlot,
    Shield,
    BugNet,
    InstrumentSlot,
    BucketSlot,
    RoofingToolSlot,
    ObjectID,
    HealingPotion,
    CupidBow,
    SummoningWeaponSlot,
    EquipGearSlot,
    NUM_TYPES
}
