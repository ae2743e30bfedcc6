/// <summary>
/// Item events of the gem inlay screen. OutfitProcessGemInlayUI treats 0 from a hole as "show the
/// gem to remove" and anything else as "list gems to add"; 0 from a bag gem selects it.
/// </summary>
public enum InlayUIEvent
{
    OpenGemTips = 0,
    AddGem = 1,
    SelectSetGem = 0,
}
