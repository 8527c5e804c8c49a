/*
 * Adds nothing to StoreItem_Classic, so buying and saving follow the base sequence.
 */
using UnityEngine;

public class StoreItem_DoubleTime : StoreItem_Classic {

}
