/*
 * Accepts a password if it equals either a four-character code derived from the current date, or
 * the manage password from the login settings.
 */
using RecCore.Global;
using System;

namespace AlcUtil.PurposeLogic
{
    public class CheckPasswordClass_Base
    {
        /// <summary>
        /// Seeding Random with a fixed value replays the same sequence on every call, so the same
        /// date always yields the same code.
        /// </summary>
        protected const int RANDOM_SEED = 1025;

        protected const int YEAR_TABLE_MAX = 10;

        protected const string AVAILABLE_STRING = "0123456789abcdefghijklmnopqrstuvwxyz";

        public static string GenerateOneDayPassword(DateTime dt)
        {
            Random r = new Random(RANDOM_SEED);
            // Only the last digit of the year is used, so the table repeats every ten years.
            // dayTable runs from 0 to 365; for example, day-of-year 33 gives d = 32. The walk
            // draws passwords for every earlier slot, since each slot consumes four draws from the
            // shared sequence.
            int yearTable = dt.Year % YEAR_TABLE_MAX;
            int dayTable = dt.DayOfYear - 1;
            for (int y = 0; y < YEAR_TABLE_MAX; y++)
            {
                for (int d = 0; d < 366; d++)
                {
                    string _password = string.Empty;
                    // Next's upper bound is exclusive, so each character is drawn from the first
                    // 35 entries of AVAILABLE_STRING.
                    _password += AVAILABLE_STRING[r.Next(0, AVAILABLE_STRING.Length - 1)];
                    _password += AVAILABLE_STRING[r.Next(0, AVAILABLE_STRING.Length - 1)];
                    _password += AVAILABLE_STRING[r.Next(0, AVAILABLE_STRING.Length - 1)];
                    _password += AVAILABLE_STRING[r.Next(0, AVAILABLE_STRING.Length - 1)];

                    if (yearTable == y && dayTable == d)
                    {
                        return _password;
                    }
                }
            }

            return string.Empty;
        }

        public virtual bool CheckPassword(string password)
        {
            bool result = false;
            // The date-derived code is compared first; the stored manage password is checked only
            // when that comparison fails.
            if (password.Equals(GenerateOneDayPassword(AlcRecUtilityClass.NowDateTime())))
            {
                result = true;
            }
            else if (password == GlobalData.Setting.LoginSection.ManagePass)
            {
                result = true;
            }

            return result;
        }
    }

    public class CheckPasswordClass : CheckPasswordClass_Base
    {

        public CheckPasswordClass()
        {
        }
    }
}
