/*
 * Replaces an object's icon and small icon, optionally only when the amount or the variation also
 * matches.
 */
using UnityEngine;

[System.Serializable]
public struct IconOverrides
{
    public ObjectData objectData;
    public bool amountMustMatch;
    public bool variationMustMatch;
    public Sprite icon;
    public Sprite smallIcon;
}
