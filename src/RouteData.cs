/*
 * Holds waypoint routes for level data and the enumerators that walk them. RouteData keeps a
 * private serialized waypoint list, and GetEnumerator sorts it by Id and hands a copy to a
 * LoopRoute or OscillateRoute chosen by RouteType. These enumerators bend the usual IEnumerator
 * contract: the looping and oscillating ones never finish on a non-empty list, and the base class
 * advances inside Current rather than MoveNext.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Microsoft.Xna.Framework.Content;

namespace NRDataLibrary
{
    #region Enumerators

    /// <summary>
    /// Ping makes RouteData.GetEnumerator return an OscillateRoute, and Loop makes it return a
    /// LoopRoute.
    /// </summary>
    public enum RouteType { Ping, Loop };

    #endregion

    /// <summary>
    /// Data object for a TransformInfo
    /// </summary>
    public class Transform
    {
        public Microsoft.Xna.Framework.Vector3 Position;

        public Microsoft.Xna.Framework.Quaternion Rotation;

        public Microsoft.Xna.Framework.Vector3 Scale;

        public Transform() : this(Microsoft.Xna.Framework.Vector3.Zero, Microsoft.Xna.Framework.Vector3.One, Microsoft.Xna.Framework.Quaternion.Identity) { }

        public Transform(Microsoft.Xna.Framework.Vector3 position, Microsoft.Xna.Framework.Vector3 scale, Microsoft.Xna.Framework.Quaternion rotation)
        {
            this.Position = position;
            this.Scale = scale;
            this.Rotation = rotation;
        }

        /// <summary>
        /// Multiplies scale, then rotation, then translation, so with XNA's row vectors a point is
        /// scaled, then rotated, then moved to Position; with no rotation, Scale (2,2,2) and
        /// Position (1,0,0) send local (1,0,0) to (3,0,0).
        /// </summary>
        public Microsoft.Xna.Framework.Matrix ToMatrix()
        {
            return 
                Microsoft.Xna.Framework.Matrix.CreateScale(this.Scale) *
                Microsoft.Xna.Framework.Matrix.CreateFromQuaternion(this.Rotation) *
                Microsoft.Xna.Framework.Matrix.CreateTranslation(this.Position);
        }
    }

    /// <summary>
    /// Data object for a  Game Data
    /// </summary>
    public class Data
    {
        [ContentSerializerAttribute(Optional = true)]
        public string Name;

        [ContentSerializerAttribute(Optional = true)]
        public int Id;

    }

    /// <summary>
    /// Data object for a Navigation Waypoint
    /// </summary>
    public class WaypointData : Data, IComparable<WaypointData>
    {
        public Transform Transform;

        private WaypointData() { }

        public WaypointData(int id, Microsoft.Xna.Framework.Vector3 position, Microsoft.Xna.Framework.Vector3 scale, Microsoft.Xna.Framework.Quaternion rotation)
            : this(id, new Transform(position, scale, rotation))
        {
        }

        public WaypointData(int id, Transform transform)
        {
            this.Id = id;

            this.Transform = transform;
        }

        /// <summary>
        /// Orders waypoints by Id alone, ascending; RouteData.GetEnumerator sorts with it, and
        /// because equal Ids compare as 0, List.Sort keeps no fixed order among them.
        /// </summary>
        public int CompareTo(WaypointData other)
        {
            if (this.Id < other.Id)
                return -1;
            else if (this.Id > other.Id)
                return 1;
            return 0;
        }

    }

    /// <summary>
    /// Data Quest information
    /// </summary>
    public class QuestData : Data
    {
        public bool Enabled;

        /// <summary>
        /// Excluded from serialization, so Completed starts false after each load and is only set
        /// by code at run time.
        /// </summary>
        [ContentSerializerIgnore]
        public bool Completed;

        public string Description;

        public QuestType QuestType;

        [ContentSerializer(ElementName = "Objectives", CollectionItemName = ("Objective"))]
        public List<ObjectiveData> Objectives;
    }

    public class RouteEnumerator : IEnumerator<WaypointData>
    {
        /// <summary>
        /// A new list built in the constructor, so later changes to the route's own list don't
        /// reach an enumerator already handed out.
        /// </summary>
        protected IList<WaypointData> Waypoints;
        protected int Idx;

        public RouteEnumerator(IEnumerable<WaypointData> waypoints)
        {
            this.Waypoints = new List<WaypointData>(waypoints);
            this.Idx = 0;
        }


        public void Dispose()
        {
            this.Waypoints = null;
        }

        /// <summary>
        /// Does not advance; it only reports whether Idx is in range, so reading Current is what
        /// moves forward, and for three waypoints the pairs yield indexes 0, 1, 2 before this
        /// returns false.
        /// </summary>
        public virtual bool MoveNext()
        {
            return (this.Idx < this.Waypoints.Count);
        }

        public virtual void Reset()
        {
            this.Idx = 0;
        }

        object System.Collections.IEnumerator.Current { get { return this.Current; } }

        public virtual WaypointData Current
        {
            // Post-increment: returns the waypoint at Idx and then steps Idx, so every read of
            // Current consumes one waypoint.
            get { return this.Waypoints[this.Idx++]; }
        }
    }

    public class OscillateRoute : RouteEnumerator
    {
        bool _forward;

        public override WaypointData Current
        {
            get
            {
                return Waypoints[this.Idx];
            }
        }

        public OscillateRoute(IEnumerable<WaypointData> waypoints) : base(waypoints)
        {
            _forward = true;
        }

        public override bool MoveNext()
        {
            // Steps one index in the current direction, and at an end only flips direction, so
            // that end is returned twice; for three waypoints, Current after each MoveNext reads
            // 1, 2, 2, 1, 0, 0, 1.
            if (_forward && this.Idx + 1 < this.Waypoints.Count)
                this.Idx++;
            else if (!_forward && this.Idx - 1 >= 0)
                this.Idx--;
            else
                _forward = !_forward;

            // True whenever the list is non-empty, so a foreach over a Ping route never ends on
            // its own; an empty list returns false.
            return this.Waypoints.Count > 0;
        }

        public override void Reset()
        {
            _forward = true;
            base.Reset();
        }
    }

    /// <summary>
    /// Data object for a Route
    /// </summary>
    public class RouteData : Data, IComparable<RouteData>, IEnumerable<WaypointData>, IDisposable
    {
        public RouteType RouteType;

        [ContentSerializer(ElementName = "Waypoints", CollectionItemName = ("Waypoint"))]
        private List<WaypointData> _waypoints;

        [ContentSerializerIgnore]
        public int WaypointsCount { get { return _waypoints.Count; } }

        private RouteData() { }

        public RouteData(int id, RouteType type)
            : this(id, type, new List<WaypointData>())
        {
        }

        public RouteData(int id, RouteType type, IEnumerable<WaypointData> waypoints)
        {
            this.Id = id;
            this.RouteType = type;

            _waypoints = new List<WaypointData>();
            _waypoints.AddRange(waypoints);
        }

        public void AddWaypoint(WaypointData waypoint)
        {
            _waypoints.Add(waypoint);
        }

        public void RemoveWaypoint(WaypointData waypoint)
        {
            _waypoints.Remove(waypoint);
        }
        
        public int CompareTo(RouteData other)
        {
            if (this.Id < other.Id)
                return -1;
            else if (this.Id > other.Id)
                return 1;
            return 0;
        }

        public IEnumerator<WaypointData> GetEnumerator()
        {
            // Sorts the stored list in place on every call, so the route's own order changes too,
            // and the enumerator then copies the sorted list.
            _waypoints.Sort();

            // RouteType values other than Loop and Ping, such as an out-of-range cast integer,
            // fall through to the plain RouteEnumerator, which walks once in Id order.
            if (RouteType == RouteType.Loop)
                return new LoopRoute(_waypoints);
            else if (RouteType == RouteType.Ping)
                return new OscillateRoute(_waypoints);
            else
                return new RouteEnumerator(_waypoints);
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        public void Dispose()
        {
            _waypoints = null;
        }

    }

    public class LoopRoute : RouteEnumerator
    {
        public override WaypointData Current
        {
            get
            {
                return Waypoints[this.Idx];
            }
        }

        public LoopRoute(IEnumerable<WaypointData> waypoints)
            : base(waypoints)
        {
        }

        public override bool MoveNext()
        {
            if (this.Waypoints.Count == 0)
                return false;

            // Wraps Idx with modulo, so three waypoints give 1, 2, 0, 1 on successive calls; the
            // first call already skips index 0, and the empty check above keeps the modulo from
            // dividing by zero.
            this.Idx = (this.Idx + 1) % this.Waypoints.Count;
            return this.Waypoints.Count > 0;
        }
    }
}
