/*
 * Base for the 3D wrappers that adds in-place transformation and cloning over the wrapped AutoCAD
 * Entity3d.
 */
namespace LanraRix.Geometry.Space3D
{
    using Autodesk.AutoCAD.Geometry;
    public class Entity : Geometric, System.ICloneable
    {
        
        protected Entity ( object reference )
            : base ( reference )
        {
            Initialize ();
        }
        
        Entity3d Reference => Ref<Entity3d> ();
        
        void Initialize ()
        {
        }
        
        /// <summary>
        /// Applies the matrix to the wrapped entity itself and returns nothing, so every later read
        /// through this wrapper sees the moved geometry.
        /// </summary>
        public void Transform ( Matrix transform )
        {
            var reference = transform.Ref<Matrix3d> ();
            Reference.TransformBy ( reference );
        }
        
        public void Translate ( Vector translate )
        {
            var translateTo = translate.Ref<Vector3d> ();
            Reference.TranslateBy ( translateTo );
        }
        
        /// <summary>
        /// Clones the AutoCAD entity and gets a T from the copy through Ref. Any exception in
        /// either step yields default, which is null for T, instead of throwing.
        /// </summary>
        public T Clone<T> () where T : Entity
        {
            try
            {
                var reference = Reference.Clone ()
                    .As<Entity3d> ();
                
                var entity = reference.Ref<T> ();
                return entity;
            }
            catch
            {
                return default;
            }
        }
        
        /// <summary>
        /// ICloneable entry point that returns the result of Clone&lt;Entity&gt;, so callers get an
        /// Entity or null.
        /// </summary>
        public object Clone ()
        {
            var clone = Clone<Entity> ();
            return clone;
        }
    }
}
