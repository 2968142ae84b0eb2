/*
 * Pairs a queued action kind, currently only JUMP, with an arrival time.
 */
using UnityEngine;

using Wellezo.Core.Util;

public class QueueableAction 
{
	public enum QueueableActionType
	{
		JUMP,
	}

	public QueueableActionType Type;
	public float TimeOfArrival;
}
