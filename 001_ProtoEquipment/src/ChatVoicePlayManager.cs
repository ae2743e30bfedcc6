/*
 * Lazily created singleton that keeps a list of chat message items for voice playback. Items are
 * added, read and removed by index.
 */
using System.Collections.Generic;
using UnityEngine;

public class ChatVoicePlayManager
{
	private static ChatVoicePlayManager mInstance;

	private int mVoicePlayDataNum;

	public List<ChatMessageItem> mVoicePlayData = new List<ChatMessageItem>();

	public static ChatVoicePlayManager GetInstance()
	{
		if (ChatVoicePlayManager.mInstance == null)
		{
			ChatVoicePlayManager.mInstance = new ChatVoicePlayManager();
		}
		return ChatVoicePlayManager.mInstance;
	}

	public ChatMessageItem GetVoiceDataByIndex(int index)
	{
		// Returns null only when the list is empty. When it has items, an index outside 0 to
		// Count-1 throws ArgumentOutOfRangeException.
		if (this.mVoicePlayData.Count > 0)
		{
			return this.mVoicePlayData[index];
		}
		return null;
	}

	public void RemoveVoiceDataFromList(int index)
	{
		// Negative indices are ignored, but an index at or past Count still throws.
		if (index >= 0)
		{
			this.mVoicePlayData.RemoveAt(index);
		}
	}

	public void AddVoiceDataToList(ChatMessageItem tPlayData)
	{
		// Null items are skipped, so the list never holds null entries added through this method.
		if (tPlayData != null)
		{
			this.mVoicePlayData.Add(tPlayData);
		}
	}

	public int MVoicePlayDataNum
	{
		get
		{
			return this.mVoicePlayData.Count;
		}
	}

	public void StartPlayVoice()
	{
	}

	public void PausePlayVoice()
	{
	}

	public void StopPlayVoice()
	{
	}
}
