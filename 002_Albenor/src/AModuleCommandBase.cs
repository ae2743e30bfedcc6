/*
 * Pooled command aimed at a module: ExecuteCommand passes the command itself to targetModule, and
 * Destroy returns it to the pool.
 */
using UnityEngine;
public abstract class AModuleCommandBase : AbstractPoolObject
{
    public int targetModuleID;
    public ASteinModuleBase targetModule;
    public AModuleCommandBase.CommandType commandType;
    public object param;
    public AModuleCommandBase()
    {

    }
    public AModuleCommandBase(AModuleCommandBase.CommandType type, int targetModule)
    {
        this.commandType = type;
        this.targetModuleID = targetModule;
    }
    public  void ExecuteCommand()
    {
        // targetModule must be set before this call, because the two-argument constructor stores
        // only the ID.
        this.targetModule.ExecuteCommand(this);
    }
    protected override void InternalPOInit()
    {

    }

    protected override void InternalPOReset()
    {
        // Only the references are cleared here; targetModuleID and commandType keep their values.
        targetModule = null;
        param = null;
    }

    public static void Destroy(AModuleCommandBase command)
    {
        SteinObjectPoolManager.PutToPool(command);
    }

    public enum CommandType
    {
         UI,
         Custom,
         UIEventListener
    }
}
