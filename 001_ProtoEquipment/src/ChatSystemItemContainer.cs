/*
 * Keeps a scrolling list of arbitrary content objects while creating only a fixed pool of item
 * views. SetPrefab fills the pool (itemCach) and SetContents stacks views upward from the last
 * content. WrapContent, hooked to the panel's clip movement, recycles views from one end of the
 * list to the other as it scrolls. itemActive holds the shown views from bottom to top and
 * itemHeightDic their measured bounds; every placement uses those bounds with a 4-unit gap.
 * SetPrefab must run before any content call.
 */
using UnityEngine;

using System.Collections.Generic;

public class ChatSystemItemContainer : MonoBehaviour
{
	protected UIPanel mPanel;

	protected UIScrollView mScroll;

	/// <summary>
	/// Pool of inactive views; together with itemActive, it holds the instances created by
	/// SetPrefab.
	/// </summary>
	public Stack<ASUIItemBase> itemCach = new Stack<ASUIItemBase>();

	/// <summary>
	/// Shown views ordered bottom to top: index 0 shows the last content entry.
	/// </summary>
	public List<ASUIItemBase> itemActive = new List<ASUIItemBase>();

	/// <summary>
	/// Bounds of each shown view as last measured, used to place its neighbours; every view in
	/// itemActive needs an entry.
	/// </summary>
	public Dictionary<ASUIItemBase, Bounds> itemHeightDic = new Dictionary<ASUIItemBase, Bounds>();

	public Bounds mItemsBounds;

	public bool mRefreshContent;

	/// <summary>
	/// Pool size: at most this many contents are shown at once. SetPrefab reads it, so change it
	/// before that call.
	/// </summary>
	public int mItemCount = 14;

	/// <summary>
	/// Vertical gap between neighbouring views.
	/// </summary>
	private int mOffset = 4;

	public List<object> mContents = new List<object>();

	private ASUIItemBase mPrefabClone;

	/// <summary>
	/// Hooks the parent panel's clip movement so that each scroll step calls WrapContent.
	/// </summary>
	private void Awake()
	{
		mPanel = base.gameObject.FindInParents<UIPanel>();
		mScroll = mPanel.GetComponent<UIScrollView>();
		if (mScroll != null)
		{
			mScroll.GetComponent<UIPanel>().onClipMove = OnMove;
		}
	}

	private void OnDisable()
	{
	}

	private void OnEnable()
	{
		// When mRefreshContent is set, enabling rebuilds the layout once from the stored contents
		// and clears the flag.
		if (mRefreshContent)
		{
			mRefreshContent = false;
			SetContents(mContents.ToArray(), -1);
		}
	}

	protected virtual void OnMove(UIPanel panel)
	{
		WrapContent();
	}

	/// <summary>
	/// Replaces the template and creates mItemCount fresh hidden instances parented under this
	/// transform.
	/// </summary>
	public void SetPrefab(ASUIItemBase prefab)
	{
		mPrefabClone = prefab;
		itemCach.Clear();
		itemActive.Clear();
		itemHeightDic.Clear();
		for (int i = 0; i < mItemCount; i++)
		{
			ASUIItemBase aSUIItemBase = Object.Instantiate(mPrefabClone);
			aSUIItemBase.OnCreate();
			aSUIItemBase.gameObject.SetActive(false);
			aSUIItemBase.transform.parent = base.transform;
			itemCach.Push(aSUIItemBase);
		}
	}

