/*
 * Declares two int-backed enums whose values come from declaration order alone. SortCardOptionEnum
 * runs from 0 up to a closing count member and adds NONE = -1 outside that range, while
 * RankValueType numbers its five members 0 to 4.
 */
using RPGNetwork.Pt;

using RPG;
using Partner;
using Item;
using PationCountryWar;
using P31RestKit;
using MyPlayer;

namespace RPGNetwork
{
    /// <summary>
    /// Inserting or reordering a member shifts the value of every later member, so any number kept
    /// outside this enum would then name a different option.
    /// </summary>
    public enum SortCardOptionEnum
    {
        IN_USE_CARD,
        CARD_RECEIVE_TIME,
        CARD_ID,
        CARD_PRECIOUSNESS,
        CARD_LEVEL,

        GENERAL_FORCE,
        GENERAL_INTELLIGENCE,
        GENERAL_ARMY_SIZE,
        GENERAL_INFANTRY,
        GENERAL_PIKEMAN,
        GENERAL_CAVALRY,
        GENERAL_ARCHER,

        CARD_REIN_NUM,

        GENERAL_FORCE_NONE,
        GENERAL_FORCE_CAOCAO,
        GENERAL_FORCE_LIUBEI,
        GENERAL_FORCE_SUNCE,
        GENERAL_FORCE_SILIANG,
        GENERAL_FORCE_LUBU,
        GENERAL_FORCE_YUANSHAO,
        GENERAL_FORCE_SIMA,

        GENERAL_CLASS_NONE,
        GENERAL_CLASS_CANBING,		// 参兵
        GENERAL_CLASS_CIKE,			// 刺客
        GENERAL_CLASS_ZHANSHEN,		// 战神
        GENERAL_CLASS_MENGJIANG,	// 猛将
        GENERAL_CLASS_QUNXIONG,		// 群雄
        GENERAL_CLASS_NUXING,		// 弩星
        GENERAL_CLASS_BAQI,			// 霸气
        GENERAL_CLASS_JUNSHI,		// 军师
        GENERAL_CLASS_BAGUAI,		// 八怪
        GENERAL_CLASS_YISHI,		// 异士
        GENERAL_CLASS_JUNZHU,		// 君主
        GENERAL_CLASS_LIANGSHI,		// 良师
        GENERAL_CLASS_BAWANG,		// 霸王
        GENERAL_CLASS_HUASHI,		// 画师

        /// <summary>
        /// Equals 36, the number of options declared before it, which makes it a valid length for
        /// arrays indexed by option; NONE is -1, so it stays outside the range 0 to 35.
        /// </summary>
        SORT_CARD_OPTION_NUM,

        NONE = -1,
    };

    public enum RankValueType
    {
        renow,
        point,
        event_renow,
        chain_point,
        guild_point,
    };
}
