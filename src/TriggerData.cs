using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Microsoft.Xna.Framework.Content;

namespace NRDataLibrary
{
    /// <summary>
    /// Data object for Trigger Information
    /// </summary>
    public class TriggerInfo
    {
        /// <summary>
        /// Every trigger list is optional and stays null when its element is missing.
        /// </summary>
        [ContentSerializer( ElementName = "Abilities", CollectionItemName = ("Ability"), Optional = true)]
        public List<AbilityData> Abilities;

        [ContentSerializer( ElementName = "Checkpoints", CollectionItemName = ("Checkpoint"), Optional = true)]
        public List<CheckpointData> Checkpoints;

        [ContentSerializer( ElementName = "KillZones", CollectionItemName = ("KillZone"), Optional = true)]
        public List<KillZoneData> KillZones;

        [ContentSerializer( ElementName = "LoadZones", CollectionItemName = ("LoadZone"), Optional = true)]
        public List<LoadZoneData> LoadZones;

        [ContentSerializer( ElementName = "Objectives", CollectionItemName = ("Objective"), Optional = true)]
        public List<ObjectiveData> Objectives;

        /// <summary>
        /// Element names here differ from the field names: Crumbles, Tutorials and WinZones.
        /// </summary>
        [ContentSerializer(ElementName = "Crumbles", CollectionItemName = ("Crumble"), Optional = true)]
        public List<CrumbleZone> CrumbleZones;

        [ContentSerializer(ElementName = "Tutorials", CollectionItemName = ("Tutorial"), Optional = true)]
        public List<TutorialZone> TutorialZones;

        [ContentSerializer(ElementName = "WinZones", CollectionItemName = ("WinZone"), Optional = true)]
        public List<WinZone> WinZones;
    }

    /// <summary>
    /// Data object for Trigger Information
    /// </summary>
    public abstract class TriggerData : Data
    {
        /// <summary>
        /// Enabled is required in content. TriggeredByAi is optional and defaults to false.
        /// </summary>
        public bool Enabled;
        [ContentSerializer(Optional = true)]
        public bool TriggeredByAi;
    }

    /// <summary>
    /// Data object for a Ability Trigger
    /// </summary>
    public class AbilityData : TriggerData
    {
        public AbilityType AbilityType;
    }

    /// <summary>
    /// Data object for a Checkpoint Trigger
    /// </summary>
    public class CheckpointData : TriggerData
    {
    }

    /// <summary>
    /// Data object for a Kill Zone Trigger
    /// </summary>
    public class KillZoneData : TriggerData
    {
    }

    /// <summary>
    /// Data object for a LoadZone Trigger
    /// </summary>
    public class LoadZoneData : TriggerData
    {
        /// <summary>
        /// ZoneToLoad is a plain int. Nothing here checks it against existing zones.
        /// </summary>
        public int ZoneToLoad;

        public int DelayedEventTime;
    }

    /// <summary>
    /// Data object for a Objective Trigger
    /// </summary>
    public class ObjectiveData : TriggerData, IComparable<ObjectiveData>
    {
        /// <summary>
        /// Unlike the ignored QuestData.Completed, this flag is read from content and defaults to
        /// false.
        /// </summary>
        [ContentSerializer(Optional = true)]
        public bool Completed;
        

        /// <summary>
        /// Objectives compare only by Id, the same rule used for waypoints and routes.
        /// </summary>
        public int CompareTo(ObjectiveData other)
        {
            if (this.Id < other.Id)
                return -1;
            else if (this.Id > other.Id)
                return 1;
            return 0;
        }
    }

    /// <summary>
    /// Data object for a TeleportZone Trigger
    /// </summary>
    public class TeleportZone : TriggerData
    {
    }

    /// <summary>
    /// Data Object for Crumbling Zone
    /// </summary>
    public class CrumbleZone : TriggerData
    {
        /// <summary>
        /// These three are plain ints with no unit stated here.
        /// </summary>
        public int TimeToCrumble;
        public int CrumbingTime;
        public int RestoreTime;
    }

    /// <summary>
    /// Data Object for Tutorial Zone
    /// </summary>
    public class TutorialZone : TriggerData
    {
        public string ActionButton;
        public string Message;
    }

    /// <summary>
    /// Data Object for Win Zone
    /// </summary>
    public class WinZone : TriggerData
    {
        public int DelayedEventTime;
    }
}
