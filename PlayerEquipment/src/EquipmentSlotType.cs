/*
 * Names the kinds of equipment slot, numbered implicitly from NonUsableSlot at 0 to SeederSlot at
 * 18, so an unset field of this type reads as NonUsableSlot.
 */
namespace PlayerEquipment
{
    public enum EquipmentSlotType
    {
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
        SummoningWeaponSlot,
        EquipGearSlot,
        SeederSlot
    }
}
