using UnityEngine;

/// <summary>
/// The tutorial guide. The steps are the server's (Player.CB_PerformNewbieAction rolls back to its
/// step, step 0 completes the tutorial); the panel shows the step it is at and counts the partners
/// got on the way.
/// </summary>
public class PanelTutorial : MonoBehaviour
{
	public UILabel labelStep;
	public UILabel labelPartnerGet;
	private int step;
	private int partnerGetCount;

	public void NextTutorial()
	{
		ShowStep(step + 1);
	}

	public void TutorialPartnerGet()
	{
		partnerGetCount++;
		labelPartnerGet.text = string.Format(Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_TUTORIAL_PARTNER_GET"), partnerGetCount);
	}

	public void StartTutorial()
	{
		ShowStep(1);
	}

	/// <summary>
	/// The guide says so, then leaves the screen.
	/// </summary>
	public void TutorialComplete()
	{
		labelStep.text = Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_TUTORIAL_COMPLETE");
		gameObject.SetActive(false);
	}

	public void RollBackTutorial(int step)
	{
		ShowStep(step);
	}

	private void ShowStep(int step)
	{
		this.step = step;
		gameObject.SetActive(true);
		labelStep.text = string.Format(Main.gGlobal.gCSVManager.m_stringTableData.Get("MSG_TUTORIAL_STEP"), step);
	}
}
