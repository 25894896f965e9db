/*
 * Converts between the mgL and bac values with the factor 4.76, and inputs outside 0 to 2 pass
 * through unchanged.
 */
using System;

namespace AlcUtil.Common {
    public static class ConvertAlcoholUnits {
        public static float ConvertToBAC(float mgL) {
            if (mgL < 0 || mgL > 2f) return mgL;
            // Truncates to three decimals, so 0.25 gives floor(52.52)/1000 = 0.052.
            return (float)Math.Floor(mgL * 1000 / 4.76) / 1000f;
        }

        public static float ConvertToMgL(float bac) {
            if (bac < 0 || bac > 2f) return bac;
            var mgl = (float)Math.Ceiling(bac * 1000 * 4.76) / 1000f;
            // Rounds up, then clamps nonzero results into 0.05 to 2, so bac 0.005 gives 0.024,
            // which is raised to 0.05.
            if (mgl < 0.05 && mgl != 0) {
                mgl = 0.05f;
            } else if (mgl > 2) {
                mgl = 2;
            }
            return mgl;
        }
    }
}
