/// <summary>
/// A partner card the player owns, with its row of the partner table at hand.
/// </summary>
public class RTPPartner : RTPPartner_Client
{
	/// <summary>
	/// The partner table's row for partner_id. Null until ReloadPartnerCard runs, and null after it
	/// when the table has no row for that id.
	/// </summary>
	public RTPPartnerCSV partnerCsvInfo;

	/// <summary>
	/// Looks partner_id up again. Player calls it on every partner a sync brings; an UP_STATE that
	/// changes partner_id alone leaves the old row here until the next call.
	/// </summary>
	public void ReloadPartnerCard()
	{
		partnerCsvInfo = Main.gGlobal.gCSVManager.m_rtpPartnerData.GetRTPPartnerData(partner_id);
	}
}
