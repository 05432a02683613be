using System.Collections.Generic;

/// <summary>
/// Quest table keyed by Quest_Id.
/// </summary>
public class RTPQuestData
{
    /// <summary>
    /// The Quest_Type of a guild quest; other quests use other types.
    /// </summary>
    public const uint QUEST_TYPE_GUILD = 2;

    private Dictionary<uint, RTPQuestCSV> m_QuestDataMap = new Dictionary<uint, RTPQuestCSV>();
    private List<RTPQuestCSV> m_QuestList = new List<RTPQuestCSV>();

    public RTPQuestData(string fileName)
    {
        ReadCSV(fileName);
    }

    /// <summary>
    /// Stops at the first empty line; a repeated Quest_Id throws at Add.
    /// </summary>
    public void ReadCSV(string fileName)
    {
        DealWithCSV dwc = new DealWithCSV();
        MyDataTable dt = dwc.Read(fileName);
        dt.MoveFirst();
        while (!dt.IsLineEmpty())
        {
            RTPQuestCSV quest = new RTPQuestCSV();
            dt.Read("Quest_Id", out quest.Quest_Id);
            dt.Read("Quest_Type", out quest.Quest_Type);
            dt.Read("Chapter_ID", out quest.Chapter_ID);
            dt.Read("Quest_Name", out quest.Quest_Name);
            dt.Read("Quest_Level", out quest.Quest_Level);
            dt.Read("Quest_PreQuest", out quest.Quest_PreQuest);
            dt.Read("Quest_ActionPointA", out quest.Quest_ActionPointA);
            dt.Read("Quest_CDTime", out quest.Quest_CDTime);
            dt.Read("Quest_Process", out quest.Quest_Process);
            dt.Read("Quest_Target_Type", out quest.Quest_Target_Type);
            dt.Read("Quest_Target_id", out quest.Quest_Target_id);
            dt.Read("Quest_ValueReward_money", out quest.Quest_ValueReward_money);
            dt.Read("Quest_ValueReward_EXP", out quest.Quest_ValueReward_EXP);
            dt.Read("Quest_ValueReward_GuildEXP", out quest.Quest_ValueReward_GuildEXP);
            dt.Read("Quest_Reward_Type", out quest.Quest_Reward_Type);
            dt.Read("Quest_Reward_id", out quest.Quest_Reward_id);
            dt.Read("Quest_Enemy_id", out quest.Quest_Enemy_id);
            dt.Read("Quest_WarGroups", out quest.Quest_WarGroups);
            dt.Read("Quest_WarTargetType", out quest.Quest_WarTargetType);
            dt.Read("Quest_WarTarget", out quest.Quest_WarTarget);
            dt.Read("Quest_WarValue01", out quest.Quest_WarValue01);
            dt.Read("Quest_WarCDTime", out quest.Quest_WarCDTime);
            dt.Read("Quest_Description", out quest.Quest_Description);
            // Add throws on a repeated Quest_Id.
            m_QuestDataMap.Add(quest.Quest_Id, quest);
            m_QuestList.Add(quest);
            dt.MoveNext();
        }
    }

    /// <summary>
    /// The quests of one chapter in file order. An unknown chapter gives an empty list, never null,
    /// since callers walk the answer without a check.
    /// </summary>
    public List<RTPQuestCSV> GetQuestInfoList(uint chapterID)
    {
        List<RTPQuestCSV> list = new List<RTPQuestCSV>();
        foreach (RTPQuestCSV quest in m_QuestList)
        {
            if (quest.Chapter_ID == chapterID)
                list.Add(quest);
        }
        return list;
    }

    /// <summary>
    /// Returns the quest only when its Quest_Type is QUEST_TYPE_GUILD; an unknown id or any other
    /// quest gives null.
    /// </summary>
    public RTPQuestCSV GetGuildQuestInfo(uint questID)
    {
        if (m_QuestDataMap.ContainsKey(questID) && m_QuestDataMap[questID].Quest_Type == QUEST_TYPE_GUILD)
            return m_QuestDataMap[questID];
        return null;
    }
}
