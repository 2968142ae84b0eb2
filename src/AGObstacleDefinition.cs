/*
 * Plain data describing one obstacle: its type, position and rotation node paths with wrap mode
 * and speeds, activation distances, and animation, hit-sound and idle-sound choices, each
 * defaulting to DEFAULT, plus coin positions.
 */
using UnityEngine;
using Wellezo.Core.Util;

public class AGObstacleDefinition
{
	public AGObstacleType Type;
	
	/// <summary>
	/// Position and rotation nodes are separate arrays, and nothing here requires their lengths to
	/// match.
	/// </summary>
	public Vector3[] PositionNodes;
	public Vector3[] RotationNodes;
	public WrapMode NodeWrapMode;
	public float MovementSpeed;
	public float RotationSpeed;
	
	//physics attributes
	public float MovementActivationDistance;
	public float RotationActivationDistance;
	
	public enum AnimationType
	{
		HIT_LARGE,
		HIT_MOVING,
		HIT_DUCK,
		HIT_JUMP,
		DEFAULT,
		HIT_BANANA,
		SWIM,
	}
	public AnimationType animationToPlay = AnimationType.DEFAULT;
 
 	public enum HitSound
	{
		DEFAULT,
		POND,
		BIRDS,
		WATER,
		STANDARD,
		METAL,
		WOOD
	}
	public HitSound hitSoundToPlay = HitSound.DEFAULT;
 
 	public enum IdleSound
	{
		DEFAULT,
		BUS_STATIONARY,
		BUS_MOVING
	}
	public IdleSound idleSoundToPlay = IdleSound.DEFAULT;
	
	public Vector3[] CoinLocations;
}
