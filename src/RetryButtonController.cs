/*
 * Declares a MonoBehaviour with no members, so attaching it adds no behaviour.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class RetryButtonController : MonoBehaviour 
{
}
