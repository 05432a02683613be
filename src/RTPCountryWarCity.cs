/*
 * Holds a country war city's scores and times, adds a guildScore field and a copy method, and
 * leaves its update handlers empty.
 */
using UnityEngine;

public class RTPCountryWarCity : RTPCountryWarCity_Client
{
    public uint guildScore;

    public RTPCountryWarCity()
    {
        guildScore = 0;
    }

    /// <summary>
    /// Copies both sides' scores and passing scores, the winning side, and the next open and close
    /// times from another city. guildScore keeps its current value.
    /// </summary>
    public void UpdateAttr(RTPCountryWarCity city)
    {
        this.attackSideScore = city.attackSideScore;
        this.attackSidePassingScore = city.attackSidePassingScore;

        this.defendSideScore = city.defendSideScore;
        this.defendSidePassingScore = city.defendSidePassingScore;

        this.winSide = city.winSide;

        this.nextAvailableTime = city.nextAvailableTime;
        this.nextCloseTime = city.nextCloseTime;
    }

    public override void OnUpdateAttackSideScore(uint attackSideScore)
    {
    }

    public override void OnUpdateDefendSideScore(uint defendSideScore)
    {
    }

    public override void OnUpdateAttackSidePassingScore(uint attackSidePassingScore)
    {
    }

    public override void OnUpdateDefendSidePassingScore(uint defendSidePassingScore)
    {
    }

	private void UpdateScore()
	{
	}

    public override void OnUpdateWinSide(byte winSide)
    {
    }
}
