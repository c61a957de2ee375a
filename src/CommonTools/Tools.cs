/*
 * Compares two dotted version strings of up to four numeric parts, left to right. It reports
 * whether the first is newer than, older than or equal to the second, or an error when a string
 * has too many parts.
 */
using System;

namespace CommonTools
{
    public static class Tools
    {
        public enum COMP_VER
        {
            EQUAL,   // Version check result( Equal )
            NEW,     // Version check result( New )
            OLD,     // Version check result( Old )
            ERROR    // Arg error
        }
        /// <summary>
        /// Compare Module Version
        /// </summary>
        /// <param name="strChkVer"> Check Target Version</param>
        /// <param name="strBaseVer">Base Version</param>
        /// <returns>COMP_VER</returns>
        public static COMP_VER CompareVersion(string strChkVer, string strBaseVer)
        {
            // Stays EQUAL unless some part differs, so a loop that runs to the end means every
            // part matched.
            COMP_VER verRslt = COMP_VER.EQUAL;

            string[] saChkVer = new string[4];
            string[] saBaseVer = new string[4];

            string[] stemp = strChkVer.Split('.');

            string[] btemp = strBaseVer.Split('.');

            try
            {
                // A string with more than four parts does not fit the four-slot array, so
                // Array.Copy throws ArgumentException and the result is ERROR.
                Array.Copy(stemp, saChkVer, stemp.Length);
                Array.Copy(btemp, saBaseVer, btemp.Length);
            }
            catch (ArgumentException)
            {
                return COMP_VER.ERROR;
            }

            for (int i = 0; i < 4; i++)
            {
                int iChkVer, iBaseVer;

                // A failed parse leaves 0, so null, empty or non-numeric parts count as 0. For
                // example, "1.x" equals "1.0".
                int.TryParse(saChkVer[i], out iChkVer);
                int.TryParse(saBaseVer[i], out iBaseVer);

                // The first part that differs decides. "1.2.10" against "1.2.9" differs at the
                // third part, and 10 > 9 gives NEW.
                if (iChkVer < iBaseVer)
                {
                    verRslt = COMP_VER.OLD;
                    break;
                }
                else if (iChkVer > iBaseVer)
                {
                    verRslt = COMP_VER.NEW;
                    break;
                }
            }

            return verRslt;
        }
    }
}
