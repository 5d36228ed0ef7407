/*
 * Carries a list of item records alongside six booleans: an all-in flag and a none-in flag for
 * each of red, yellow and green.
 */
using System.Collections.Generic;

using fcuVDjamITNt0aeIDSu;

namespace IssueFavorites
{
    class FavoriteSetFlags
    {
        #region Properties
        public List<ItemRecord> ItemData { get; set; }
        public bool AllInFavoritesSetRed { get; set; }
        public bool AllInFavoritesSetYellow { get; set; }
        public bool AllInFavoritesSetGreen { get; set; }
        public bool NoneInFavoritesSetRed { get; set; }
        public bool NoneInFavoritesSetYellow { get; set; }
        public bool NoneInFavoritesSetGreen { get; set; }
        #endregion

        /// <summary>
        /// All six flags start true, so the all and none flags of a color are both true at first;
        /// ItemData is not assigned and stays null until set.
        /// </summary>
        public FavoriteSetFlags()
        {
            AllInFavoritesSetRed = true;
            AllInFavoritesSetYellow = true;
            AllInFavoritesSetGreen = true;
            NoneInFavoritesSetRed = true;
            NoneInFavoritesSetYellow = true;
            NoneInFavoritesSetGreen = true;
        }
    }
}
