// Stand-in for the CAD host's API (SpaceClaim.Api.V22.Geometry): the geometry the add-in uses,
// computed for real. Lengths are in metres. A line's parameter is the distance from its origin; a
// circle's is the angle, turning anticlockwise about the normal of its frame.
using System;
using System.Collections.Generic;
using System.Linq;

namespace SpaceClaim.Api.V22.Geometry
{
    public static class Accuracy
    {
        public const double LinearResolution = 1e-8;

        public static int CompareLengths(double lengthA, double lengthB)
        {
            return Math.Abs(lengthA - lengthB) <= LinearResolution ? 0 : Math.Sign(lengthA - lengthB);
        }

        public static bool LengthIsPositive(double length)
        {
            return length > LinearResolution;
        }
    }

    public struct Vector
    {
        public Vector(double x, double y, double z) : this()
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; private set; }
        public double Y { get; private set; }
        public double Z { get; private set; }
        public double Magnitude { get { return Math.Sqrt(Dot(this, this)); } }
        public Direction Direction { get { return Direction.Create(X, Y, Z); } }

        public static double Dot(Vector a, Vector b)
        {
            return a.X * b.X + a.Y * b.Y + a.Z * b.Z;
        }

        public static Vector Cross(Vector a, Vector b)
        {
            return new Vector(a.Y * b.Z - a.Z * b.Y, a.Z * b.X - a.X * b.Z, a.X * b.Y - a.Y * b.X);
        }

