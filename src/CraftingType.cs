/*
 * Holds a serializable crafting settings struct, plus enums for how materials are specified and
 * which kind of crafting applies.
 */
using System;
using System.Xml.Serialization;
using UnityEngine;

[Serializable]
public struct CraftingSettings
{
	public ObjectCategoryTag canOnlyUseAnyMaterialsWithTag;
	public HoverTitleIconType iconType;
}

public enum CraftingMaterialType
{
	ObjectList, ObjectTag
}

public enum CraftingType
{
	Simple,
	ProcessResources,
	BossStatue,
	Cooking,
	Cattle,
}
