using System;
using System.Reflection;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a fresh scene, fresh stored values and fresh static game state, and
/// builds its objects as a scene would (see the example's Scene).
/// </summary>
public abstract class SceneTest
{
    protected SceneTest()
    {
        Host.Reset();
        ObscuredPrefs.DeleteAll();
        foreach (var type in new[] { typeof(AppSettings), typeof(GameStats), typeof(SpecialController) })
            foreach (var field in type.GetFields(BindingFlags.Public | BindingFlags.Static))
                field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
    }

    /// <summary>A collider with that tag enters the zone.</summary>
    protected static void Enter(GameObject zone, string tag)
    {
        zone.SendMessage("OnTriggerEnter2D", new GameObject("Other") { tag = tag }.AddComponent<Collider2D>());
    }
}
