/*
 * Plain data for one coin spawn: chance (default 100), curve/diagonal flags, start position.
 */
using UnityEngine;
using Wellezo.Core.Util;

public class AGCoinSpawnDefinition 
{
	public float SpawnChance= 100; //EDITABLE
	
	public bool Curved;
	public bool Diagonal;

	
	public Vector3 StartLocation;
}
