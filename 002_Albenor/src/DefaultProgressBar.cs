/*
 * Shows loading progress through an optional message label, slider and percentage label, and each
 * member checks its widget for null first, so any of the three can be left unassigned in the
 * scene.
 */
using System;
using UnityEngine;


/// <summary>
/// 默认进度条
/// </summary>
public class DefaultProgressBar : MonoBehaviour, IProgressBar
{
    public UILabel LabelMessage;
    public UISlider Slider;
    public UILabel LabelProgress;
    public string Tip
	{
		get
		{
			if (LabelMessage == null)
			{
				return null;
			}
			
			return LabelMessage.text;
		}
		
		set
		{
			if (LabelMessage == null)
			{
				return;
			}
			
			LabelMessage.text = value;
		}
	}
	
	public bool ShowProgress
	{
		get
		{
			if (Slider != null)
			{
				return Slider.gameObject.activeSelf;
			}
			
			return false;
		}
		
		set
		{
			if (Slider != null)
			{
				Slider.gameObject.SetActive(value);
			}
		}
	}
	
	 public void UpdateProgress(float progress)
	{
		if (Slider == null && LabelProgress == null)
		{
			return;
		}

		// A value outside 0 to 1 is dropped without touching either widget.
		if (progress < 0 || progress > 1)
		{
			return;
		}
		
		if (Slider != null)
		{
			Slider.value = progress;
		} 
		
		if (LabelProgress != null)
		{
			// Rounds to a whole percent, so 0.456 becomes 45.6, which converts to 46 and shows as
			// 46%.
			LabelProgress.text = Convert.ToInt32(progress * 100) + "%";
		}
	}
}
