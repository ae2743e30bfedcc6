using UnityEngine;

/// <summary>
/// Raised by ZoneEventListener when the player's uploaded head photo has come back as a texture.
/// </summary>
public delegate void UploadPhotoHander(UpLoadInfo info, Texture texture);
