using UnityEngine;

/// <summary>
/// Adds nothing to ASUIItemBase, so all of its behaviour comes from the base class.
/// </summary>
public class RankSubItemTwo : ASUIItemBase
{
    // The row shows no content of its own.
    public override void SetContentImpl(object content)
    {
    }
}
