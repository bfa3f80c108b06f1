/*
 * Three result codes start at 1, so a value of 0 matches no member.
 */
using UnityEngine;

public enum ReturnState
{
	SUCCESS = 1,
	FAILED = 2,
	OVERTIME = 3
}
