/*
 * Loads the Level1 asset through a ContentManager rooted at the Content folder, then writes a
 * console summary of the resulting LevelData. It prints the header values first, then runs one
 * loop each over routes, quests, emitters, waters and game objects. Route lines show only the
 * start of each route's walk. Each placement of a game object adds shader, collider and trigger
 * lines only when those parts are present.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using NRDataLibrary;

namespace Example
{
    /// <summary>
    /// Loads Content/Level1.xnb, built from Level1.xml by Content.mgcb, the way a game does and
    /// prints what it holds.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            // No services are registered in the container; the root folder is where Load looks for
            // the built .xnb file.
            var content = new ContentManager(new GameServiceContainer(), "Content");
            // Load takes the asset name without its extension and throws if Content/Level1.xnb
            // cannot be found or read.
            LevelData level = content.Load<LevelData>("Level1");

            Console.WriteLine("Level: {0} (thumbnail {1}, skybox {2}, start {3})", level.Description, level.Thumbnail, level.Skybox, level.StartPos);

            foreach (RouteData route in level.Routes)
            {
                Console.WriteLine("Route {0} '{1}', {2}, {3} waypoints", route.Id, route.Name, route.RouteType, route.WaypointsCount);
                // Take(6) bounds the walk, since Loop and Ping routes wrap round or turn back and
                // would otherwise print forever; for a Ping route over ids 3, 1, 2 this prints 2 3
                // 3 2 1 1.
                Console.WriteLine("  walk: {0}", string.Join(" ", route.Take(6).Select(w => w.Id)));
            }

            // The last count tallies only objectives whose Completed flag is set, shown beside the
            // total.
            foreach (QuestData quest in level.Quests)
                Console.WriteLine("Quest {0} '{1}', {2}: {3} objectives, {4} completed", quest.Id, quest.Name, quest.QuestType, quest.Objectives.Count, quest.Objectives.Count(o => o.Completed));

            foreach (EmitterData emitter in level.Emitters)
                Console.WriteLine("Emitter {0} '{1}', {2} at {3} for {4} ms", emitter.Id, emitter.Name, emitter.EmitterType, emitter.Position, emitter.DurationInMillis);

            foreach (WaterData water in level.Waters)
                Console.WriteLine("Water {0} '{1}', {2} at {3}", water.Id, water.Name, water.TexturePath, water.Transform.Position);

            foreach (GameObject gameObject in level.GameObjects)
            {
                Console.WriteLine("Object {0}, placed {1} times", gameObject.ModelPath, gameObject.Transforms.Count);
                foreach (TransformInfo info in gameObject.Transforms)
                {
                    Console.WriteLine("  at {0}, scale {1}, collision {2}", info.Transform.Position, info.Transform.Scale, info.UseAsCollision);
                    // ShaderInfo, Colliders and Triggers are optional per placement and are null
                    // on a bare one, so each is checked before its members are read.
                    if (info.ShaderInfo != null)
                        Console.WriteLine("    shader {0}, transparency {1}", info.ShaderInfo.ShaderType, info.ShaderInfo.Transparency);
                    if (info.Colliders != null)
                        Console.WriteLine("    colliders: {0} box, {1} sphere, {2} capsule", info.Colliders.BoxColliders.Count, info.Colliders.SphereCollider.Count, info.Colliders.CapsuleCollider.Count);
                    if (info.Triggers != null)
                        Console.WriteLine("    triggers: {0} ability, {1} checkpoint, {2} kill, {3} load, {4} objective, {5} crumble, {6} tutorial, {7} win",
                            info.Triggers.Abilities.Count, info.Triggers.Checkpoints.Count, info.Triggers.KillZones.Count, info.Triggers.LoadZones.Count,
                            info.Triggers.Objectives.Count, info.Triggers.CrumbleZones.Count, info.Triggers.TutorialZones.Count, info.Triggers.WinZones.Count);
                }
            }
        }
    }
}
