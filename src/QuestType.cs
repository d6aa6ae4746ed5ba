/*
 * Lists the quest kinds that a QuestData entry selects through its QuestType field; no behaviour
 * is attached to them here.
 */
using System;
using Microsoft.Xna.Framework.Content;

namespace NRDataLibrary
{
    /// <summary>
    /// Data Object for Quests
    /// </summary>
    public enum QuestType
    {
        KillXofY,
        KillNamedY,
        Delivery,
        CollectXofY,
        Escort,
        Locate,
        Defend,
        Interact,
        CraftSkills,
        ReachAchievementX
    }

}
