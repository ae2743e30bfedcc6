/// <summary>
/// 该接口只适合用做立即执行使用，
/// 即在确认当前Module已存在的情况下，
/// 往该Module做立即的函数调用
/// </summary>
/// <param name="self"></param>
/// <param name="operation"></param>
/// <param name="param"></param>
/// <returns></returns>
public delegate bool ModuleCall(object self, int operation, object param);

/// <summary>
/// Ids and names of the built-in dialog module, its displayer and layers; the dialog id is
/// registered by the manager at startup.
/// </summary>
public class SteinModuleCommon
{
    public const int BUILDIN_MODULE_DIALOG = 1000;
    public const string BUILDIN_DISPLAYER_DIALOG = "Dialog";
    public const string BUILDIN_LAYER_MAIN = "main";
    public const string BUILDIN_LAYER_UPON_MAIN = "upon_main";
}
