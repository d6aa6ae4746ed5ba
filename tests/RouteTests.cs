/*
 * Checks the order in which a RouteData yields its waypoints for each route type, and the empty
 * case. It also checks how adding and removing waypoints relate to a walk already in progress, and
 * that routes, waypoints and objectives sort by Id. Route builds a route with id 1 from bare
 * waypoint ids, and Walk caps the steps so endless walks still end.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using NRDataLibrary;
using Xunit;

namespace NRDataLibrary.Tests
{
    public class RouteTests
    {
        static RouteData Route(RouteType type, params int[] ids)
        {
            return new RouteData(1, type, ids.Select(id => new WaypointData(id, new Transform())));
        }

        static int[] Walk(IEnumerable<WaypointData> route, int steps)
        {
            return route.Take(steps).Select(w => w.Id).ToArray();
        }

        [Fact]
        public void OtherRouteTypeWalksEachWaypointOnceInIdOrder()
        {
            // Ten steps are asked for but only three come back, sorted by id: this type visits
            // each waypoint once and stops.
            Assert.Equal(new[] { 1, 2, 3 }, Walk(Route((RouteType)2, 3, 1, 2), 10));
        }

        [Fact]
        public void LoopWrapsRound()
        {
            // The ids sort to 1, 2, 3; the walk starts at 2 and wraps from 3 back to 1.
            Assert.Equal(new[] { 2, 3, 1, 2, 3 }, Walk(Route(RouteType.Loop, 3, 1, 2), 5));
        }

        [Fact]
        public void PingGoesBackAndForthTurningAtEachEnd()
        {
            // Each end is yielded twice in a row as the walk turns: up through 2, 3, then 3, 2, 1,
            // then 1, 2.
            Assert.Equal(new[] { 2, 3, 3, 2, 1, 1, 2 }, Walk(Route(RouteType.Ping, 3, 1, 2), 7));
        }

        [Theory]
        [InlineData(RouteType.Loop)]
        [InlineData(RouteType.Ping)]
        [InlineData((RouteType)2)]
        public void EmptyRouteEndsAtOnce(RouteType type)
        {
            // With no waypoints every type ends at once, Loop and Ping included, so Assert.Empty
            // returns instead of walking forever.
            Assert.Empty(Route(type));
        }

        [Fact]
        public void AddAndRemoveChangeTheRouteButNotARunningWalk()
        {
            RouteData route = Route((RouteType)2, 1, 2);
            var extra = new WaypointData(3, Vector3.Zero, Vector3.One, Quaternion.Identity);

            // The enumerator is taken before AddWaypoint; the count rises to 3, yet the walk
            // yields only 1 and 2, so a running walk keeps the waypoints it started with.
            using (IEnumerator<WaypointData> walk = route.GetEnumerator())
            {
                route.AddWaypoint(extra);
                Assert.Equal(3, route.WaypointsCount);
                var seen = new List<int>();
                while (walk.MoveNext())
                    seen.Add(walk.Current.Id);
                Assert.Equal(new[] { 1, 2 }, seen);
            }

            route.RemoveWaypoint(extra);
            Assert.Equal(2, route.WaypointsCount);
        }

        [Fact]
        public void SortingOrdersRoutesWaypointsAndObjectivesById()
        {
            var routes = new List<RouteData> { new RouteData(2, RouteType.Loop), new RouteData(1, RouteType.Loop) };
            var waypoints = new List<WaypointData> { new WaypointData(2, new Transform()), new WaypointData(1, new Transform()) };
            var objectives = new List<ObjectiveData> { new ObjectiveData { Id = 2 }, new ObjectiveData { Id = 1 } };

            // List.Sort uses each type's default comparison and throws if there is none; the
            // asserts expect ascending Id.
            routes.Sort();
            waypoints.Sort();
            objectives.Sort();

            Assert.Equal(new[] { 1, 2 }, routes.Select(r => r.Id));
            Assert.Equal(new[] { 1, 2 }, waypoints.Select(w => w.Id));
            Assert.Equal(new[] { 1, 2 }, objectives.Select(o => o.Id));
        }
    }
}
