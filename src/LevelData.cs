/*
 * Describes one level as a tree of plain fields that the XNA content pipeline reads and writes
 * through ContentSerializer attributes. LevelData is the root: it holds optional route, quest,
 * emitter and water lists and a required GameObjects list. Each GameObject carries a model path
 * and a list of TransformInfo placements, and each placement may add shader settings, colliders
 * and triggers. Lists marked Optional stay null when their element is absent, so readers should
 * check for null before iterating.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;

namespace NRDataLibrary
{
    /// <summary>
    /// Data object for a LevelData
    /// </summary>
    public class LevelData
    {
        public string Description;

        public string Thumbnail;

        public string Skybox;

        public Vector3 StartPos;

        [ContentSerializer(ElementName = "Routes", CollectionItemName = ("Route"), Optional = true)]
        public List<RouteData> Routes;

        [ContentSerializer(ElementName = "Quests", CollectionItemName = ("Quest"), Optional = true)]
        public List<QuestData> Quests;

        [ContentSerializer(ElementName = "Emitters", CollectionItemName = ("Emitter"), Optional = true)]
        public List<EmitterData> Emitters;

        [ContentSerializer(ElementName = "Waters", CollectionItemName = ("Water"), Optional = true)]
        public List<WaterData> Waters;

        /// <summary>
        /// Not marked Optional, so the content reader requires a GameObjects element in every level
        /// file, with each item written as an Object element.
        /// </summary>
        [ContentSerializer(ElementName = "GameObjects", CollectionItemName = ("Object"))]
        public List<GameObject> GameObjects;
    }

    /// <summary>
    /// Data object for a Game Object
    /// </summary>
    public class GameObject
    {
        /// <summary>
        /// Optional, so a GameObject may omit its model, while the Transforms list below must be
        /// present.
        /// </summary>
        [ContentSerializer(Optional = true)]
        public string ModelPath;

        [ContentSerializer(ElementName = "Transforms", CollectionItemName = ("TransformInfo"))]
        public List<TransformInfo> Transforms;
    }

    /// <summary>
    /// Data object for transform Information.
    /// </summary>
    public class TransformInfo
    {
        [ContentSerializer(Optional = true)]
        public bool UseAsCollision;

        [ContentSerializer(Optional = true)]
        public ShaderInfo ShaderInfo;

        /// <summary>
        /// The one required member of TransformInfo; its position, rotation and scale become a
        /// world matrix through Transform.ToMatrix.
        /// </summary>
        public Transform Transform;

        [ContentSerializer(Optional = true)]
        public ColliderInfo Colliders;

        [ContentSerializer(Optional = true)]
        public TriggerInfo Triggers;
    }

    /// <summary>
    /// Data Shader information
    /// </summary>
    public class ShaderInfo
    {
        [ContentSerializer(Optional = true)]
        public ShaderType ShaderType;

        [ContentSerializer(Optional = true)]
        public float Transparency;

        [ContentSerializer(Optional = true)]
        public Vector3 LightPosition;

        [ContentSerializer(Optional = true)]
        public Vector4 LightColor;

        [ContentSerializer(Optional = true)]
        public Vector4 AmbientLightColor;

        [ContentSerializer(Optional = true)]
        public float Shinyness;

        [ContentSerializer(Optional = true)]
        public float SpecularPower;
    }

    /// <summary>
    /// Data Emitter information
    /// </summary>
    public class EmitterData : Data
    {
        /// <summary>
        /// Name and Id come from Data and may be omitted, but these four fields are required in
        /// each Emitter element.
        /// </summary>
        public bool IsPersistent;
        public float DurationInMillis;
        public EmitterType EmitterType;
        public Vector3 Position;
    }

    /// <summary>
    /// Water information
    /// </summary>
    public class WaterData : Data
    {
        public string TexturePath;
        public Transform Transform;
    }
}