	public void WrapContent()
	{
		if (itemActive.Count == 0)
		{
			return;
		}
		// When the constrain offset's y is positive, the next-earlier content is placed above the
		// top view; when it is negative, the next-later content is placed below the bottom view.
		Bounds bounds = mScroll.bounds;
		Vector3 vector = mPanel.CalculateConstrainOffset(bounds.min, bounds.max);
		if (vector.y > 0f)
		{
			ASUIItemBase aSUIItemBase = itemActive[itemActive.Count - 1];
			object pPreData = aSUIItemBase.GetData();
			// Content is located by reference equality, so when the same object appears twice the
			// first matching entry wins.
			int pPreIndex = mContents.FindIndex((object o) => o == pPreData);
			if (pPreIndex > 0)
			{
				object content = mContents[pPreIndex - 1];
				ASUIItemBase aSUIItemBase2;
				if (itemCach.Count > 0)
				{
					aSUIItemBase2 = itemCach.Pop();
					itemActive.Add(aSUIItemBase2);
				}
				else
				{
					// With the pool empty, the bottom view is recycled to the top, keeping the
					// shown window at mItemCount views.
					aSUIItemBase2 = itemActive[0];
					itemActive.RemoveAt(0);
					itemActive.Add(aSUIItemBase2);
				}
				try
				{
					aSUIItemBase2.SetContent(content);
				}
				catch (System.Exception ex)
				{
					UnityEngine.Debug.LogError(ex.ToString());
				}
				aSUIItemBase2.gameObject.SetActive(false);
				aSUIItemBase2.gameObject.SetActive(true);
				Bounds bounds2 = NGUIMath.CalculateRelativeWidgetBounds(aSUIItemBase2.transform);
				// Places the new view so its bottom sits mOffset above the anchor's top. An anchor
				// at y 34 with max.y 0 and a new view with min.y -30 gives 34 + 0 + 30 + 4 = 68.
				aSUIItemBase2.transform.localPosition = aSUIItemBase.transform.localPosition + (itemHeightDic[aSUIItemBase].max.y - bounds2.min.y + (float)mOffset) * Vector3.up;
				itemHeightDic[aSUIItemBase2] = bounds2;
				mScroll.UpdateScrollbars();
			}
		}
		else if (vector.y < 0f)
		{
			ASUIItemBase aSUIItemBase3 = itemActive[0];
			object pPreData = aSUIItemBase3.GetData();
			int pPreIndex = mContents.FindIndex((object o) => o == pPreData);
			if (pPreIndex < mContents.Count - 1)
			{
				object content = mContents[pPreIndex + 1];
				ASUIItemBase aSUIItemBase4;
				if (itemCach.Count > 0)
				{
					aSUIItemBase4 = itemCach.Pop();
					itemActive.Insert(0, aSUIItemBase4);
				}
				else
				{
					// With the pool empty, the top view is moved to the bottom.
					aSUIItemBase4 = itemActive[itemActive.Count - 1];
					itemActive.RemoveAt(itemActive.Count - 1);
					itemActive.Insert(0, aSUIItemBase4);
				}
				try
				{
					aSUIItemBase4.SetContent(content);
				}
				catch (System.Exception ex)
				{
					UnityEngine.Debug.LogError(ex.ToString());
				}
				aSUIItemBase4.gameObject.SetActive(false);
				aSUIItemBase4.gameObject.SetActive(true);
				Bounds bounds2 = NGUIMath.CalculateRelativeWidgetBounds(aSUIItemBase4.transform);
				// Mirror of the upward case: the new view's top sits mOffset below the anchor's
				// bottom.
				aSUIItemBase4.transform.localPosition = aSUIItemBase3.transform.localPosition + (0f - itemHeightDic[aSUIItemBase3].min.y + bounds2.max.y + (float)mOffset) * Vector3.down;
				itemHeightDic[aSUIItemBase4] = bounds2;
				mScroll.UpdateScrollbars();
			}
		}
	}

	/// <summary>
	/// Re-renders a shown view after its content changed and shifts the views below it (lower
	/// indices) by the height change. A view that grows by 10 pushes every lower view 10 units
	/// down, while the view itself stays put.
	/// </summary>
	public void SetContentsFrom(ASUIItemBase pFromItem)
	{
		if (itemActive.Contains(pFromItem))
		{
			int num = itemActive.IndexOf(pFromItem);
			float num2 = itemHeightDic[pFromItem].max.y - itemHeightDic[pFromItem].min.y;
			pFromItem.SetContent(pFromItem.GetData());
			pFromItem.gameObject.SetActive(false);
			pFromItem.gameObject.SetActive(true);
			Bounds bounds = NGUIMath.CalculateRelativeWidgetBounds(pFromItem.transform);
			float num3 = bounds.max.y - bounds.min.y;
			itemHeightDic[pFromItem] = bounds;
			for (int num4 = num - 1; num4 >= 0; num4--)
			{
				ASUIItemBase aSUIItemBase = itemActive[num4];
				aSUIItemBase.transform.localPosition -= Vector3.up * (num3 - num2);
			}
		}
	}

