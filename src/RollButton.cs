/*
 * A MobileButtonBase with no behaviour of its own: presses show only through the base Press and
 * Touched flags.
 */
using UnityEngine;

public class RollButton : MobileButtonBase 
{
	
}
