using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;

namespace NRDataLibrary
{
    /// <summary>
    /// Contains types of abilities
    /// </summary>
    public enum AbilityType    
    { 
        /// <summary>
        /// DoubleJump is the first value, so an AbilityData with no AbilityType falls back to it.
        /// Values are serialized by name.
        /// </summary>
        DoubleJump,     //Jump ontop of another Jump
        Glide,          //Glide like a superman
        GravityPulse,   //Stunning element
        ShadowBolt,     //Dark projectile
        EarthTrapShuriken,//Root to ground
        Vanish,         //Dissapear
        ShurikenStorm,  //Barrage of projectiles
        FlashBang       //stunning elements
    }
}
