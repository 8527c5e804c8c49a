/*
 * Loggable item with in-use and grid-UI visibility flags, both true by default.
 */
using UnityEngine;

    public class ManagerItem : Loggable
    {
	   public bool isInUse = true;
	   public bool isShowInGridUI = true;
    }
