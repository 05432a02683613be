/*
 * Plays the result sequence shown after a card is intensified and lets screen taps skip or advance
 * it. Play picks one of four label groups by type (0 level-up, 1 star-up, 2 awake, 3 transform
 * awake), fills old and new values for that group, and starts the card-compositing clip. A
 * coroutine then either runs the experience bar fill for type 0 or goes straight to the info clip.
 * animState is an int holding an IntensifyAnimState value and is shared by OnClick and the
 * coroutines, which check it or increasedPercent before acting, so a tap that already moved the
 * sequence on wins. The final tap reports back through panelIntensity.AnimationCompleted.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PanelIntensifyAnim : MonoBehaviour
{
    /// <summary>
    /// Row counts: five skill rows on the awake and transform-awake skill pages, and six attribute
    /// rows on the transform-awake attribute page; the label arrays and loops below are sized from
    /// these.
    /// </summary>
    private const int MAX_SKILL_NUM = 5;
    private const int MAX_ATTR_NUM = 6;

    public GameObject selfGO;
    public SingleCard mainCard;
    /// <summary>
    /// One layout root per anim type; ActiveSetGrp enables only the entry whose index equals the
    /// type, so the array needs exactly four elements for types 0 to 3.
    /// </summary>
    public GameObject[] setGOs = new GameObject[4];
    /// <summary>
    /// Copy of the type passed to Play, set by ActiveSetGrp; OnClick, the coroutines and
    /// PlayShowInfoAnim branch on it.
    /// </summary>
    public int animType;
    /// <summary>
    /// Holds an IntensifyAnimState value cast to int; every step of the sequence compares against
    /// it before acting.
    /// </summary>
    public int animState ;
    public Animation intensifyAnimation ;
    public BoxCollider selfBC;
    /// <summary>
    /// Indexed directly by UpgradeInfo.rare in SetupStarUpSet, so rare must be 0 to 5 (0 gives E, 5
    /// gives S) or the lookup throws.
    /// </summary>
    private string[] GradeStr = new string[] { "E", "D", "C", "B", "A", "S" };

    /// <summary>
    /// Clip names looked up in intensifyAnimation; their lengths also set the delays of the two
    /// waiting coroutines.
    /// </summary>
    private string COMPOSITE_CARD_ANIM = "intensify_ani_step1";
    private string SHOW_INFO_ANIM = "intensify_ani_step2";

    public UISlider expSlider;
    public GameObject expSliderGO;
    public GameObject levelUpGO;

    public UILabel set1PartnerOldLV;
    public UILabel set1PartnerOldSTR;
    public UILabel set1PartnerOldINT;
    public UILabel set1PartnerOldArmySize;

    public UILabel set1PartnerNewLV;
    public UILabel set1PartnerNewSTR;
    public UILabel set1PartnerNewINT;
    public UILabel set1PartnerNewArmySize;
    public UISprite spriteSuccess;
    public GameObject set1LevelMaxGO;

    public UILabel set2PartnerOldGrade;
    public UILabel set2PartnerOldSTR;
    public UILabel set2PartnerOldINT;
    public UILabel set2PartnerOldArmySize;
    public UILabel set2PartnerOldSkill1;
    public UILabel set2PartnerOldSkill2;
    public UILabel set2PartnerOldSkill3;

    public UILabel set2PartnerNewGrade;
    public UILabel set2PartnerNewSTR;
    public UILabel set2PartnerNewINT;
    public UILabel set2PartnerNewArmySize;
    public UILabel set2PartnerNewSkill1;
    public UILabel set2PartnerNewSkill2;
    public UILabel set2PartnerNewSkill3;

    public UILabel[] set3PartnerOldSkills = new UILabel[MAX_SKILL_NUM];
    public UILabel[] set3PartnerNewSkills = new UILabel[MAX_SKILL_NUM];
    public UILabel[] set3AwakeSkillHeaders = new UILabel[MAX_SKILL_NUM];

    public GameObject shareButtonGO;
    public GameObject tabContinueGO;

    public GameObject set4LineSixGO;
    public GameObject set4OrgSixGO;
    public GameObject set4NewSixGO;
    public GameObject set4ToSixGO;
    public GameObject set4TopicSixGO;
    public UpgradeInfo set4OldPartner;
    public UpgradeInfo set4NewPartner;
    public UILabel[] set4PartnerOld = new UILabel[MAX_ATTR_NUM];
    public UILabel[] set4PartnerNew = new UILabel[MAX_ATTR_NUM];
    public UILabel[] set4TransformAwakeHeaders = new UILabel[MAX_ATTR_NUM];

    #region LabelList

    public UILabel labelRebornSkill1Header;
    public UILabel labelRebornSkill2Header;
    public UILabel labelRebornSkill3Header;
    public UILabel labelRebornSTRHeader;
    public UILabel labelRebornINTHeader;
    public UILabel labelRebornArmySizeHeader;
    public UILabel labelRebornRareHeader;

    public UILabel labelUpgradeSTRHeader;
    public UILabel labelUpgradeINTHeader;
    public UILabel labelUpgradeArmySizeHeader;
    public UILabel labelUpgradeLevelHeader;

    public UILabel labelClickToContinue;
    public UILabel labelShareButton;
    public buttonOpenShare shareScript;
    #endregion

    /// <summary>
    /// States in the order the sequence runs: compositing, exp bar fill (level-up only), info clip,
    /// an optional second info page (transform awake only), waiting for a final tap, done.
    /// </summary>
    enum IntensifyAnimState
    {
        COMPOSITE_CARD, SHOW_LEVEL_UP, SHOW_INFO, WAIT_SIGNAL, SHOW_INFO_PAGE2, COMPLETED
    }

    /// <summary>
    /// Percent of a level still to animate on the exp bar, where 100 is one full bar;
    /// SetupProcessBar sets it, ExpProgressUpdate drains it, and zeroing it ends the fill.
    /// </summary>
    public float increasedPercent = 0.0f;
    /// <summary>
    /// Set when the bar fill finishes or is skipped; ExpProgressUpdate exits at once if it is
    /// already set on entry.
    /// </summary>
    private bool isProcessCompleted;
    /// <summary>
    /// Slider fraction (0 to 1) where the bar must end; applied whenever the fill is skipped or
    /// finishes, so the bar never stays at a frame's overshoot.
    /// </summary>
    private float lastExpValue;

	// Use this for initialization
	void Start () {

        // The reborn skill headers take their keys in reverse: the skill 1 label gets the SKILL_3
        // key and the skill 3 label gets SKILL_1, the same order the awake loop below uses.
        labelRebornSkill1Header.text = Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_INTENSIFY_RESULT_SKILL_3_HEADER");
        labelRebornSkill2Header.text = Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_INTENSIFY_RESULT_SKILL_2_HEADER");
        labelRebornSkill3Header.text = Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_INTENSIFY_RESULT_SKILL_1_HEADER");
        labelRebornSTRHeader.text = Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_INTENSIFY_RESULT_STR_HEADER");
        labelRebornINTHeader.text = Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_INTENSIFY_RESULT_INT_HEADER");
        labelRebornArmySizeHeader.text = Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_INTENSIFY_RESULT_ARMY_SIZE_HEADER");
        labelRebornRareHeader.text = Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_INTENSIFY_RESULT_RARE_HEADER");

        labelUpgradeSTRHeader.text = Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_INTENSIFY_RESULT_STR_HEADER");
        labelUpgradeINTHeader.text = Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_INTENSIFY_RESULT_INT_HEADER");
        labelUpgradeArmySizeHeader.text = Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_INTENSIFY_RESULT_ARMY_SIZE_HEADER");
        labelUpgradeLevelHeader.text = Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_INTENSIFY_RESULT_LEVEL_HEADER");
        
        labelClickToContinue.text = Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_CLICK_TO_CONTINUE");
        labelShareButton.text = Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_SHARE_BUTTON");

        // Row 0 gets SKILL_3_HEADER, row 1 SKILL_2_HEADER, and rows 2 to 4 all get SKILL_1_HEADER.
        for (int i = 0; i < MAX_SKILL_NUM; ++i)
        {
            string text = string.Empty;
            if (i == 0)
            {
                text = Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_INTENSIFY_RESULT_SKILL_3_HEADER");
            }
            else if (i == 1)
            {
                text = Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_INTENSIFY_RESULT_SKILL_2_HEADER");
            }
            else
            {
                text = Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_INTENSIFY_RESULT_SKILL_1_HEADER");
            }

            set3AwakeSkillHeaders[i].text = text;
        }

        // Captions for the six transform-awake attribute rows; row 5's caption is written only
        // here, because SetupTransformAwakeSet rewrites just rows 0 to 4 on either page.
        for (int i = 0; i < MAX_ATTR_NUM; ++i)
        {
            string text = string.Empty;
            switch (i)
            {
                case 0: text = Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_INTENSIFY_RESULT_GROUPS_HEADER"); break;
                case 1: text = Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_CHANGE_NAME_ATTR_HEADER"); break;
                case 2: text = Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_CHANGE_NAME_ARMY_TYPE_HEADER"); break;
                case 3: text = Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_INTENSIFY_RESULT_STR_HEADER"); break;
                case 4: text = Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_INTENSIFY_RESULT_INT_HEADER"); break;
                case 5: text = Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_INTENSIFY_RESULT_ARMY_SIZE_HEADER"); break;
                default: break;
            }

            // Start writes indices 0..5 here, and SetupTransformAwakeSet writes
            // set4PartnerOld/New[5], so these arrays hold MAX_ATTR_NUM (six) entries.
            set4TransformAwakeHeaders[i].text = text;
        }
	}
	
	// Update is called once per frame
	void Update () {

	}

    // called by UIPanel callback (not the script), the full-size button that cover the entire screen, with layer UI and collider. (filters only layer UI)
    void OnClick()
    {
        // A tap during compositing or the bar fill skips straight to the info clip: the
        // compositing clip is stopped and the card is flagged to refresh before PlayShowInfoAnim
        // runs.
        if (animState == (int)IntensifyAnimState.COMPOSITE_CARD || animState == (int)IntensifyAnimState.SHOW_LEVEL_UP)
        {
            intensifyAnimation.Stop(COMPOSITE_CARD_ANIM);
            // Matches the non-level-up path of WaitCompositeCardComplete, so a skipped card is
            // still refreshed.
            mainCard.needUpdate = true;
            if (animState == (int)IntensifyAnimState.COMPOSITE_CARD)
            {
                StopCoroutine("WaitCompositeCardComplete");
            }
            if (animState == (int)IntensifyAnimState.SHOW_LEVEL_UP)
            {
                // Zeroing increasedPercent also ends the while loop in ExpProgressUpdate on its
                // next pass, so it cannot reach its own PlayShowInfoAnim call after this one.
                isProcessCompleted = true;
                increasedPercent = 0f;
                StopCoroutine("ExpProgressUpdate");
            }
            PlayShowInfoAnim();
            // Only the level-up group shows the bar; it is put at its end value instead of
            // finishing the fill.
            if (expSliderGO.activeSelf)
            {
                expSlider.sliderValue = lastExpValue;    
            }
        }
        else if (animState == (int)IntensifyAnimState.SHOW_INFO)
        {
            // Jumps the info clip to its last frame and freezes it there, so the whole result
            // appears at once.
            animation[SHOW_INFO_ANIM].time = animation[SHOW_INFO_ANIM].length;
            animation[SHOW_INFO_ANIM].speed = 0;
            // Cards that are not transform-awake finish here; the share button appears for every
            // type except level-up, and the continue tab waits for the final tap.
            if (!Main.gUIManager.panelIntensity.isTransformAwakeCard)
            {
                animState = (int)IntensifyAnimState.WAIT_SIGNAL;
                if (animType != 0)
                    shareButtonGO.SetActive(true);
                tabContinueGO.SetActive(true);
            }
            else
            {
                // ShowPage2Info only acts while the state is SHOW_INFO, so it must run before the
                // state moves to SHOW_INFO_PAGE2.
                ShowPage2Info();
                animState = (int)IntensifyAnimState.SHOW_INFO_PAGE2;
            }
        }
        else if (animState == (int)IntensifyAnimState.SHOW_INFO_PAGE2)
        {
            // The second page is held at the clip's end again, then the panel waits for the final
            // tap like the other types.
            animation[SHOW_INFO_ANIM].time = animation[SHOW_INFO_ANIM].length;
            animation[SHOW_INFO_ANIM].speed = 0;
            animState = (int)IntensifyAnimState.WAIT_SIGNAL;
            if (animType != 0)
                shareButtonGO.SetActive(true);
            tabContinueGO.SetActive(true);
        }
        else if (animState == (int)IntensifyAnimState.WAIT_SIGNAL)
        {
            // Setting COMPLETED first stops a still-pending WaitShowUpgradeInfoComplete from
            // showing the max-level marker, then the owning panel is told the sequence is done.
            animState = (int)IntensifyAnimState.COMPLETED;
            Main.gUIManager.panelIntensity.AnimationCompleted();
        }
    }

    // type: 0 (level-up), 1 (star-up), 2 (awake)
    public void Play (int type, SingleCard card, UpgradeInfo orgInfoPack, UpgradeInfo lastInfoPack, bool isGreatSuccess)
    {
        // ActiveSetGrp must run first: it stores type in animType, which every branch below and
        // the coroutines read.
        ActiveSetGrp(type);
        // Only the partner and item data are copied into this panel's own card, which is then
        // shown without its selection box.
        mainCard.partnerInfo = card.partnerInfo;
        mainCard.ItemInfo = card.ItemInfo;
        mainCard.SetCheckBoxEnable(false);    // also hide the surrounding NGUI lines.
        mainCard.showOutlook(); // to display the radial shine effect behind the card frame.
        shareButtonGO.SetActive(false);
        tabContinueGO.SetActive(false);
        intensifyAnimation.Play(COMPOSITE_CARD_ANIM);
        if (animType == 0)
        {
            // level up anim.
            SetupLevelUpSet(orgInfoPack, lastInfoPack, isGreatSuccess);
        }
        else if (animType == 1)
        {
            // Each shareable type gives the share script its own reward ID; type 0 sets none, and
            // its share button is never shown.
            shareScript.rewardID = 4;
            SetupStarUpSet(orgInfoPack, lastInfoPack);
        }
        else if (animType == 2)
        {
            shareScript.rewardID = 5;
            SetupAwakeSet(orgInfoPack, lastInfoPack);
        }
        else if (animType == 3)
        {
            shareScript.rewardID = 5;
            // Both packs are kept because ShowPage2Info builds the second page from them later.
            set4OldPartner = orgInfoPack;
            set4NewPartner = lastInfoPack;
            SetupTransformAwakeSet(0, set4OldPartner, set4NewPartner);
        }
        // Waits for exactly the compositing clip's length before moving on.
        StartCoroutine(WaitCompositeCardComplete(intensifyAnimation[COMPOSITE_CARD_ANIM].length));
    }

    /// <summary>
    /// Runs once after the compositing clip and acts only if animState is still COMPOSITE_CARD, so
    /// after a skipping tap it does nothing.
    /// </summary>
    IEnumerator WaitCompositeCardComplete(float time)
    {
        yield return new WaitForSeconds(time);

        if (animState == (int)IntensifyAnimState.COMPOSITE_CARD)
        {
            if (animType == 0)
            {
                // Level-up goes through the exp bar fill first, and the fill calls
                // PlayShowInfoAnim itself when it ends.
                animState = (int)IntensifyAnimState.SHOW_LEVEL_UP;
                isProcessCompleted = false;
                StartCoroutine(ExpProgressUpdate());
            }
            else
            {
                mainCard.needUpdate = true;
                PlayShowInfoAnim();
            }
        }
    }
    
    /// <summary>
    /// Fires after the info clip's length; for level-up only, it shows the max-level marker when
    /// the partner's level equals its CSV maximum or the item's level is 50. Either check alone is
    /// enough, and a card with neither partner nor item data shows nothing.
    /// </summary>
    IEnumerator WaitShowUpgradeInfoComplete(float time)
    {
        yield return new WaitForSeconds(time);
        if (animState != (int)IntensifyAnimState.COMPLETED)
        {   // level up case only, show level max.
            if (animType == 0)
            {
                if (mainCard.partnerInfo != null && mainCard.partnerInfo.partnerCsvInfo.Char_MaxLV == mainCard.partnerInfo.LV)
                {
                    set1LevelMaxGO.SetActive(true);
                }
                if (mainCard.ItemInfo != null && mainCard.ItemInfo.LV == 50)
                {
                    set1LevelMaxGO.SetActive(true);
                }
            }
        }
    }
    
    /// <summary>
    /// Moves the bar by Time.deltaTime each frame, i.e. one full bar (100 percent) per second,
    /// wrapping past 1.0 with a level-up popup until increasedPercent runs out.
    /// </summary>
    IEnumerator ExpProgressUpdate()
    {   // this code only work for exp lv-up.
        if (isProcessCompleted == true)
            yield break;
        
        while (increasedPercent > 0) 
        {
            float upValue = 1 * Time.deltaTime;
            float curValue = expSlider.sliderValue;
            float nextValue = curValue + upValue;
            if (nextValue >= 1.0f)
            {
                // Each crossing of the full mark restarts the levelUpGO tweens from the start, so
                // several level-ups replay the popup once per wrap.
                levelUpGO.SetActive(true);
                levelUpGO.GetComponent<TweenPosition>().Reset();
                levelUpGO.GetComponent<TweenAlpha>().Reset();
                levelUpGO.GetComponent<TweenPosition>().Play(true);
                levelUpGO.GetComponent<TweenAlpha>().Play(true);
                // The part past 1.0 carries over, e.g. 0.98 + 0.05 gives 0.03.
                expSlider.sliderValue = (nextValue - 1.0f);
            }
            else
            {
                expSlider.sliderValue = nextValue;
            }
            // upValue is a bar fraction, so multiplying by 100 converts it to the percent units of
            // increasedPercent.
            increasedPercent -= (upValue * 100);
            if (increasedPercent <= 0)
            {
                increasedPercent = 0;
                isProcessCompleted = true;
                PlayShowInfoAnim();
            }

            // One step per frame.
            yield return null;
        }
    }
    
    /// <summary>
    /// Types outside 0 to 3 leave all four groups hidden but are still stored in animType.
    /// </summary>
    private void ActiveSetGrp(int type)
    {
        animType = type;
        for (int i = 0; i < 4; ++i)
        {
            setGOs[i].SetActive(animType == i);
        }
    }

    /// <summary>
    /// The single way into SHOW_INFO, used by the tap, the compositing wait and the bar fill; it
    /// first cancels the step the current state belongs to.
    /// </summary>
    private void PlayShowInfoAnim()
    {
        if (animState == (int)IntensifyAnimState.COMPOSITE_CARD)
        {
            StopCoroutine("WaitCompositeCardComplete");
        }
        if (animState == (int)IntensifyAnimState.SHOW_LEVEL_UP)
        {
            increasedPercent = 0f;
            isProcessCompleted = true;
            StopCoroutine("ExpProgressUpdate");
        }
        animState = (int)IntensifyAnimState.SHOW_INFO;
        intensifyAnimation.Play(SHOW_INFO_ANIM);
        // Hidden here so it can only reappear through WaitShowUpgradeInfoComplete once the new
        // clip has run.
        set1LevelMaxGO.SetActive(false);
        StartCoroutine(WaitShowUpgradeInfoComplete(intensifyAnimation[SHOW_INFO_ANIM].length));
        if (animType == 0)
        {
            expSlider.sliderValue = lastExpValue;
        }
    }

    /// <summary>
    /// Measures the fill in percent of a level. Example: from level 3 at 50/100 exp to level 5 at
    /// 25/200 exp gives 200 + 12.5 - 50 = 162.5 percent; the bar starts at 0.5, wraps twice and
    /// ends at 0.125 (lastExpValue), taking about 1.6 seconds. The exp values are cast to float, so
    /// the ratios are not cut off by integer division.
    /// </summary>
    void SetupProcessBar(UpgradeInfo orgInfoPack, UpgradeInfo lastInfoPack)
    {
        float lvUpValue = (lastInfoPack.LV - orgInfoPack.LV) * 100.0f;
        float oldExpValue = (((float)orgInfoPack.exp / (float)orgInfoPack.nextExp) * 100.0f);
        float newExpValue = (((float)lastInfoPack.exp / (float)lastInfoPack.nextExp) * 100.0f);
        increasedPercent = lvUpValue + newExpValue - oldExpValue;
        lastExpValue = newExpValue / 100.0f;
        expSlider.sliderValue = oldExpValue / 100.0f;
    }

    /// <summary>
    /// Values that changed turn gold and unchanged ones stay white; stats of zero or less print as
    /// "--", while the level always prints.
    /// </summary>
    private void SetupLevelUpSet(UpgradeInfo orgInfoPack, UpgradeInfo lastInfoPack, bool isGreatSuccess)
    {
        set1PartnerNewLV.color      = orgInfoPack.LV == lastInfoPack.LV                 ? Color.white : new Color(255f/255f, 212f/255f, 0f/255f);
        set1PartnerNewSTR.color     = orgInfoPack.base_STR == lastInfoPack.base_STR     ? Color.white : new Color(255f / 255f, 212f / 255f, 0f / 255f);
        set1PartnerNewINT.color     = orgInfoPack.base_INT == lastInfoPack.base_INT     ? Color.white : new Color(255f / 255f, 212f / 255f, 0f / 255f);
        set1PartnerNewArmySize.color = orgInfoPack.base_ARMS == lastInfoPack.base_ARMS  ? Color.white : new Color(255f / 255f, 212f / 255f, 0f / 255f);

        set1PartnerOldLV.text = orgInfoPack.LV.ToString();
        set1PartnerOldSTR.text = orgInfoPack.base_STR > 0 ? orgInfoPack.base_STR.ToString() : "--";
        set1PartnerOldINT.text = orgInfoPack.base_INT > 0 ? orgInfoPack.base_INT.ToString() : "--";
        set1PartnerOldArmySize.text = orgInfoPack.base_ARMS > 0 ? orgInfoPack.base_ARMS.ToString() : "--";

        set1PartnerNewLV.text = lastInfoPack.LV.ToString();
        set1PartnerNewSTR.text = lastInfoPack.base_STR > 0 ? lastInfoPack.base_STR.ToString() : "--";
        set1PartnerNewINT.text = lastInfoPack.base_INT > 0 ? lastInfoPack.base_INT.ToString() : "--";
        set1PartnerNewArmySize.text = lastInfoPack.base_ARMS > 0 ? lastInfoPack.base_ARMS.ToString() : "--";

        spriteSuccess.spriteName = !isGreatSuccess ? "noUp_a" : "noUp_b";
        SetupProcessBar(orgInfoPack, lastInfoPack);
        // Only the level-up group shows the exp bar; the other setups reset it to 0 and hide it.
        expSliderGO.SetActive(true);
    }

    /// <summary>
    /// Compares grade and base stats, then the three skill names of the old and new partner CSV
    /// rows.
    /// </summary>
    private void SetupStarUpSet(UpgradeInfo orgInfoPack, UpgradeInfo lastInfoPack)
    {
        set2PartnerNewGrade.color = orgInfoPack.rare == lastInfoPack.rare                   ? Color.white : new Color(255f / 255f, 212f / 255f, 0f / 255f);
        set2PartnerNewSTR.color = orgInfoPack.base_STR == lastInfoPack.base_STR             ? Color.white : new Color(255f / 255f, 212f / 255f, 0f / 255f);
        set2PartnerNewINT.color = orgInfoPack.base_INT == lastInfoPack.base_INT             ? Color.white : new Color(255f / 255f, 212f / 255f, 0f / 255f);
        set2PartnerNewArmySize.color = orgInfoPack.base_ARMS == lastInfoPack.base_ARMS     ? Color.white : new Color(255f / 255f, 212f / 255f, 0f / 255f);

        set2PartnerOldGrade.text = GradeStr[orgInfoPack.rare];
        set2PartnerOldSTR.text = orgInfoPack.base_STR.ToString();
        set2PartnerOldINT.text = orgInfoPack.base_INT.ToString();
        set2PartnerOldArmySize.text = orgInfoPack.base_ARMS.ToString();

        set2PartnerNewGrade.text = GradeStr[lastInfoPack.rare];
        set2PartnerNewSTR.text = lastInfoPack.base_STR.ToString();
        set2PartnerNewINT.text = lastInfoPack.base_INT.ToString();
        set2PartnerNewArmySize.text = lastInfoPack.base_ARMS.ToString();

        // Old skills default to "--" and are filled for any ID whose skill row exists; new skills
        // below also skip ID 0.
        set2PartnerOldSkill1.text = "--";
        set2PartnerOldSkill2.text = "--";
        set2PartnerOldSkill3.text = "--";
        RTPPartnerCSV previousCSVInfo = Main.gGlobal.gCSVManager.m_rtpPartnerData.GetRTPPartnerData(orgInfoPack.partner_id);
        if (previousCSVInfo != null)
        {
            RTPSkillCSV skillCsvInfo = Main.gGlobal.gCSVManager.m_rtpSkillData.GetRTPSkillData(previousCSVInfo.Char_skill1ID);
            if (skillCsvInfo != null)
            {
                set2PartnerOldSkill1.text = skillCsvInfo.Skill_Name;
            }

            skillCsvInfo = Main.gGlobal.gCSVManager.m_rtpSkillData.GetRTPSkillData(previousCSVInfo.Char_skill2ID);
            if (skillCsvInfo != null)
            {
                set2PartnerOldSkill2.text = skillCsvInfo.Skill_Name;
            }

            skillCsvInfo = Main.gGlobal.gCSVManager.m_rtpSkillData.GetRTPSkillData(previousCSVInfo.Char_skill3ID);
            if (skillCsvInfo != null)
            {
                set2PartnerOldSkill3.text = skillCsvInfo.Skill_Name;
            }
        }

        set2PartnerNewSkill1.text = "--";
        set2PartnerNewSkill2.text = "--";
        set2PartnerNewSkill3.text = "--";
        RTPPartnerCSV partnerCsvInfo = Main.gGlobal.gCSVManager.m_rtpPartnerData.GetRTPPartnerData(lastInfoPack.partner_id);
        if (partnerCsvInfo != null)
        {
            RTPSkillCSV skillCsvInfo = Main.gGlobal.gCSVManager.m_rtpSkillData.GetRTPSkillData(partnerCsvInfo.Char_skill1ID);
            if (partnerCsvInfo.Char_skill1ID != 0 && skillCsvInfo != null)
            {
                set2PartnerNewSkill1.text = skillCsvInfo.Skill_Name;
            }

            skillCsvInfo = Main.gGlobal.gCSVManager.m_rtpSkillData.GetRTPSkillData(partnerCsvInfo.Char_skill2ID);
            if (partnerCsvInfo.Char_skill2ID != 0 && skillCsvInfo != null)
            {
                set2PartnerNewSkill2.text = skillCsvInfo.Skill_Name;
            }

            skillCsvInfo = Main.gGlobal.gCSVManager.m_rtpSkillData.GetRTPSkillData(partnerCsvInfo.Char_skill3ID);
            if (partnerCsvInfo.Char_skill3ID != 0 && skillCsvInfo != null)
            {
                set2PartnerNewSkill3.text = skillCsvInfo.Skill_Name;
            }

            // Skill colors compare the final texts, so two "--" or two equal names stay white;
            // these colors are set only when the new partner row was found.
            set2PartnerNewSkill1.color = (string.Compare(set2PartnerOldSkill1.text, set2PartnerNewSkill1.text) == 0) ? Color.white : new Color(255f / 255f, 212f / 255f, 0f / 255f);
            set2PartnerNewSkill2.color = (string.Compare(set2PartnerOldSkill2.text, set2PartnerNewSkill2.text) == 0) ? Color.white : new Color(255f / 255f, 212f / 255f, 0f / 255f);
            set2PartnerNewSkill3.color = (string.Compare(set2PartnerOldSkill3.text, set2PartnerNewSkill3.text) == 0) ? Color.white : new Color(255f / 255f, 212f / 255f, 0f / 255f);
        }

        expSlider.sliderValue = 0.0f;
        expSliderGO.SetActive(false);
    }

    /// <summary>
    /// Lists up to five skills side by side; every row stays "--" unless both the old and new
    /// partner rows are found.
    /// </summary>
    private void SetupAwakeSet(UpgradeInfo orgInfoPack, UpgradeInfo lastInfoPack)
    {
        for (int i = 0; i < MAX_SKILL_NUM; ++i)
        {
            set3PartnerOldSkills[i].text = "--";
            set3PartnerNewSkills[i].text = "--";
        }

        RTPPartnerCSV previousCSVInfo = Main.gGlobal.gCSVManager.m_rtpPartnerData.GetRTPPartnerData(orgInfoPack.partner_id);
        RTPPartnerCSV partnerCsvInfo = Main.gGlobal.gCSVManager.m_rtpPartnerData.GetRTPPartnerData(lastInfoPack.partner_id);
        if (previousCSVInfo != null && partnerCsvInfo != null)
        {
            SetAwakePartnerSkill(0, previousCSVInfo.Char_skill1ID, partnerCsvInfo.Char_skill1ID);
            SetAwakePartnerSkill(1, previousCSVInfo.Char_skill2ID, partnerCsvInfo.Char_skill2ID);
            SetAwakePartnerSkill(2, previousCSVInfo.Char_skill3ID, partnerCsvInfo.Char_skill3ID);
            SetAwakePartnerSkill(3, previousCSVInfo.Char_skill4ID, partnerCsvInfo.Char_skill4ID);
            SetAwakePartnerSkill(4, previousCSVInfo.Char_skill5ID, partnerCsvInfo.Char_skill5ID);
        }

        expSlider.sliderValue = 0.0f;
        expSliderGO.SetActive(false);
    }

    /// <summary>
    /// dataType 0 builds the attribute page shown first, and dataType 1 builds the skill page shown
    /// by ShowPage2Info; both reuse the same six label rows and caption array.
    /// </summary>
    private void SetupTransformAwakeSet(int dataType, UpgradeInfo orgInfoPack, UpgradeInfo lastInfoPack)
    {
        // Only rows 0 to 4 are reset; row 5 is written by the attribute page and hidden on the
        // skill page.
        for (int i = 0; i < MAX_SKILL_NUM; ++i)
        {
            set4PartnerOld[i].text = "--";
            set4PartnerNew[i].text = "--";
        }

        expSlider.sliderValue = 0.0f;
        expSliderGO.SetActive(false);

        RTPPartnerCSV previousCSVInfo = Main.gGlobal.gCSVManager.m_rtpPartnerData.GetRTPPartnerData(orgInfoPack.partner_id);
        RTPPartnerCSV partnerCsvInfo = Main.gGlobal.gCSVManager.m_rtpPartnerData.GetRTPPartnerData(lastInfoPack.partner_id);
        if (previousCSVInfo != null && partnerCsvInfo != null)
        {
            if (dataType == 0)
            {
                // The skill page of an earlier result leaves its captions in rows 0 to 4, so the
                // attribute captions are written again.
                set4TransformAwakeHeaders[0].text = Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_INTENSIFY_RESULT_GROUPS_HEADER");
                set4TransformAwakeHeaders[1].text = Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_CHANGE_NAME_ATTR_HEADER");
                set4TransformAwakeHeaders[2].text = Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_CHANGE_NAME_ARMY_TYPE_HEADER");
                set4TransformAwakeHeaders[3].text = Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_INTENSIFY_RESULT_STR_HEADER");
                set4TransformAwakeHeaders[4].text = Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_INTENSIFY_RESULT_INT_HEADER");
                SetTransformAwakePartnerAttr(previousCSVInfo, partnerCsvInfo);
                // Rows 3 to 5 take the base stats from the packs, with zero or less shown as "--".
                set4PartnerOld[3].text      = orgInfoPack.base_STR > 0  ? orgInfoPack.base_STR.ToString() : "--";
                set4PartnerNew[3].text      = lastInfoPack.base_STR > 0 ? lastInfoPack.base_STR.ToString() : "--";
                set4PartnerOld[4].text      = orgInfoPack.base_INT > 0 ? orgInfoPack.base_INT.ToString() : "--";
                set4PartnerNew[4].text      = lastInfoPack.base_INT > 0 ? lastInfoPack.base_INT.ToString() : "--";
                set4PartnerOld[5].text      = orgInfoPack.base_ARMS > 0 ? orgInfoPack.base_ARMS.ToString() : "--";
                set4PartnerNew[5].text      = lastInfoPack.base_ARMS > 0 ? lastInfoPack.base_ARMS.ToString() : "--";

                // Only the attribute page uses a sixth row, so its parts are shown here.
                DisplaySet4SixthInfo(true);
            }
            else if (dataType == 1)
            {
                // Same caption order as the awake loop in Start: SKILL_3, SKILL_2, then SKILL_1
                // for rows 2 to 4.
                for (int i = 0; i < MAX_SKILL_NUM; ++i)
                {
                    string text = string.Empty;
                    if (i == 0)
                    {
                        text = Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_INTENSIFY_RESULT_SKILL_3_HEADER");
                    }
                    else if (i == 1)
                    {
                        text = Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_INTENSIFY_RESULT_SKILL_2_HEADER");
                    }
                    else
                    {
                        text = Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_INTENSIFY_RESULT_SKILL_1_HEADER");
                    }

                    set4TransformAwakeHeaders[i].text = text;
                }
                SetTransformAwakePartnerSkill(0, previousCSVInfo.Char_skill1ID, partnerCsvInfo.Char_skill1ID);
                SetTransformAwakePartnerSkill(1, previousCSVInfo.Char_skill2ID, partnerCsvInfo.Char_skill2ID);
                SetTransformAwakePartnerSkill(2, previousCSVInfo.Char_skill3ID, partnerCsvInfo.Char_skill3ID);
                SetTransformAwakePartnerSkill(3, previousCSVInfo.Char_skill4ID, partnerCsvInfo.Char_skill4ID);
                SetTransformAwakePartnerSkill(4, previousCSVInfo.Char_skill5ID, partnerCsvInfo.Char_skill5ID);

                // The skill page has five rows, so all parts of the sixth row are hidden.
                DisplaySet4SixthInfo(false);
            }
        }
    }

    /// <summary>
    /// Fills one awake row from two skill IDs; a skill that is not found leaves "--". The new name
    /// turns gold only when both skills exist and their IDs differ, e.g. 101 to 102 gives gold
    /// while 101 to 101 stays white.
    /// </summary>
    private void SetAwakePartnerSkill(int index, uint oldSkillID, uint newSkillID)
    {
        RTPSkillCSV skillCSVInfo = Main.gGlobal.gCSVManager.m_rtpSkillData.GetRTPSkillData(oldSkillID);
        if (skillCSVInfo != null)
        {
            set3PartnerOldSkills[index].text = skillCSVInfo.Skill_Name;
        }

        RTPSkillCSV newSkillCSVInfo = Main.gGlobal.gCSVManager.m_rtpSkillData.GetRTPSkillData(newSkillID);
        if (newSkillCSVInfo != null)
        {
            set3PartnerNewSkills[index].text = newSkillCSVInfo.Skill_Name;
        }

        bool isAwaked = (skillCSVInfo != null && newSkillCSVInfo != null) && (oldSkillID != newSkillID) ? true : false;
        set3PartnerNewSkills[index].color = isAwaked ? new Color(255f / 255f, 212f / 255f, 0f / 255f) : Color.white;
    }

    /// <summary>
    /// Follows the same rules as SetAwakePartnerSkill but writes the transform-awake rows.
    /// </summary>
    private void SetTransformAwakePartnerSkill(int index, uint oldSkillID, uint newSkillID)
    {
        RTPSkillCSV skillCSVInfo = Main.gGlobal.gCSVManager.m_rtpSkillData.GetRTPSkillData(oldSkillID);
        if (skillCSVInfo != null)
        {
            set4PartnerOld[index].text = skillCSVInfo.Skill_Name;
        }

        RTPSkillCSV newSkillCSVInfo = Main.gGlobal.gCSVManager.m_rtpSkillData.GetRTPSkillData(newSkillID);
        if (newSkillCSVInfo != null)
        {
            set4PartnerNew[index].text = newSkillCSVInfo.Skill_Name;
        }

        // As in SetAwakePartnerSkill, changed skills are drawn in gold.
        bool isAwaked = (skillCSVInfo != null && newSkillCSVInfo != null) && (oldSkillID != newSkillID) ? true : false;
        set4PartnerNew[index].color = isAwaked ? new Color(255f / 255f, 212f / 255f, 0f / 255f) : Color.white;
    }

    /// <summary>
    /// Rows 0 to 2 show force, class and army type by building string-table keys from numeric CSV
    /// fields, e.g. Char_Groups 2 gives MSG_PARTNER_FORCE_2. A row turns gold when the two
    /// looked-up texts differ, so different IDs that map to the same text stay white.
    /// </summary>
    private void SetTransformAwakePartnerAttr(RTPPartnerCSV oldPartner, RTPPartnerCSV newPartner)
    {
        set4PartnerOld[0].text = Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_PARTNER_FORCE_" + oldPartner.Char_Groups.ToString());
        set4PartnerNew[0].text = Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_PARTNER_FORCE_" + newPartner.Char_Groups.ToString());
        bool isAwaked = (set4PartnerOld[0].text != null && set4PartnerNew[0].text != null && set4PartnerOld[0].text != set4PartnerNew[0].text) ? true : false;
        set4PartnerNew[0].color = isAwaked ? new Color(255f / 255f, 212f / 255f, 0f / 255f) : Color.white;

        set4PartnerOld[1].text = Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_PARTNER_CLASS_" + oldPartner.Char_Class1.ToString());
        set4PartnerNew[1].text = Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_PARTNER_CLASS_" + newPartner.Char_Class1.ToString());
        isAwaked = (set4PartnerOld[1].text != null && set4PartnerNew[1].text != null && set4PartnerOld[1].text != set4PartnerNew[1].text) ? true : false;
        set4PartnerNew[1].color = isAwaked ? new Color(255f / 255f, 212f / 255f, 0f / 255f) : Color.white;

        set4PartnerOld[2].text = Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_ARMY_TYPE_LONG_" + oldPartner.Char_Arms.ToString());
        set4PartnerNew[2].text = Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_ARMY_TYPE_LONG_" + newPartner.Char_Arms.ToString());
        isAwaked = (set4PartnerOld[2].text != null && set4PartnerNew[2].text != null && set4PartnerOld[2].text != set4PartnerNew[2].text) ? true : false;
        set4PartnerNew[2].color = isAwaked ? new Color(255f / 255f, 212f / 255f, 0f / 255f) : Color.white;
    }

    /// <summary>
    /// Switches the transform-awake panel to its skill page; does nothing unless the type is 3 and
    /// the state is still SHOW_INFO.
    /// </summary>
    private void ShowPage2Info()
    {
        if (animType == 3 && animState == (int)IntensifyAnimState.SHOW_INFO)
        {
            SetupTransformAwakeSet(1, set4OldPartner, set4NewPartner);
        }
    }

    /// <summary>
    /// Shows or hides every part of the sixth row together, so they never get out of step.
    /// </summary>
    private void DisplaySet4SixthInfo(bool display)
    {
        set4ToSixGO.SetActive(display);
        set4TopicSixGO.SetActive(display);
        set4OrgSixGO.SetActive(display);
        set4NewSixGO.SetActive(display);
        set4LineSixGO.SetActive(display);
    }

}
