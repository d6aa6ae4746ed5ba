using System.Collections.Generic;
using System.Xml.Serialization;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework;

namespace NRDataLibrary
{
    /// <summary>
    /// Data object for Collider Information
    /// </summary>
    public class ColliderInfo
    {
        /// <summary>
        /// Each collider list is optional, so any of them may be null when absent from the level
        /// file.
        /// </summary>
        [ContentSerializer(ElementName = "BoxColliders", CollectionItemName = ("BoxCollider"), Optional = true)]
        public List<BoxCollider> BoxColliders;
        
        [ContentSerializer(ElementName = "SphereColliders", CollectionItemName = ("SphereCollider"), Optional = true)]
        public List<SphereCollider> SphereCollider;
        
        [ContentSerializer(ElementName = "CapsuleColliders", CollectionItemName = ("CapsuleCollider"), Optional = true)]
        public List<CapsuleCollider> CapsuleCollider;


    }

    /// <summary>
    /// Data object for Collider information
    /// </summary>
    public abstract class Collider
    {
        [ContentSerializer( Optional = true)]
        public bool IsTrigger;
        /// <summary>
        /// Center is required in content, while IsTrigger defaults to false when omitted.
        /// </summary>
        public Vector3 Center;
    }

    /// <summary>
    /// Data object for Box Collider
    /// </summary>
    public class BoxCollider : Collider
    {
        /// <summary>
        /// A box carries both Extents and Size. Nothing in this code keeps the two consistent.
        /// </summary>
        public Vector3 Extents;

        public Vector3 Size;

    }

    /// <summary>
    /// Data object for Sphere Collider
    /// </summary>
    public class SphereCollider : Collider
    {
        public float Radius;
    }

    /// <summary>
    /// Data object for Capsule Collider
    /// </summary>
    public class CapsuleCollider : Collider
    {
        public float Radius;

        /// <summary>
        /// Direction is stored as a float, not an enum or a vector.
        /// </summary>
        public float Direction;

        public float Height;
    }

}
