using UnityEngine;

/// <summary> Effect channel; see SoundEffectPlayer. </summary>
public class Sound_Effect_Second : SoundEffectPlayer<Sound_Effect_Second>
{
}
