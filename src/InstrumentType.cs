/// <summary>
/// Instrument kinds numbered one to six, with None as zero.
/// </summary>
public enum InstrumentType : int
{
    None = 0,
    Harp = 1,
    Flute = 2,
    Cello = 3,
    Ocarina = 4,
    Drumkit = 5,
    Piano = 6
}
