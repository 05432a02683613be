/// <summary>
/// A skill row: index, icon, type byte, name, description, HP, ATK, DEF, CRT, EVA and RHP values,
/// CD, time, radius, animation, effect and sound names, an upgrade item id and a follower value.
/// Its strings start as string.Empty rather than null.
/// </summary>
public class SkillCSV
{
    public uint m_Index;
    public string m_SkillIcon = string.Empty;
    public byte m_SkillType;
    public string m_SkillName = string.Empty;
    public string m_SkillDescription = string.Empty;
    public ushort m_SkillHP;
    public ushort m_SkillATK;
    public ushort m_SkillDEF;
    public ushort m_SkillCRT;
    public ushort m_SkillEVA;
    public ushort m_SkillRHP;
    public ushort m_SkillCD;
    public ushort m_SkillTime;
    public ushort m_SkillRadius;
    public string m_SkillAni = string.Empty;
    public string m_SkillEffect = string.Empty;
    public string m_SkillSound = string.Empty;
    public uint m_UpgradeItem;
    public ushort m_Follower;
}
