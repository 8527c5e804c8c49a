/*
 * Declares a gameplay mode that adds nothing to what GamePlayMode itself does.
 */
using UnityEngine;

public class GPM_TestDrive : GamePlayMode
{
}
