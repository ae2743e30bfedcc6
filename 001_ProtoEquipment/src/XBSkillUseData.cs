/*
 * Bundles one skill use, with its config, precomputed result and custom arguments, for queuing and
 * execution.
 */
using System.Collections;

public class XBSkillUseData
{
    public XBSkillInfo skillInfo;       // 技能配置
    public XBSkillResult skillResult;   // 技能预处理结果
    public Hashtable skillArgs;         // 技能的自定义参数
}
