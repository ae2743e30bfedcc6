/// <summary>
/// Image kinds by their first two bytes written as decimal text (PhotoUtils.CheckTextFile).
/// </summary>
public enum FileExtension
{
    JPG = 255216,
    GIF = 7173,
    PNG = 13780,
    BMP = 6677,
    VALIDFILE = 9999999,
}
