/*----------------------------------------------------------------
 *	 文件名：		    XBSkillMessageArgs.cs  
 *	 创建时间：		2015-02-6 
 *	 功能描述：		技能消息事件
 *----------------------------------------------------------------*/
using System;

public class XBSkillMessageArgs : MessageBaseArgs
{
    // 技能状态
    private XBCastingSkillBase.XBSkillState skillState;
    //附加信息
    private System.Collections.Generic.Dictionary<String, System.Object> args;
    /// <summary>
    /// Chains to the three-argument constructor with null extra data, so Get on such an instance
    /// always returns default(T).
    /// </summary>
    public XBSkillMessageArgs(System.Object sender, XBCastingSkillBase.XBSkillState skillState)
        :this(sender, skillState, null)
    {
        this.skillState = skillState;
    }

    public XBSkillMessageArgs(System.Object sender, XBCastingSkillBase.XBSkillState skillState, 
        System.Collections.Generic.Dictionary<String, System.Object> args)
        : base(sender)
    {
        this.skillState = skillState;
        this.args = args;
    }

    public XBCastingSkillBase.XBSkillState SkillState
    {
        get { return skillState; }
    }

    /// <summary>
    /// Returns default(T) when there is no extra data, the key is missing, or the stored value is
    /// not a T. For example, a boxed int 5 read as float gives 0f, because a boxed int is not a
    /// float.
    /// </summary>
    public T Get<T>(String name)
    {
        if (args == null || !args.ContainsKey(name))
        {
            return default(T);
        }

        object val = args[name];

        if (val is T)
        {
            return (T)val;
        }

        return default(T);
    }
}
