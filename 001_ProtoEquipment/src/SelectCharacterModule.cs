/*
 * Character-selection module. It reports the select-character module id and the name
 * "SelectCharacter", registers one UI, CreateCharacter, backed by CreateCharacterUI, and ignores
 * custom commands.
 */
using UnityEngine;


//选角模块
public class SelectCharacterModule : ASteinModuleBase {

    public SelectCharacterModule() {

    }
    public override void ProcessCustomCommand(int operation, object param) {
    }

    protected override void RegistUIs() {
        RegistUI(new UIRegisttryData(0, "CreateCharacter", typeof(CreateCharacterUI)));
    }
    public override int ModuleID {
        get { return XBModuleDefine.DefineSelectCharacter.MODULE_ID; }
    }
    public override string ModuleName {
        get { return "SelectCharacter"; }
    }
}
