/*
 * Carries a single ItemCell reference in one public field.
 */
using UnityEngine;

public class EquipmentInheritItemData
{
  public ItemCell cell;
}
