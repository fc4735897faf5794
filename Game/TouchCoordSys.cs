/*
 * Lists the units a touch position can use, in either screen space or local space.
 */
using UnityEngine;

public enum TouchCoordSys
{
    SCREEN_PX,
    SCREEN_NORMALIZED, // 0 - 1
    SCREEN_CM,
    SCREEN_INCH,

    LOCAL_PX,
    LOCAL_NORMALIZED, // 0 - 1
    LOCAL_CM,
    LOCAL_INCH
}
