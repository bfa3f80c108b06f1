/*
 * Three paint modes numbered 0 to 2, with Default as the zero value.
 */
using UnityEngine;

namespace unitycoder_MobilePaint
{
	public enum DrawMode { Default, CustomBrush, FloodFill }
}
