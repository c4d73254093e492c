using UnityEngine;

/// <summary> Effect channel; see SoundEffectPlayer. </summary>
public class Sound_Effect_Five : SoundEffectPlayer<Sound_Effect_Five>
{
}
