namespace Velsavo.Enapi.Models
{
    /// <summary>
    /// State of the internal suppression timer (one byte), the key suppression timer that applies
    /// to all telegram sources, pulses included.
    /// </summary>
    public enum EnapiInternalSuppressionTimer : byte
    {
        [System.ComponentModel.Description("Disabled")]
        Disabled = 0,
        [System.ComponentModel.Description("Enabled")]
        Enabled = 1
    }
}

namespace Velsavo.Enapi.Models
{
    /// <summary>
    /// Suppression timer indexes whose time the user sets (SetSuppressionTimerIndex writes only
    /// these); index 0 is the list timer that follows the global suppression timer.
    /// </summary>
    public enum EnapiCustomMeterSuppressionTimerIndex : byte
    {
        Custom1 = 1,
        Custom2 = 2,
        Custom3 = 3
    }

    /// <summary>
    /// Predefined suppression timer indexes, locked to the device's default suppression times.
    /// Index 6 is a predefined one without a name here.
    /// </summary>
    public enum EnapiDefaultSuppressionTimerIndex : byte
    {
        OneMinuteApart = 4,
        SevenMinutesApart = 5,
        BluetoothCommunication = 7
    }
}

namespace Velsavo.Enapi.Models
{
    /// <summary>
    /// Repetition of a weekly schedule (start time, modem upload time): every N weeks, or on the
    /// days set in the RepeatWeeklyDays mask. 1 (every week) is also what the device takes when
    /// the field is unused.
    /// </summary>
    public enum EnapiRepeatWeeklyType : byte
    {
        OnEveryWeek = 1,
        OnEverySecondWeek = 2,
        OnEveryThirdWeek = 3,
        OnEveryFourthWeek = 4,
        OnCertainDates = 0xFF
    }

    /// <summary>
    /// Day of the month the monthly reading starts on (0: no monthly reading).
    /// </summary>
    public enum EnapiMonthlyReadingStartDay : byte
    {
        Day1 = 1,
        Day2 = 2,
        Day3 = 3,
        Day4 = 4,
        Day5 = 5,
        Day6 = 6,
        Day7 = 7,
        Day8 = 8,
        Day9 = 9,
        Day10 = 10,
        Day11 = 11,
        Day12 = 12,
        Day13 = 13,
        Day14 = 14,
        Day15 = 15,
        Day16 = 16,
        Day17 = 17,
        Day18 = 18,
        Day19 = 19,
        Day20 = 20,
        Day21 = 21,
        Day22 = 22,
        Day23 = 23,
        Day24 = 24,
        Day25 = 25,
        Day26 = 26,
        Day27 = 27,
        Day28 = 28,
        Day29 = 29,
        Day30 = 30,
        Day31 = 31
    }
}
