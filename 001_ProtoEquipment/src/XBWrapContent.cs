/*
 * An NGUI wrap-content subclass that adds no behaviour, registered under its own component menu
 * entry.
 */
using UnityEngine;

[AddComponentMenu("NGUI/Interaction/XBWrap Content")]
public class XBWrapContent : UIWrapContent
{
}
