using UnityEngine;

/// <summary> Effect channel; see SoundEffectPlayer. </summary>
public class Sound_Effect_Four : SoundEffectPlayer<Sound_Effect_Four>
{
}
