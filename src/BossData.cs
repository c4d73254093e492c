using UnityEngine;

/// <summary>
/// Boss data type; BossManager declares a field of it and never uses it.
/// </summary>
public class BossData
{
}
