/*
 * Empty MonoBehaviour with no fields or methods, so it adds no behavior.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class Minus100coins : MonoBehaviour {



}
