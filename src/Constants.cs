/*
 * Holds compile-time values shared across the game: a 960 by 640 layout size, a shot count, ad
 * unit identifiers and in-app product identifiers.
 */
using UnityEngine;

public static class Constants
{
    /// <summary>
    /// Together with the height this gives a 3:2 aspect ratio, since 960 / 640 = 1.5.
    /// </summary>
    public const float customWidth = 960.0f;
    public const float customHeight = 640.0f;
    public const int totalNumberOfShots = 14;

    // Ads ID

    public const string GamePlay_Banner_ID = "";
    public const string Win_Interstitial_ID = "";
    public const string Level_Interstitial_ID = "";
    public const string Level_Interstitial_IDOnlyADMOB = "";

    /// <summary>
    /// Each product identifier is a const string, so its value is compiled into every place that
    /// reads it.
    /// </summary>
    public const string IN_APP_PRODUCT_ID_1 = "Bk_coins_pack_1";
    public const string IN_APP_PRODUCT_ID_2 = "Bk_coins_pack_2";
    public const string IN_APP_PRODUCT_ID_3 = "Bk_coins_pack_3";
    public const string IN_APP_PRODUCT_ID_4 = "Bk_coins_pack_4";
    public const string IN_APP_PRODUCT_ID_5 = "Bk_coins_pack_5";
    public const string IN_APP_PRODUCT_ID_6 = "LevelUnlock_10Rupees";
}
