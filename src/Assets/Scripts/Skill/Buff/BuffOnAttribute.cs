/*
 * OnAttribute returns {percent / 100 - 1, flat amount} when asked for mAttrib, so 120 and 5 give
 * {0.2, 5}; any other attribute gets {1, -1}.
 */
using UnityEngine;

public class BuffOnAttribute : MonoBehaviour {
	
	public float mAmount = 0;
	public float mAmountPerCent = 100;
	public GuiList.Attrib mAttrib =  GuiList.Attrib.Ruestung;
	
	public float[] OnAttribute(GuiList.Attrib pAttrib)
	{
		float[] am = new float[2];
		am[0] = 1;
		am[1] = -1;
		if (pAttrib == mAttrib )
		{
			am[0] = (mAmountPerCent/100.0f) - 1;
			am[1] = mAmount;
		}
		return am;
	}
}
