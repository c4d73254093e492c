using UnityEngine;

/// <summary> Effect channel; see SoundEffectPlayer. </summary>
public class Sound_Effect : SoundEffectPlayer<Sound_Effect>
{
}
