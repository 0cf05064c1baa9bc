/*
 * Extension methods that let entities, sets of entities and points be drawn, edited, turned into
 * blocks and moved with short calls. Single-item overloads wrap the item in a one-element Set and
 * pass it to the set overloads. Overloads without a Document use Document.Active, and drawing,
 * editing and block building each end in a call on that document's Database.
 */
using System.Collections.Generic;

using LanraRix.Application;
using LanraRix.Data;

using Geometry = LanraRix.Geometry;
using Geom = LanraRix.Geometry.Space3D;

namespace LanraRix.Drawing
{
    public static class Extension
    {

        /// <summary>
        /// Every Draw overload ends here, so this is the single point where entities are handed to
        /// Database.Draw.
        /// </summary>
        public static void Draw(this IEnumerable<Entity> source, Document document)
        {
            Database database = document.Database;

            database.Draw(source);
        }


        public static void Draw(this IEnumerable<Entity> source) 
            => source.Draw(Document.Active);
        

        public static void Draw(this Entity source, Document document)
        {
            var set = new Set<Entity>();
            set.Add(source);

            set.Draw(document);
        }


        public static void Draw(this Entity source)
        {
            var set = new Set<Entity>();
            set.Add(source);

            set.Draw();
        }


        /// <summary>
        /// Database.Edit receives the whole sequence together with act; T is restricted to database
        /// objects.
        /// </summary>
        public static void Edit<T>(this IEnumerable<T> source, Act<T> act, Document document) where T : DBObject
        {
            Database database = document.Database;

            database.Edit<T>(source, act);
        }
         

        public static void Edit<T>(this IEnumerable<T> source, Act<T> act) where T : DBObject
            => source.Edit<T>(act, Document.Active);

        public static void Edit<T>(this T source, Act<T> act, Document document) where T : DBObject
        {
            var set = new Set<T>();
            set.Add(source);

            set.Edit<T>(act, document);
        }


        public static void Edit<T>(this T source, Act<T> act) where T : DBObject
        {
            var set = new Set<T>();
            set.Add(source);

            set.Edit<T>(act);
        }


        /// <summary>
        /// Builds a block named name from the entities in source inside the given document's
        /// database, and returns it as a Block.
        /// </summary>
        public static Block ToBlock(this IEnumerable<Entity> source, string name, Document document)
        {
            Database database = document.Database;
            Block block = database.Block(name, source);

            return block;
        }

        public static Block ToBlock(this IEnumerable<Entity> source, string name)
        {
            Block block = source.ToBlock(name, Document.Active);

            return block;
        }

        /// <summary>
        /// Calls the one-argument Database.Block to fetch a block by name, where ToBlock also
        /// passes entities to build one.
        /// </summary>
        public static Block GetBlock(this Document document, string name)
        {
            Database database = document.Database;
            Block block = database.Block(name);

            return block;
        }

        public static Circle ToCircle(this Geometry.Point source, double radius)
        {
            Circle circle = new Circle(source, radius);

            return circle;
        }

        /// <summary>
        /// Uses a default radius of 1 drawing unit.
        /// </summary>
        public static Circle ToCircle(this Geometry.Point source)
        {
            Circle circle = source.ToCircle(1);

            return circle;
        }

        public static Dot ToDot(this Geometry.Point source)
        {
            var dot = new Dot(source);

            return dot;
        }

        /// <summary>
        /// Builds a drawable Line from the Start and End of the geometric line.
        /// </summary>
        public static Line ToDrawable(this Geom.Line source)
        {
            Line line = new Line(source.Start, source.End);

            return line;
        }

        /// <summary>
        /// Moving is a transform by a displacement matrix, so the entity is shifted by vector
        /// without being rotated or scaled.
        /// </summary>
        public static void Move(this Entity source, Geometry.Vector vector)
        {
            Geometry.Matrix displacement = Geometry.Matrix.Displacement(vector);
            source.Transform(displacement);
        }

        /// <summary>
        /// Example: Move(1, 0, 0) shifts the entity one unit along X.
        /// </summary>
        public static void Move(this Entity source, double x, double y, double z)
        {
            Geometry.Vector vector = new Geometry.Vector(x, y, z);

            source.Move(vector);
        }

        /// <summary>
        /// ToSet first gathers the entities, then each one is moved by the same vector.
        /// </summary>
        public static void Move<T>(this IEnumerable<T> source, Geometry.Vector vector) where T : Entity
            => source.ToSet().ForEach((e) => e.Move(vector));
    }
}
