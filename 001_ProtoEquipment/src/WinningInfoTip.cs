/*
 * Scrolls a label of appended messages upward inside a clipped panel, one unit per 0.03 seconds.
 * Update does nothing until Init is called.
 */
using UnityEngine;

public class WinningInfoTip : MonoBehaviour
{
	Transform labelTf;
	UILabel label;
	float speed = 0.03f;
	float lastTime = 0;
	int totalMove = 0;
	Vector3 labelPosRecord;
	float offsetY;

	public void Init()
	{
		labelTf = transform.Find("Panel/winningLabel").transform;
		label = labelTf.GetComponent<UILabel>();
		offsetY = GetComponentInChildren<UIPanel>().finalClipRegion.w;
		// The restart position lies one clip-region height below the label's start.
		labelPosRecord = new Vector3(labelTf.localPosition.x, labelTf.localPosition.y - offsetY, 0);
	}

	void Update()
	{
		if (labelTf == null)
		{
			return;
		}
		lastTime += Time.deltaTime;
		if (lastTime >= speed)
		{
			labelTf.localPosition = new Vector3(labelTf.localPosition.x, labelTf.localPosition.y + 1, 0);
			lastTime = 0;
			totalMove++;
			if (totalMove > label.localSize.y)
			{
				labelTf.transform.localPosition = labelPosRecord;
				// Starting the count at minus the clip height makes the label travel through the
				// clip area again before the next reset.
				totalMove = (int)(offsetY * -1);
			}
		}
	}

	public void AddText(string text)
	{
		if (!string.IsNullOrEmpty(text))
		{
			label.text += string.Format("{0}\n\n", text);
		}
	}
}
