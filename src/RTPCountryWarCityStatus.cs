/*
 * Country war city status record whose constructor and update handlers all have empty bodies. This
 * covers city, guild, weather, main-city flag, seven defend member ids, enemy appearance, guard
 * name and battle effect. Changes from the server therefore cause no client-side reaction here.
 */
using UnityEngine;

public class RTPCountryWarCityStatus : RTPCountryWarCityStatus_Client
{
    public RTPCountryWarCityStatus()
    {

    }

    public override void OnUpdateCityId(uint cityId)
    {
    }

    public override void OnUpdateGuildId(uint guildId)
    {
    }

    public override void OnUpdateWeatherId(uint weatherId)
    {
    }

	public override void OnUpdateIsMainCity(bool isMainCity)
	{
	}

    /// <summary>
    /// There is one handler for each defend slot from 1 to 7, and each ignores its value.
    /// </summary>
    public override void OnUpdateDefendMemberId1(uint defendMemberId1)
    {
    }

    public override void OnUpdateDefendMemberId2(uint defendMemberId2)
    {
    }

    public override void OnUpdateDefendMemberId3(uint defendMemberId3)
    {
    }

    public override void OnUpdateDefendMemberId4(uint defendMemberId4)
    {
    }

    public override void OnUpdateDefendMemberId5(uint defendMemberId5)
    {
    }

    public override void OnUpdateDefendMemberId6(uint defendMemberId6)
    {
    }

    public override void OnUpdateDefendMemberId7(uint defendMemberId7)
    {
    }

    public override void OnUpdateIsDefendSideEnemyAppear(bool isDefendSideEnemyAppear)
    {
    }

    public override void OnUpdateIsAttackSideEnemyAppear(bool isAttackSideEnemyAppear)
    {
    }

    public override void OnUpdateGuardMember1Name(string guardMember1Name)
    {
    }

    public override void OnUpdateBattleEffectPercentage(uint battleEffectPercentage)
    {
    }

}
