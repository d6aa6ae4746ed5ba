/*
 * Lists the effect kinds that an EmitterData entry in a level selects through its EmitterType
 * field.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;

namespace NRDataLibrary
{
    /// <summary>
    /// Types of Emitters
    /// </summary>
    public enum EmitterType
    {
        EffectDoubleJump,
        EffectFireBall,
        EffectFireCircle,
        EffectFireMax,
        EffectFireMaxRandom,
        EffectLandCloud,
        EffectSmokePlume,
        EffectSmokePuff
    }
}
