/*
 * Bit-flag world modes; Normal is zero, and Hard, Creative and Casual are single bits that can be
 * combined, e.g. Hard|Creative is 3.
 */
using System;

[Flags]
public enum WorldMode
{
    Undefined = -1,
    Normal = 0,
    Hard = 1 << 0,
    Creative = 1 << 1,
    Casual = 1 << 2,
}
