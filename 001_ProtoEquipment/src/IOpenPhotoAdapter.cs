/// <summary>
/// Opens the platform's photo album; SetData hands it the receiver of the album's result.
/// </summary>
public interface IOpenPhotoAdapter
{
    void SetData(params string[] strs);
    void OpenPhotoAlbum();
}
