/// <summary>
/// Label text shortening modes; CommonTools.GetEllipticalText(this string, mode) applies them.
/// </summary>
public class UILabelExpand
{
    public class FixedWidthTab
    {
        /// <summary>END_OF_LINE keeps the first two characters, MIDDLE also the last one.</summary>
        public enum eEllipticalMode
        {
            END_OF_LINE = 1,
            MIDDLE = 2,
        }
    }
}
