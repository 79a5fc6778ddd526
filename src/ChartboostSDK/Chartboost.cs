using UnityEngine;

namespace ChartboostSDK
{
    /// <summary>
    /// CBLevelType
    /// </summary>
    /// <remarks>
    /// Level info used for message recording.
    /// </remarks>
    public enum CBLevelType
    {
        /// <summary>
        /// The values are explicit and start at 1, so 0 matches no level type.
        /// </summary>
        HIGHEST_LEVEL_REACHED = 1,
        CURRENT_AREA = 2,
        CHARACTER_LEVEL = 3,
        OTHER_SEQUENTIAL = 4,
        OTHER_NONSEQUENTIAL = 5,
    }

    /// <summary>
    /// View's status bar behavior.
    /// </summary>
    public enum CBStatusBarBehavior
    {
        /// <summary>
        /// The values are implicit 0 to 2, so Ignore is the default.
        /// </summary>
        Ignore,
        RespectButtons,
        Respect
    };
}