	public void SetContents(object[] contents, int length = -1)
	{
		// All shown views go back to the pool before the new contents are laid out.
		while (itemActive.Count > 0)
		{
			ASUIItemBase aSUIItemBase = itemActive[0];
			aSUIItemBase.gameObject.SetActive(false);
			itemActive.Remove(aSUIItemBase);
			itemHeightDic.Remove(aSUIItemBase);
			itemCach.Push(aSUIItemBase);
		}
		mContents = new List<object>(contents);
		float num = 0f;
		// Lays out from the last content upward until the pool runs out, so with more contents
		// than mItemCount only the last mItemCount are shown at first. Each view's bottom is put
		// at the running height num: two views with bounds -30..0 land at y 30 and 64, spanning
		// 0..30 and 34..64.
		for (int num2 = mContents.Count - 1; num2 >= 0 && itemCach.Count > 0; num2--)
		{
			ASUIItemBase aSUIItemBase2 = itemCach.Pop();
			aSUIItemBase2.gameObject.SetActive(true);
			try
			{
				aSUIItemBase2.SetContent(mContents[num2]);
			}
			catch (System.Exception ex)
			{
				UnityEngine.Debug.LogError(ex.ToString());
			}
			aSUIItemBase2.gameObject.SetActive(false);
			aSUIItemBase2.gameObject.SetActive(true);
			Bounds bounds = NGUIMath.CalculateRelativeWidgetBounds(aSUIItemBase2.transform);
			num -= bounds.min.y;
			aSUIItemBase2.transform.localPosition = Vector3.up * num;
			num += bounds.max.y + (float)mOffset;
			itemActive.Add(aSUIItemBase2);
			itemHeightDic[aSUIItemBase2] = bounds;
		}
		mScroll.UpdateScrollbars();
		// When the laid-out content is taller than the value computed from the clip region, the
		// list scrolls to its end (drag amount 1); otherwise it scrolls to its start (0).
		if (mScroll.bounds.size.y > mPanel.baseClipRegion.w - mPanel.baseClipRegion.y)
		{
			mScroll.SetDragAmount(0f, 1f, false);
		}
		else
		{
			mScroll.SetDragAmount(0f, 0f, false);
		}
	}

	/// <summary>
	/// Appends the content and, if a pooled view is free, shows it below the current bottom view;
	/// the first view goes to y = -min.y so that its bottom sits at 0. With no free view, the
	/// content is only stored and can appear later through WrapContent.
	/// </summary>
	public void AddItem(object content)
	{
		mContents.Add(content);
		if (itemCach.Count > 0)
		{
			ASUIItemBase aSUIItemBase = itemCach.Pop();
			itemActive.Insert(0, aSUIItemBase);
			try
			{
				aSUIItemBase.SetContent(content);
			}
			catch (System.Exception ex)
			{
				UnityEngine.Debug.LogError(ex.ToString());
			}
			aSUIItemBase.gameObject.SetActive(false);
			aSUIItemBase.gameObject.SetActive(true);
			Bounds bounds = NGUIMath.CalculateRelativeWidgetBounds(aSUIItemBase.transform);
			if (itemActive.Count > 1)
			{
				ASUIItemBase aSUIItemBase2 = itemActive[1];
				aSUIItemBase.transform.localPosition = aSUIItemBase2.transform.localPosition + (0f - itemHeightDic[aSUIItemBase2].min.y + bounds.max.y + (float)mOffset) * Vector3.down;
			}
			else
			{
				aSUIItemBase.transform.localPosition = bounds.min.y * Vector3.down;
			}
			itemHeightDic[aSUIItemBase] = bounds;
			mScroll.UpdateScrollbars();
		}
	}
}
