/*
 * Eight single-bit flags, two per corner, which combine with bitwise OR into one mask.
 */
using System;

[Flags]
public enum ConnectionAndDirection
{
	TR_Up = 0b000000001,
	TR_Right = 0b000000010,
	BR_Right = 0b000000100,
	BR_Down = 0b000001000,
	BL_Down = 0b000010000,
	BL_Left = 0b000100000,
	TL_Left = 0b001000000,
	TL_Up = 0b010000000,
}
