/*
 * Enumerates six alignment choices: four edges and two axes.
 */
using UnityEngine;

public enum GroupAlignType{
	Right, Left, Top, Bottom, Vertical, Horizontal
}
