/*
 * Parameter for PlayerPictureUI.OnStart: picture, pass flag, and whether change/set-head buttons
 * show.
 */
using UnityEngine;

public class PlayerPictureInfo
{
    public Texture texture { get; set; }

    public bool pass { get; set; }

    public bool isSelectAndClip { get; set; }
}
