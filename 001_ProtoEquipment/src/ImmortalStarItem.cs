/*
 * Pairs an immortal item with a selection flag, which PetsDevourItem reads to gray out chosen
 * entries.
 */
using ProtoImmortal;

public class ImmortalStarItem
{
	public ImmortalItem item;

	public bool isSelect;

	public ImmortalStarItem()
	{
	}
}
