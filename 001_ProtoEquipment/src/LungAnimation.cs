/*
 * Counts animation events from zero after Init. The count is checked before it grows, so
 * OnLungAnimInvoke fires on the fifth event and on every later one.
 */
using UnityEngine;

/// <summary>
/// LungAnimation
/// 流程：
/// 代码设置Lung的mat-》显示Lung图-》启动protoCard动画-》播放gettoAni-》图片进入场景 动画完成
/// </summary>
public class LungAnimation : MonoBehaviour
{
    private int mAnimaCount;
    public SteinSimpleDele OnLungAnimInvoke;   //回调

    public void Init()
    {
        mAnimaCount = 0;
    }

	public virtual void OnEvent(string eventName)
	{
        if (mAnimaCount > 3 && OnLungAnimInvoke != null)
        {
            OnLungAnimInvoke();
        }
        mAnimaCount++;
	}
}
