/*
 * Loads the Level1 asset through the content pipeline and checks its values field by field. The
 * single test asserts that each level collection holds exactly one entry with known values. It
 * then compares the game object's two placements: the first carries shader, collider and trigger
 * data, and the second has only a transform.
 */
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using NRDataLibrary;
using Xunit;

namespace NRDataLibrary.Tests
{
    public class LevelLoadingTests
    {
        [Fact]
        public void LoadsEveryPartOfTheExampleLevel()
        {
            // Uses the same asset and content root as the example program, so the test needs the
            // built Level1.xnb under Content.
            LevelData level = new ContentManager(new GameServiceContainer(), "Content").Load<LevelData>("Level1");

            Assert.Equal("Sample level", level.Description);
            Assert.Equal(new Vector3(0, 1, 0), level.StartPos);

            // Assert.Single fails unless the collection has exactly one element, and returns that
            // element for the checks that follow.
            RouteData route = Assert.Single(level.Routes);
            Assert.Equal(RouteType.Ping, route.RouteType);
            // A Ping walk yields the last waypoint twice when it turns, hence 3 twice; this walk
            // begins at id 2, matching the Ping walk in RouteTests.
            Assert.Equal(new[] { 2, 3, 3 }, route.Take(3).Select(w => w.Id));
            // First() is the first step of the walk, which the line above shows is waypoint 2, so
            // this checks waypoint 2's position.
            Assert.Equal(new Vector3(10, 0, 0), route.First().Transform.Position);

            QuestData quest = Assert.Single(level.Quests);
            Assert.Equal("Clear the bridge", quest.Name);
            Assert.False(quest.Completed);
            // One completed objective out of two still leaves the quest's own Completed flag
            // false, as the assert above checks.
            Assert.Equal(new[] { true, false }, quest.Objectives.Select(o => o.Completed));

            EmitterData emitter = Assert.Single(level.Emitters);
            Assert.Equal(EmitterType.EffectSmokePlume, emitter.EmitterType);
            Assert.Equal(1500f, emitter.DurationInMillis);

            WaterData water = Assert.Single(level.Waters);
            Assert.Equal(new Vector3(50, 1, 50), water.Transform.Scale);

            GameObject gameObject = Assert.Single(level.GameObjects);
            Assert.Equal("Models/Bridge", gameObject.ModelPath);
            TransformInfo full = gameObject.Transforms[0];
            Assert.True(full.UseAsCollision);
            Assert.Equal(ShaderType.Transparent, full.ShaderInfo.ShaderType);
            Assert.Equal(new Vector4(0.2f, 0.2f, 0.2f, 1), full.ShaderInfo.AmbientLightColor);
            Assert.Equal(new Vector3(2, 2, 2), Assert.Single(full.Colliders.BoxColliders).Size);
            Assert.True(Assert.Single(full.Colliders.SphereCollider).IsTrigger);
            Assert.Equal(4f, Assert.Single(full.Colliders.CapsuleCollider).Height);

            TriggerInfo triggers = full.Triggers;
            Assert.Equal(AbilityType.Glide, Assert.Single(triggers.Abilities).AbilityType);
            Assert.Single(triggers.Checkpoints);
            Assert.True(Assert.Single(triggers.KillZones).TriggeredByAi);
            Assert.Equal(2, Assert.Single(triggers.LoadZones).ZoneToLoad);
            Assert.False(Assert.Single(triggers.Objectives).Enabled);
            Assert.Equal(3000, Assert.Single(triggers.CrumbleZones).RestoreTime);
            Assert.Equal("Press A to jump", Assert.Single(triggers.TutorialZones).Message);
            Assert.Equal(2000, Assert.Single(triggers.WinZones).DelayedEventTime);

            // The second placement sets only a transform, so its optional parts load as null and
            // UseAsCollision as false.
            TransformInfo bare = gameObject.Transforms[1];
            Assert.Equal(new Vector3(30, 0, 0), bare.Transform.Position);
            Assert.False(bare.UseAsCollision);
            Assert.Null(bare.ShaderInfo);
            Assert.Null(bare.Colliders);
            Assert.Null(bare.Triggers);
        }
    }
}
