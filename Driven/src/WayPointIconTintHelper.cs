/*
 * Picks an icon name and a hex tint for a waypoint from its 1-based sequence number.
 */
using System;

namespace Driven
{
    public static class WaypointIconTintHelper
    {
        /// <summary>
        /// With waypointCount 4, stop 1 is the start, stops 2 and 3 get the arrow, and stop 4 or
        /// higher is the drop-off. With a count of 1, stop 1 stays the start.
        /// </summary>
        public static Tuple<string, string> GetIconAndTint(int seqNo, int waypointCount)
        {
            string icon = string.Empty, tint = string.Empty;

            // Start point
            if (seqNo == 1)
            {
                icon = "ic_person_pin_circle_black_24";
                tint = "#2d8977";
            }
            // Collect a box
            else if (seqNo < waypointCount)
            {
                icon = "ic_subdirectory_arrow_right_black_24";
                tint = "#2f3442";
            }
            // Drop-off
            else
            {
                icon = "ic_place_black_24";
                tint = "#ff3d00";
            }

            return Tuple.Create<string, string>(icon, tint);
        }
    }
}