        public static Vector operator +(Vector a, Vector b) { return new Vector(a.X + b.X, a.Y + b.Y, a.Z + b.Z); }
        public static Vector operator -(Vector a, Vector b) { return new Vector(a.X - b.X, a.Y - b.Y, a.Z - b.Z); }
        public static Vector operator *(double s, Vector v) { return new Vector(s * v.X, s * v.Y, s * v.Z); }
    }

    public struct Direction
    {
        public static readonly Direction DirX = Create(1, 0, 0);
        public static readonly Direction DirY = Create(0, 1, 0);
        public static readonly Direction DirZ = Create(0, 0, 1);

        public Vector UnitVector { get; private set; }

        public static Direction Create(double x, double y, double z)
        {
            var v = new Vector(x, y, z);
            return new Direction { UnitVector = (1 / v.Magnitude) * v };
        }

        public static Direction operator -(Direction d)
        {
            return new Direction { UnitVector = -1 * d.UnitVector };
        }
    }

    public struct Point
    {
        public static readonly Point Origin = Create(0, 0, 0);

        public double X { get; private set; }
        public double Y { get; private set; }
        public double Z { get; private set; }
        public Vector Vector { get { return new Vector(X, Y, Z); } }

        public static Point Create(double x, double y, double z)
        {
            return new Point { X = x, Y = y, Z = z };
        }

        public static Vector operator -(Point a, Point b) { return a.Vector - b.Vector; }

        public static Point operator +(Point p, Vector v)
        {
            return Create(p.X + v.X, p.Y + v.Y, p.Z + v.Z);
        }

        public override string ToString()
        {
            return string.Format("({0}, {1}, {2})", X, Y, Z);
        }
    }

    public struct PointUV
    {
        public PointUV(double u, double v) : this()
        {
            U = u;
            V = v;
        }

        public double U { get; private set; }
        public double V { get; private set; }

        public static PointUV Create(double u, double v)
        {
            return new PointUV(u, v);
        }
    }

    public class Frame
    {
        public static readonly Frame World = Create(Point.Origin, Direction.DirX, Direction.DirY);

        public Point Origin { get; private set; }
        public Direction DirX { get; private set; }
        public Direction DirY { get; private set; }
        public Direction DirZ { get; private set; }

        public static Frame Create(Point origin, Direction dirX, Direction dirY)
        {
            return new Frame
            {
                Origin = origin,
                DirX = dirX,
                DirY = dirY,
                DirZ = Vector.Cross(dirX.UnitVector, dirY.UnitVector).Direction
            };
        }
    }

    public class Plane
    {
        public static readonly Plane PlaneXY = Create(Frame.World);

        public Frame Frame { get; private set; }

        public static Plane Create(Frame frame)
        {
            return new Plane { Frame = frame };
        }
    }

    public struct Interval
    {
        public double Start { get; private set; }
        public double End { get; private set; }
        public double Span { get { return End - Start; } }

        public static Interval Create(double start, double end)
        {
            return new Interval { Start = start, End = end };
        }
    }

    public class CurveEvaluation
    {
        internal CurveEvaluation(double param, Point point)
        {
            Param = param;
            Point = point;
        }

        public double Param { get; private set; }
        public Point Point { get; private set; }
    }

    public class IntPoint<TA, TB>
    {
        internal IntPoint(TA evaluationA, TB evaluationB, Point point)
        {
            EvaluationA = evaluationA;
            EvaluationB = evaluationB;
            Point = point;
        }

        public TA EvaluationA { get; private set; }
        public TB EvaluationB { get; private set; }
        public Point Point { get; private set; }
    }

    public abstract class Curve
    {
        public abstract CurveEvaluation Evaluate(double param);

        /// <summary>The parameter of a point that lies on the curve.</summary>
        internal abstract double ParamOf(Point point);

        /// <summary>Where the untrimmed curves cross: line with line, line with circle.</summary>
        public ICollection<IntPoint<CurveEvaluation, CurveEvaluation>> IntersectCurve(Curve other)
        {
            var line = this as Line ?? other as Line;
            var otherCurve = ReferenceEquals(line, this) ? other : this;
            IEnumerable<Point> points;
            // This stub computes only line-line and line-circle crossings and throws for any other
            // pair, such as two circles; the host API intersects curves of any kind.
            if (otherCurve is Line)
                points = line.Cross((Line)otherCurve);
            else if (otherCurve is Circle && line != null)
                points = line.Cross((Circle)otherCurve);
            else
                throw new NotSupportedException("Only line-line and line-circle intersections are computed.");
            return points.Select(p => new IntPoint<CurveEvaluation, CurveEvaluation>(
                new CurveEvaluation(ParamOf(p), p), new CurveEvaluation(other.ParamOf(p), p), p)).ToList();
        }
    }

    public class Line : Curve
    {
        public Point Origin { get; private set; }
        public Direction Direction { get; private set; }

        public static Line Create(Point origin, Direction direction)
        {
            return new Line { Origin = origin, Direction = direction };
        }

        public override CurveEvaluation Evaluate(double param)
        {
            return new CurveEvaluation(param, Origin + param * Direction.UnitVector);
        }

        internal override double ParamOf(Point point)
        {
            return Vector.Dot(point - Origin, Direction.UnitVector);
        }

        internal IEnumerable<Point> Cross(Line other)
        {
            Vector d1 = Direction.UnitVector, d2 = other.Direction.UnitVector, w = Origin - other.Origin;
            double b = Vector.Dot(d1, d2), denominator = 1 - b * b;
            if (denominator < 1e-12)
                yield break;
            double t1 = (b * Vector.Dot(d2, w) - Vector.Dot(d1, w)) / denominator;
            double t2 = (Vector.Dot(d2, w) - b * Vector.Dot(d1, w)) / denominator;
            Point p1 = Evaluate(t1).Point, p2 = other.Evaluate(t2).Point;
            if ((p1 - p2).Magnitude <= Accuracy.LinearResolution)
                yield return p1;
        }

        internal IEnumerable<Point> Cross(Circle circle)
        {
            Vector normal = circle.Frame.DirZ.UnitVector, d = Direction.UnitVector;
            Vector w = Origin - circle.Frame.Origin;
            double along = Vector.Dot(d, normal);
            IEnumerable<double> parameters;
            if (Math.Abs(along) > 1e-12)
                parameters = new[] { -Vector.Dot(w, normal) / along };
            else if (Math.Abs(Vector.Dot(w, normal)) > Accuracy.LinearResolution)
                parameters = new double[0];
            else
            {
                // |w + t d|^2 = r^2, with d a unit vector.
                double b = Vector.Dot(w, d), c = Vector.Dot(w, w) - circle.Radius * circle.Radius;
                double discriminant = b * b - c, root = Math.Sqrt(Math.Max(0, discriminant));
                parameters = discriminant < -1e-16 ? new double[0] : root == 0 ? new[] { -b } : new[] { -b - root, -b + root };
            }
            return parameters.Select(t => Evaluate(t).Point)
                .Where(p => Math.Abs((p - circle.Frame.Origin).Magnitude - circle.Radius) <= Accuracy.LinearResolution);
        }
    }

    public class Circle : Curve
    {
        public Frame Frame { get; private set; }
        public double Radius { get; private set; }

        public static Circle Create(Frame frame, double radius)
        {
            return new Circle { Frame = frame, Radius = radius };
        }

        public override CurveEvaluation Evaluate(double param)
        {
            return new CurveEvaluation(param, Frame.Origin
                + (Radius * Math.Cos(param)) * Frame.DirX.UnitVector
                + (Radius * Math.Sin(param)) * Frame.DirY.UnitVector);
        }

        /// <summary>In [0, 2 pi).</summary>
        internal override double ParamOf(Point point)
        {
            Vector v = point - Frame.Origin;
            double angle = Math.Atan2(Vector.Dot(v, Frame.DirY.UnitVector), Vector.Dot(v, Frame.DirX.UnitVector));
            return angle < 0 ? angle + 2 * Math.PI : angle;
        }
    }

    public interface IShape
    {
        T GetGeometry<T>() where T : class;
    }

    public interface ITrimmedCurve : IShape
    {
        Curve Geometry { get; }
        Interval Bounds { get; }
        Point StartPoint { get; }
        Point EndPoint { get; }
        double Length { get; }
        ICollection<IntPoint<CurveEvaluation, CurveEvaluation>> IntersectCurve(ITrimmedCurve other);
    }

    public class CurveSegment : ITrimmedCurve
    {
        CurveSegment(Curve geometry, Interval bounds)
        {
            Geometry = geometry;
            Bounds = bounds;
        }

        public Curve Geometry { get; private set; }
        public Interval Bounds { get; private set; }
        public Point StartPoint { get { return Geometry.Evaluate(Bounds.Start).Point; } }
        public Point EndPoint { get { return Geometry.Evaluate(Bounds.End).Point; } }

        public double Length
        {
            get
            {
                var circle = Geometry as Circle;
                return circle == null ? Bounds.Span : Bounds.Span * circle.Radius;
            }
        }

        /// <summary>The straight segment from start to end.</summary>
        public static CurveSegment Create(Point start, Point end)
        {
            Vector v = end - start;
            return new CurveSegment(Line.Create(start, v.Direction), Interval.Create(0, v.Magnitude));
        }

        /// <summary>The part of the curve within the bounds.</summary>
        public static CurveSegment Create(Curve curve, Interval bounds)
        {
            return new CurveSegment(curve, bounds);
        }

        /// <summary>A whole circle.</summary>
        public static CurveSegment Create(Curve curve)
        {
            if (!(curve is Circle))
                throw new ArgumentException("Only a circle is closed.", "curve");
            return new CurveSegment(curve, Interval.Create(0, 2 * Math.PI));
        }

        /// <summary>The arc about the centre from start to end, turning anticlockwise about the normal.</summary>
        public static CurveSegment CreateArc(Point center, Point start, Point end, Direction normal)
        {
            Vector radial = start - center;
            var frame = Frame.Create(center, radial.Direction, Vector.Cross(normal.UnitVector, radial).Direction);
            var circle = Circle.Create(frame, radial.Magnitude);
            double angle = circle.ParamOf(end);
            return new CurveSegment(circle, Interval.Create(0, angle < 1e-12 ? 2 * Math.PI : angle));
        }

        public T GetGeometry<T>() where T : class
        {
            return Geometry as T;
        }

        /// <summary>Crossings of the two curves that lie within both bounds.</summary>
        public ICollection<IntPoint<CurveEvaluation, CurveEvaluation>> IntersectCurve(ITrimmedCurve other)
        {
            var otherSegment = (CurveSegment)other;
            return Geometry.IntersectCurve(otherSegment.Geometry)
                .Select(i => new { i.Point, A = Within(i.EvaluationA), B = otherSegment.Within(i.EvaluationB) })
                .Where(i => i.A != null && i.B != null)
                .Select(i => new IntPoint<CurveEvaluation, CurveEvaluation>(i.A, i.B, i.Point)).ToList();
        }

        /// <summary>The evaluation inside the bounds, within the length tolerance; else null.</summary>
        CurveEvaluation Within(CurveEvaluation evaluation)
        {
            var circle = Geometry as Circle;
            double tolerance = circle == null ? Accuracy.LinearResolution : Accuracy.LinearResolution / circle.Radius;
            double param = evaluation.Param;
            if (circle != null && param > Bounds.End + tolerance)
                param -= 2 * Math.PI;
            if (param < Bounds.Start - tolerance || param > Bounds.End + tolerance)
                return null;
            return new CurveEvaluation(param, evaluation.Point);
        }
    }

    /// <summary>A closed outline on a plane, as the sheet-metal form tool takes it.</summary>
    public abstract class Profile
    {
        protected Profile(Plane plane)
        {
            Plane = plane;
        }

        public Plane Plane { get; private set; }

        /// <summary>The same outline on the plane of the frame.</summary>
        public abstract Profile MoveTo(Frame frame);
    }

    public class StarProfile : Profile
    {
        public StarProfile(Plane plane, int pointCount, double innerRadius, double outerRadius, PointUV center, double angle)
            : base(plane)
        {
            PointCount = pointCount;
            InnerRadius = innerRadius;
            OuterRadius = outerRadius;
            Center = center;
            Angle = angle;
        }

        public int PointCount { get; private set; }
        public double InnerRadius { get; private set; }
        public double OuterRadius { get; private set; }
        public PointUV Center { get; private set; }
        public double Angle { get; private set; }

        public override Profile MoveTo(Frame frame)
        {
            return new StarProfile(Plane.Create(frame), PointCount, InnerRadius, OuterRadius, Center, Angle);
        }
    }

    // Named by the add-in's using aliases and never used.
    public class Axis2D { }
    public class Rectangle2D { }
    public class Point2D { }
    public class Vector2D { }
    public class Path { }
}


namespace SpaceClaim.Api.V22.Modeler
{
    // Imported by the add-in; nothing of it is used.
    public class Body { }
}

namespace SpaceClaim.Api.V22.UnifiedData
{
    // Imported by the add-in; nothing of it is used.
    public class UnifiedDataObject { }
}

namespace SpaceClaim.Api.V22.Scripting
{
    // Imported by the add-in; nothing of it is used.
    public class ScriptParameters { }
}
