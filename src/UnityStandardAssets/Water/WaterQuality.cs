/*
 * Numbered so Low is 0 and High is 2, though declared highest first.
 */
using UnityEngine;

namespace UnityStandardAssets.Water
{
	public enum WaterQuality
	{ 
		High = 2,
		Medium = 1,
		Low = 0,
	}
}
