using UnityEngine;

public class UIAttributeDisplay : MonoBehaviour
{
	public UILabel mStaerke;
	public UILabel mIntelligenz;
	public UILabel mInitiative;
	public UILabel mAusdauer;
	public UILabel mRuestung;
	public UILabel mResistenz;
	
	// Eigenschaften des Spielers
	public void OnEnable()
	{
		Player lPlayer = GameManager.Instance.Player;
		mStaerke.text = lPlayer.totalAttribute(GuiList.Attrib.Staerke).ToString();
		mIntelligenz.text = lPlayer.totalAttribute(GuiList.Attrib.Intelligenz).ToString();
		mInitiative.text = lPlayer.totalAttribute(GuiList.Attrib.Initiative).ToString();
		mAusdauer.text = lPlayer.totalAttribute(GuiList.Attrib.Ausdauer).ToString();
		mRuestung.text = lPlayer.totalAttribute(GuiList.Attrib.Ruestung).ToString();
		mResistenz.text = lPlayer.totalAttribute(GuiList.Attrib.Resistenz).ToString();
	}
}
